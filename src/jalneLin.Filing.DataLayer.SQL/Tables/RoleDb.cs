/*
 * Maps rows of the Role table to Role objects and writes Role rows back, building T-SQL text and
 * running it through the base class's GetData, GetCount and ExecuteNonQuery helpers. Every read
 * passes each DataRow through ToModel, so the column-to-property mapping lives in one place. Each
 * write is a single statement from Add, UpdateField or Delete, keyed on RoleId alone. The list
 * overload of Add and Update are loops over those single-row methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;
using RoleFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Role;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class RoleDB : BaseSQLTable
    {
        /// <summary>
        /// Fills a new Role column by column, sending non-text columns through DbValue before
        /// converting. All assignments share one try block. If a column is missing or will not
        /// convert, the properties after it keep their defaults, the message goes to the console,
        /// and the partly filled model is still returned.
        /// </summary>
        private Role ToModel(DataRow row)
        {
            Role model = new Role();
            try
            {
                model.RoleID = Convert.ToInt32(DbValue(row["RoleId"]));
                model.Name = Convert.ToString(row["Name"]);
                model.Description = Convert.ToString(row["Description"]);
                model.IsPredefined = Convert.ToBoolean(DbValue(row["IsPredefined"]));
                model.CreatedByUserId = Convert.ToInt32(DbValue(row["CreatedByUserId"]));
                model.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
                model.CreatedDate = Convert.ToDateTime(DbValue(row["CreatedDate"]));
                model.CreatedBy = Convert.ToInt32(DbValue(row["CreatedBy"]));
                model.UpdatedDate = Convert.ToDateTime(DbValue(row["UpdatedDate"]));
                model.UpdatedBy = Convert.ToInt32(DbValue(row["UpdatedBy"]));
                model.DeletedDate = Convert.ToDateTime(DbValue(row["DeletedDate"]));
                model.DeletedBy = Convert.ToInt32(DbValue(row["DeletedBy"]));
                model.IsDeleted = Convert.ToBoolean(DbValue(row["IsDeleted"]));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return model;
        }

        /// <summary>
        /// Only GetSize and UpdateField read this constant; the SELECT, INSERT and DELETE text
        /// names [Role] directly, so a rename has to touch both.
        /// </summary>
        public const string TABLE_NAME = "Role";

        /// <summary>
        /// Runs as an iterator, so no query is sent until enumeration starts. Each new enumeration
        /// reruns the SELECT and loads the whole table.
        /// </summary>
        public IEnumerable<Role> GetPage(int pageSize, int pageNumber)
        {
            String sql = "SELECT * FROM [Role]";

            var data = GetData(sql);
            foreach (DataRow rw in data.Rows)
            {
                yield return ToModel(rw);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<Role> Search(RoleFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns null when nothing matches. If several rows matched, only the first one returned
        /// would be mapped.
        /// </summary>
        public Role Get(int roleID)
        {
            String sql = "SELECT * FROM [Role] WHERE ";
            sql += $"[RoleId] = {roleID}";

            var data = GetData(sql);
            if (data.Rows.Count == 0)
            {
                return null;
            }
            DataRow rw = data.Rows[0];
            return ToModel(rw);
        }

 

        /// <summary>
        /// Column names and values are appended in two separate runs, so their order must match
        /// position for position.
        /// </summary>
        public Role Add(Role Role)
        {
            StringBuilder sql = new StringBuilder("INSERT INTO [Role] (");
            sql.Append("{RoleId}");
            sql.Append("{Name}");
            sql     .Append("{Description}");
            sql     .Append("{IsPredefined}");
            sql     .Append("{CreatedByUserId}");
            sql     .Append("{UpdatedSessionId}");
            sql     .Append("{CreatedDate}");
            sql     .Append("{CreatedBy}");
            sql     .Append("{UpdatedDate}");
            sql     .Append("{UpdatedBy}");
            sql     .Append("{DeletedDate}");
            sql     .Append("{DeletedBy}");
            sql     .Append("{IsDeleted}");
            // Turns the brace-wrapped names into a bracketed list: "{RoleId}{Name}" becomes
            // "{RoleId], [Name}" and then "[RoleId], [Name]". The "}{" pass must come first. The
            // whole step must also run before any values are appended, because Replace acts on the
            // entire builder and would rewrite braces inside Name or Description.
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
             sql    .Append(") VALUES (");
            // Every value is written as a quoted literal, numbers and booleans included
            // (IsPredefined becomes 'True' or 'False'), and the server converts it to the column
            // type.
            sql    .Append($"'{Role.RoleID.ToString()}', ");
            // Quotes are doubled, so it's is written as 'it''s'. A null Name interpolates as
            // nothing and is written as ''.
            sql    .Append($"'{Role.Name?.Replace("'", "''")}', ");
            sql    .Append($"'{Role.Description?.Replace("'", "''")}', ");
            sql    .Append($"'{Role.IsPredefined.ToString()}', ");
            sql    .Append("'" + Role.CreatedByUserId.ToString() + "', ");
            sql    .Append("'" + Role.UpdatedSessionID.ToString() + "', ");
            // This format keeps whole seconds only, so fractional seconds are lost.
            sql    .Append($"'{Role.CreatedDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql    .Append("'" + Role.CreatedBy.ToString() + "', ");
            sql    .Append($"'{Role.UpdatedDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql    .Append("'" + Role.UpdatedBy.ToString() + "', ");
            sql    .Append($"'{Role.DeletedDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql    .Append("'" + Role.DeletedBy.ToString() + "', ");
            sql    .Append($"'{Role.IsDeleted.ToString()}', ");
            // Drops the ", " left after the last value, so "'False', " ends as "'False'" before
            // the closing parenthesis.
            sql.Length -= 2;
            sql    .Append(")");

            var content = sql.ToString();
            ExecuteNonQuery(content);

            return null;
        }

        /// <summary>
        /// Sends one INSERT per item in list order and returns the number of items walked. If an
        /// insert throws, the loop stops and the earlier rows stay written.
        /// </summary>
        public int Add(List<Role> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }
            return list.Count;
        }


        /// <summary>
        /// Doubles closing brackets in fieldName, so Na]me becomes [Na]]me], and doubles quotes in
        /// value. The value always goes out as a quoted string.
        /// </summary>
        public void UpdateField(int roleID, String fieldName, String value)
        {
            String sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[RoleId] = {roleID}";

            ExecuteNonQuery(sql);
        }

        public void UpdateField(int roleID, ChangeRequest change)
        {
            UpdateField(roleID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Sends one UPDATE per name in FieldUpdates, with the value taken from GetValue on the
        /// item. If one statement throws, the fields before it stay changed and the rest are
        /// skipped.
        /// </summary>
        public void Update(int roleID, BatchUpdateModel<Role> update)
        {
            foreach (var fieldName in update.FieldUpdates)
            {
                UpdateField(roleID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        public void Delete(int roleID)
        {
            String sql = "DELETE FROM [Role] WHERE ";
            sql += $"[RoleId] = {roleID}";
            ExecuteNonQuery(sql);
        }
    }
}
