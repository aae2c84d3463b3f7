/*
 * Stores ReturnPage rows, which hold four integer columns and are addressed by the pair ReturnId
 * and PageId. Reads pass fetched DataRows to ToModel. Inserts, updates and deletes are assembled
 * as SQL strings and run through the base class's ExecuteNonQuery. The ChangeRequest and
 * BatchUpdateModel overloads end in the string-based UpdateField, and the list Add calls the
 * single-row Add once per item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ReturnPageFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ReturnPage;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>Provides a data table object for ReturnPage data.</summary>
    public class ReturnPageDB : BaseSQLTable
    {
        /// <summary>Table name</summary>
        public const string TABLE_NAME = "ReturnPage";

        /// <summary>
        /// All four properties go through DbValue and Convert.ToInt32. If any of them throws, the
        /// message is written to the console and the model comes back with the later properties at
        /// their initial values.
        /// </summary>
        private ReturnPage ToModel(DataRow row)
        {
            ReturnPage model = new ReturnPage();

            try
            {
                model.ReturnID = Convert.ToInt32(DbValue(row["ReturnId"]));
                model.PageID = Convert.ToInt32(DbValue(row["PageId"]));
                model.Instance = Convert.ToInt32(DbValue(row["Instance"]));
                model.ParentInstance = Convert.ToInt32(DbValue(row["ParentInstance"]));
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        public IEnumerable<ReturnPage> GetPage(int pageSize, int pageNumber)
        {
            string sql = $"SELECT * FROM [ReturnPage]";

            DataTable result = GetData(sql);

            foreach(DataRow row in result.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<ReturnPage> Search(ReturnPageFilter filter)
        {
            return GetPage(0, 0);
        }

        public ReturnPage? Get(int returnID, int pageID)
        {
            string sql = $"SELECT * FROM [ReturnPage] WHERE ";

            // If several rows share this pair, only the first row GetData returns is mapped. If
            // none match, the result is null.
            sql += $"[ReturnId] = {returnID} AND [PageId] = {pageID}";

            DataTable dt = GetData(sql);
            if (dt.Rows.Count == 0)
                return null;

            DataRow row = dt.Rows[0];

            return ToModel(row);
        }

        public ReturnPage? Add(ReturnPage Returnpage)
        {
            StringBuilder builder = new StringBuilder("INSERT INTO [ReturnPage] (");
            builder.Append("{ReturnId}");
            builder.Append("{PageId}");
            builder.Append("{Instance}");
            builder.Append("{ParentInstance}");
            // With four names, the replacements produce "[ReturnId], [PageId], [Instance],
            // [ParentInstance]". Adding a column means adding both a brace-wrapped name here and a
            // value line below in the same position.
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            builder.Append(") VALUES (");
            builder.Append($"'{Returnpage.ReturnID.ToString()}', ");
            builder.Append($"'{Returnpage.PageID.ToString()}', ");
            builder.Append($"'{Returnpage.Instance.ToString()}', ");
            builder.Append($"'{Returnpage.ParentInstance.ToString()}', ");
            // Trims the ", " after ParentInstance before closing the value list.
            builder.Length -= 2;
            builder.Append(")");

            string sql = builder.ToString();
            ExecuteNonQuery(sql);
            return null;
        }

        public int Add(List<ReturnPage> list)
        {
            foreach (ReturnPage item in list)
                Add(item);
            return list.Count;
        }

        public void UpdateField(int returnID, int pageID, string fieldName, string value)
        {
            // The same UPDATE shape serves any column. A field Instance with value 3 gives SET
            // [Instance] = '3' followed by the ReturnId and PageId condition, so the quoted text
            // is converted by the database.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[ReturnId] = {returnID} AND [PageId] = {pageID}";
            ExecuteNonQuery(sql);
        }

        public void UpdateField(int returnID, int pageID, ChangeRequest change)
        {
            UpdateField(returnID, pageID, change.FieldName, change.Data);
        }

        public void Update(int returnID, int pageID, BatchUpdateModel<ReturnPage> update)
        {
            foreach (string field in update.FieldUpdates)
            {
                UpdateField(returnID, pageID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Removes every row matching both ReturnId and PageId, however many there are.
        /// </summary>
        public void Delete(int returnID, int pageID)
        {
            string sql = $"DELETE FROM [ReturnPage] WHERE ";
            sql += $"[ReturnId] = {returnID} AND [PageId] = {pageID}";
            ExecuteNonQuery(sql);
        }
    }

}
