/*
 * Reads and writes rows of the SBTConfig table, whose two integer columns, OfficeId and
 * UpdatedSessionId, together identify a row. ToModel maps each DataRow returned by GetData. Add,
 * UpdateField and Delete each build one SQL statement and run it through ExecuteNonQuery. Update
 * and the list overload of Add repeat those calls item by item or field by field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;
using SbtConfigFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.SbtConfig;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class SbtConfigDB : BaseSQLTable
    {
        /// <summary>
        /// Both conversions sit in one try block. If OfficeId fails, UpdatedSessionId is left at
        /// its default, the message is printed, and the model is still returned.
        /// </summary>
        private SbtConfig ToModel(DataRow row)
        {
            SbtConfig model = new SbtConfig();
            try
            {
                model.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
                model.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return model;
        }

        /// <summary>
        /// Matches the literal used in the SELECT, INSERT and DELETE text; GetSize and UpdateField
        /// read it from here.
        /// </summary>
        public const string TABLE_NAME = "SBTConfig";

        /// <summary>
        /// Deferred: the table is read when enumeration starts and read again on each new
        /// enumeration.
        /// </summary>
        public IEnumerable<SbtConfig> GetPage(int pageSize, int pageNumber)
        {
            String sql = "SELECT * FROM [SBTConfig]";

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

        public IEnumerable<SbtConfig> Search(SbtConfigFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Both values must match; returns null otherwise.
        /// </summary>
        public SbtConfig Get(int officeID, int updatedSessionID)
        {
            String sql = "SELECT * FROM [SBTConfig] WHERE ";
            sql += $"[OfficeId] = {officeID} AND [UpdatedSessionId] = {updatedSessionID}";

            var data = GetData(sql);
            if (data.Rows.Count == 0)
            {
                return null;
            }
            DataRow rw = data.Rows[0];
            return ToModel(rw);
        }

 

        /// <summary>
        /// Produces INSERT INTO [SBTConfig] ([OfficeId], [UpdatedSessionId]) VALUES ('a', 'b'),
        /// with the two integers quoted.
        /// </summary>
        public SbtConfig Add(SbtConfig Sbtconfig)
        {
            StringBuilder sql = new StringBuilder("INSERT INTO [SBTConfig] (");
            sql.Append("{OfficeId}");
            sql.Append("{UpdatedSessionId}");
            // This has to run before the values are appended, because it rewrites every brace in
            // the builder.
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sql    .Append(") VALUES (");
            // After the last value, the trailing ", " is trimmed by the length adjustment below.
            sql    .Append($"'{Sbtconfig.OfficeID.ToString()}', ");
            sql    .Append($"'{Sbtconfig.UpdatedSessionID.ToString()}', ");
            sql.Length -= 2;
            sql    .Append(")");

            var content = sql.ToString();
            ExecuteNonQuery(content);

            return null;
        }

        public int Add(List<SbtConfig> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }
            return list.Count;
        }


        /// <summary>
        /// Quotes in value and closing brackets in fieldName are doubled. The value is always sent
        /// as a string literal for the server to convert.
        /// </summary>
        public void UpdateField(int officeID, int updatedSessionID, String fieldName, String value)
        {
            String sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[OfficeId] = {officeID} AND [UpdatedSessionId] = {updatedSessionID}";

            ExecuteNonQuery(sql);
        }

        public void UpdateField(int officeID, int updatedSessionID, ChangeRequest change)
        {
            UpdateField(officeID, updatedSessionID, change.FieldName, change.Data);
        }

        /// <summary>
        /// One UPDATE per field, all using the key values passed in. An exception stops the loop
        /// after the fields already written.
        /// </summary>
        public void Update(int officeID, int updatedSessionID, BatchUpdateModel<SbtConfig> update)
        {
            foreach (var fieldName in update.FieldUpdates)
            {
                UpdateField(officeID, updatedSessionID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Removes every row with this OfficeId and UpdatedSessionId pair.
        /// </summary>
        public void Delete(int officeID, int updatedSessionID)
        {
            String sql = "DELETE FROM [SBTConfig] WHERE ";
            sql += $"[OfficeId] = {officeID} AND [UpdatedSessionId] = {updatedSessionID}";
            ExecuteNonQuery(sql);
        }
    }
}
