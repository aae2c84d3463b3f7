/*
 * Maps ReturnPageResponse rows to and from models; each row holds a text Response and an
 * IsOverride flag alongside four integer columns. Get, UpdateField, Update and Delete filter on
 * ReturnId and PageId only, so Instance and ElementId do not narrow which rows are touched. Query
 * results come back as DataRows through the base class's GetData and become models in ToModel.
 * Writes are SQL text given to ExecuteNonQuery.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ReturnPageResponseFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ReturnPageResponse;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>Provides a data table object for ReturnPageResponse data.</summary>
    public class ReturnPageResponseDB : BaseSQLTable
    {
        /// <summary>Table name</summary>
        public const string TABLE_NAME = "ReturnPageResponse";

        private ReturnPageResponse ToModel(DataRow row)
        {
            ReturnPageResponse model = new ReturnPageResponse();

            try
            {
                model.ReturnID = Convert.ToInt32(DbValue(row["ReturnId"]));
                model.PageID = Convert.ToInt32(DbValue(row["PageId"]));
                model.Instance = Convert.ToInt32(DbValue(row["Instance"]));
                model.ElementID = Convert.ToInt32(DbValue(row["ElementId"]));
                model.Response = Convert.ToString(row["Response"])!;
                // Convert.ToBoolean treats any nonzero number as true and parses only the strings
                // True and False, ignoring case. Other text throws into the catch below, which
                // leaves IsOverride at its initial value.
                model.IsOverride = Convert.ToBoolean(DbValue(row["IsOverride"]));
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        /// <summary>
        /// The SELECT runs only when the returned sequence is enumerated, and it runs again for
        /// each new enumeration.
        /// </summary>
        public IEnumerable<ReturnPageResponse> GetPage(int pageSize, int pageNumber)
        {
            string sql = $"SELECT * FROM [ReturnPageResponse]";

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

        public IEnumerable<ReturnPageResponse> Search(ReturnPageResponseFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Because the filter omits Instance and ElementId, a page with several response rows
        /// yields only the first row GetData returns. An empty result yields null.
        /// </summary>
        public ReturnPageResponse? Get(int returnID, int pageID)
        {
            string sql = $"SELECT * FROM [ReturnPageResponse] WHERE ";

            sql += $"[ReturnId] = {returnID} AND [PageId] = {pageID}";

            DataTable dt = GetData(sql);
            if (dt.Rows.Count == 0)
                return null;

            DataRow row = dt.Rows[0];

            return ToModel(row);
        }

        public ReturnPageResponse? Add(ReturnPageResponse Returnpageresponse)
        {
            StringBuilder builder = new StringBuilder("INSERT INTO [ReturnPageResponse] (");
            builder.Append("{ReturnId}");
            builder.Append("{PageId}");
            builder.Append("{Instance}");
            builder.Append("{ElementId}");
            builder.Append("{Response}");
            builder.Append("{IsOverride}");
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            builder.Append(") VALUES (");
            builder.Append($"'{Returnpageresponse.ReturnID.ToString()}', ");
            builder.Append($"'{Returnpageresponse.PageID.ToString()}', ");
            builder.Append($"'{Returnpageresponse.Instance.ToString()}', ");
            builder.Append($"'{Returnpageresponse.ElementID.ToString()}', ");
            // Response text has single quotes doubled, so it's is stored as typed. A null Response
            // is written as an empty string rather than NULL.
            builder.Append($"'{Returnpageresponse.Response?.Replace("'", "''")}', ");
            // bool.ToString gives True or False, so this column receives the quoted text 'True' or
            // 'False'.
            builder.Append($"'{Returnpageresponse.IsOverride.ToString()}', ");
            builder.Length -= 2;
            builder.Append(")");

            string sql = builder.ToString();
            ExecuteNonQuery(sql);
            return null;
        }

        public int Add(List<ReturnPageResponse> list)
        {
            foreach (ReturnPageResponse item in list)
                Add(item);
            return list.Count;
        }

        public void UpdateField(int returnID, int pageID, string fieldName, string value)
        {
            // One statement changes the named column on every row with this ReturnId and PageId.
            // For example, setting Response for a page with three element rows rewrites all three.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[ReturnId] = {returnID} AND [PageId] = {pageID}";
            ExecuteNonQuery(sql);
        }

        public void UpdateField(int returnID, int pageID, ChangeRequest change)
        {
            UpdateField(returnID, pageID, change.FieldName, change.Data);
        }

        public void Update(int returnID, int pageID, BatchUpdateModel<ReturnPageResponse> update)
        {
            foreach (string field in update.FieldUpdates)
            {
                UpdateField(returnID, pageID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Deletes every response for the ReturnId and PageId pair in one statement, across all
        /// Instance and ElementId values.
        /// </summary>
        public void Delete(int returnID, int pageID)
        {
            string sql = $"DELETE FROM [ReturnPageResponse] WHERE ";
            sql += $"[ReturnId] = {returnID} AND [PageId] = {pageID}";
            ExecuteNonQuery(sql);
        }
    }

}
