/*
 * Maps rows of the AtlasTest table to AtlasTest models and back by building SQL text and passing
 * it to the inherited GetData, GetCount and ExecuteNonQuery. Reads go through ToModel, which
 * copies one DataRow into a new model. Writes put every value inline as a quoted literal, with
 * single quotes doubled. A row is identified by OfficeId alone, written unquoted into the WHERE
 * clause of Get, UpdateField and Delete, and the list and batch members loop over the single-row
 * ones.
 */
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using AtlasTestFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.AtlasTest;
using jalneLin.Filing.CommonLayer.Core.Utility;
using System;
using System.Collections.Generic;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// class to handle the AtlasTest table.
    /// </summary>
    public class AtlasTestDB : BaseSQLTable
    {
        public const string TABLE_NAME = "AtlasTest";

        private AtlasTest ToModel(System.Data.DataRow row)
        {
            AtlasTest model = new AtlasTest();
            // If a conversion throws, the message goes to the console and the partly filled model
            // is still returned, so properties after the failing column keep their defaults. A
            // DBNull in a string column becomes an empty string through Convert.ToString.
            try {
                model.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
                model.Mailbox = Convert.ToString(row["Mailbox"]);
                model.QMSBankCode = Convert.ToString(row["QMSBNKCODE"]);
                model.ServiceBureauFee = Convert.ToString(row["SERBURFEE"]);
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        public IEnumerable<AtlasTest> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [AtlasTest]";
            // This is an iterator, so nothing runs until enumeration starts; then the query
            // fetches every row in one call, and each row is mapped as it is yielded.
            var table = GetData(query);

            foreach (System.Data.DataRow row in table.Rows)
                yield return ToModel(row);
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<AtlasTest> Search(AtlasTestFilter filter)
        {
            return GetPage(0, 0);
        }

        public AtlasTest? Get(int officeID)
        {
            string query = "SELECT * FROM [AtlasTest] WHERE ";
            query += $"[OfficeId] = {officeID}";
            var table = GetData(query);
            if (table.Rows.Count == 0)
                return null;

            var row = table.Rows[0];
            return ToModel(row);
        }

        public AtlasTest? Add(AtlasTest Atlastest)
        {
            //Build the insert statement ... 
            var sb = new StringBuilder("INSERT INTO [AtlasTest] (");
            sb.Append("{OfficeId}");
            sb.Append("{Mailbox}");
            sb.Append("{QMSBNKCODE}");
            sb.Append("{SERBURFEE}");
            // The order of these replacements matters: '}{' must become the separator before
            // single braces are swapped, e.g. {OfficeId}{Mailbox} -> {OfficeId], [Mailbox} ->
            // [OfficeId], [Mailbox]. This runs before VALUES is appended, so braces inside data
            // are left alone.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
			sb.Append($"'{Atlastest.OfficeID.ToString()}', ");
			sb.Append($"'{Atlastest.Mailbox?.Replace("'", "''")}', ");
			sb.Append($"'{Atlastest.QMSBankCode?.Replace("'", "''")}', ");
			sb.Append($"'{Atlastest.ServiceBureauFee?.Replace("'", "''")}', ");
			// Removes the ', ' after the last value so the list closes with ')'.
			sb.Length -= 2;
			sb.Append(")");
			var query = sb.ToString();
            ExecuteNonQuery(query);

            return null;
        }

        public int Add(List<AtlasTest> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }

            return list.Count;
        }

        public void UpdateField(int officeID,string fieldName, string value)
        {
            // A ']' in fieldName is doubled so the name stays a single bracketed identifier. A
            // null value is written as '', not NULL.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += $"[OfficeId] = {officeID}";
            ExecuteNonQuery(query);
        }
        public void UpdateField(int officeID,ChangeRequest change)
        {
            UpdateField(officeID,change.FieldName, change.Data);
        }

        public void Update(int officeID,BatchUpdateModel<AtlasTest> update)
        {
            foreach (var name in update.FieldUpdates)
            {
                UpdateField(officeID,name, update.Item.GetValue(name));
            }
        }

        public void Delete(int officeID)
        {
            string query = "DELETE FROM [AtlasTest] WHERE ";
            query += $"[OfficeId] = {officeID}";

            ExecuteNonQuery(query);
        }
    }
}
