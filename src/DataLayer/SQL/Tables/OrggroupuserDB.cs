/*
 * Maps rows of the OrgGroupUser table to Orggroupuser models and writes them back using SQL text
 * built by string interpolation. That text is run through the inherited BaseSQLTable helpers
 * GetData, GetCount and ExecuteNonQuery. A row is identified by four integer columns together, so
 * Get, UpdateField, Update and Delete each take the same four IDs and join them with AND in one
 * WHERE clause. Reads go through ToModel. The list form of Add and the Update method fan out to
 * the single-row Add and UpdateField, one statement per call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;
using Filter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class OrggroupuserDB : BaseSQLTable
    {
        public const string TABLE_NAME = "OrgGroupUser";

        /// <summary>
        /// Converts the row one column at a time in the order written. If a conversion throws, the
        /// message goes to the console and the model is returned with only the fields set before
        /// the failure; the later fields keep their defaults.
        /// </summary>
        private Orggroupuser ToModel(DataRow row)
        {
        Orggroupuser model = new Orggroupuser();
        try
        {
            model.OrgGroupID = Convert.ToInt32(DbValue(row["OrgGroupId"]));
            model.UserID = Convert.ToInt32(DbValue(row["UserId"]));
            model.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
            model.RoleID = Convert.ToInt32(DbValue(row["RoleId"]));
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }

        return model;
        }

        /// <summary>
        /// Because this is an iterator, the SELECT runs only when the caller starts enumerating,
        /// and each DataRow is mapped by ToModel as it is yielded.
        /// </summary>
        public IEnumerable<Orggroupuser> GetPage(int pageSize, int pageNumber)
        {
            var sql = $"SELECT * FROM [{TABLE_NAME}]";
            var dt  = GetData(sql);

            foreach (DataRow dr in dt.Rows)
            {
                yield return ToModel(dr);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<Orggroupuser> Search(Filter.Orggroupuser filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// All four key values must match. With no match the result is null, and if several rows
        /// match only the first is mapped.
        /// </summary>
        public Orggroupuser Get(int orgGroupID, int userID, int updatedSessionID, int roleID)
        {
            var sql = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            sql += $"[OrgGroupId] = {orgGroupID} AND " +
            $"[UserId] = {userID} AND " +
            $"[UpdatedSessionId] = {updatedSessionID} AND " +
            $"[RoleId] = {roleID}";
            var dt = GetData(sql);

            if (dt.Rows.Count == 0)
            {
                return null;
            }

            var dr = dt.Rows[0];
            return ToModel(dr);
        }

        public Orggroupuser Add(Orggroupuser Orggroupuser)
        {
            StringBuilder sql = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");
        // Column names go in as {Name} tokens. The Replace chain below then turns
        // "{OrgGroupId}{UserId}" into "{OrgGroupId], [UserId}" and then into "[OrgGroupId],
        // [UserId]". The "}{" replacement must run before the single-brace ones, or it would never
        // match.
        sql.Append("{OrgGroupId}");
        sql.Append("{UserId}");
        sql.Append("{UpdatedSessionId}");
        sql.Append("{RoleId}");
        sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
        sql.Append(") VALUES (");
        sql.Append($"'{Orggroupuser.OrgGroupID.ToString()}', ");
        sql.Append($"'{Orggroupuser.UserID.ToString()}', ");
        sql.Append($"'{Orggroupuser.UpdatedSessionID.ToString()}', ");
        // Each value, integers included, is written as a quoted literal followed by ", ". The
        // Length cut below drops the trailing ", " after the last value so the closing parenthesis
        // follows it directly.
        sql.Append($"'{Orggroupuser.RoleID.ToString()}', ");
        sql.Length -= 2;
        sql.Append(")");

            var statement = sql.ToString();
            ExecuteNonQuery(statement);

            return null;
        }
        
        /// <summary>
        /// Inserts entries one by one through the single-row Add and returns the list's count, not
        /// a count reported by the database. If one insert throws, the loop stops and rows already
        /// inserted are not undone here.
        /// </summary>
        public int Add(List<Orggroupuser> list)
        {
            foreach (var entry in list)
            {
                Add(entry);
            }

            return list.Count;
        }

        public void UpdateField(int orgGroupID, int userID, int updatedSessionID, int roleID, string fieldName, string value)
        {
            // The column name has "]" doubled so it stays inside its brackets, and the value has
            // "'" doubled so it stays inside its quotes. A null value interpolates as nothing,
            // which gives the empty literal ''.
            var sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[OrgGroupId] = {orgGroupID} AND " +
            $"[UserId] = {userID} AND " +
            $"[UpdatedSessionId] = {updatedSessionID} AND " +
            $"[RoleId] = {roleID}";
            ExecuteNonQuery(sql);
        }

        public void UpdateField(int orgGroupID, int userID, int updatedSessionID, int roleID, ChangeRequest change)
        {
            UpdateField(orgGroupID, userID, updatedSessionID, roleID, change.FieldName, change.Data);
        }
        
        /// <summary>
        /// Issues one UPDATE per name in FieldUpdates, in list order, taking each value from
        /// update.Item.GetValue.
        /// </summary>
        public void Update(int orgGroupID, int userID, int updatedSessionID, int roleID, BatchUpdateModel<Orggroupuser> update)
        {
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(orgGroupID, userID, updatedSessionID, roleID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int orgGroupID, int userID, int updatedSessionID, int roleID)
        {
            var sql = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            sql += $"[OrgGroupId] = {orgGroupID} AND " +
            $"[UserId] = {userID} AND " +
            $"[UpdatedSessionId] = {updatedSessionID} AND " +
            $"[RoleId] = {roleID}";
            ExecuteNonQuery(sql);
        }
    }
}
