/*
 * Reads and writes rows of the RoleOffice table, which holds three integer columns: RoleId,
 * OfficeId and UpdatedSessionId. Reads map each DataRow through ToModel. Get, UpdateField, Update
 * and Delete identify a row by all three columns together, so a caller must know a row's
 * UpdatedSessionId as well as its role and office. SQL text is built here and run through the base
 * class's GetData and ExecuteNonQuery.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;
using RoleOfficeFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.RoleOffice;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class RoleOfficeDB : BaseSQLTable
    {
        /// <summary>
        /// The three conversions share one try block. If one fails, the later properties keep their
        /// defaults, the message is printed, and the model is returned anyway.
        /// </summary>
        private RoleOffice ToModel(DataRow row)
        {
            RoleOffice model = new RoleOffice();
            try
            {
                model.RoleID = Convert.ToInt32(DbValue(row["RoleId"]));
                model.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
                model.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return model;
        }

        public const string TABLE_NAME = "RoleOffice";

        /// <summary>
        /// Lazy iterator: the SELECT runs when enumeration begins and again for each new
        /// enumeration.
        /// </summary>
        public IEnumerable<RoleOffice> GetPage(int pageSize, int pageNumber)
        {
            String sql = "SELECT * FROM [RoleOffice]";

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

        public IEnumerable<RoleOffice> Search(RoleOfficeFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns null when no row has all three values.
        /// </summary>
        public RoleOffice Get(int roleID, int officeID, int updatedSessionID)
        {
            String sql = "SELECT * FROM [RoleOffice] WHERE ";
            sql += $"[RoleId] = {roleID} AND [OfficeId] = {officeID} AND [UpdatedSessionId] = {updatedSessionID}";

            var data = GetData(sql);
            if (data.Rows.Count == 0)
            {
                return null;
            }
            DataRow rw = data.Rows[0];
            return ToModel(rw);
        }

 

        public RoleOffice Add(RoleOffice Roleoffice)
        {
            StringBuilder sql = new StringBuilder("INSERT INTO [RoleOffice] (");
            sql.Append("{RoleId}");
            sql.Append("{OfficeId}");
            sql.Append("{UpdatedSessionId}");
            // "{RoleId}{OfficeId}{UpdatedSessionId}" becomes "[RoleId], [OfficeId],
            // [UpdatedSessionId]". This runs before the values are appended, so it only touches
            // the column names.
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sql    .Append(") VALUES (");
            // The integers are sent quoted, as in '7', and the server converts them back.
            sql    .Append($"'{Roleoffice.RoleID.ToString()}', ");
            sql    .Append($"'{Roleoffice.OfficeID.ToString()}', ");
            sql    .Append($"'{Roleoffice.UpdatedSessionID.ToString()}', ");
            // Removes the trailing ", " after the third value.
            sql.Length -= 2;
            sql    .Append(")");

            var content = sql.ToString();
            ExecuteNonQuery(content);

            return null;
        }

        /// <summary>
        /// Inserts each item in turn and returns the list's count. An exception stops the loop with
        /// earlier rows already in place.
        /// </summary>
        public int Add(List<RoleOffice> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }
            return list.Count;
        }


        /// <summary>
        /// Updates one column of the row matched by all three keys. If fieldName is one of those
        /// key columns, later calls must pass the new value to reach the row.
        /// </summary>
        public void UpdateField(int roleID, int officeID, int updatedSessionID, String fieldName, String value)
        {
            String sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[RoleId] = {roleID} AND [OfficeId] = {officeID} AND [UpdatedSessionId] = {updatedSessionID}";

            ExecuteNonQuery(sql);
        }

        public void UpdateField(int roleID, int officeID, int updatedSessionID, ChangeRequest change)
        {
            UpdateField(roleID, officeID, updatedSessionID, change.FieldName, change.Data);
        }

        /// <summary>
        /// The key values stay fixed for the whole loop. If FieldUpdates names a key column, every
        /// later iteration filters on the old values and matches no row.
        /// </summary>
        public void Update(int roleID, int officeID, int updatedSessionID, BatchUpdateModel<RoleOffice> update)
        {
            foreach (var fieldName in update.FieldUpdates)
            {
                UpdateField(roleID, officeID, updatedSessionID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        public void Delete(int roleID, int officeID, int updatedSessionID)
        {
            String sql = "DELETE FROM [RoleOffice] WHERE ";
            sql += $"[RoleId] = {roleID} AND [OfficeId] = {officeID} AND [UpdatedSessionId] = {updatedSessionID}";
            ExecuteNonQuery(sql);
        }
    }
}
