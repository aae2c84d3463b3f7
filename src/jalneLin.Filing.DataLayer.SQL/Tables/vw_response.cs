/*
 * Maps rows of VW_Response to VwResponse models and writes models back as SQL text. Reads go
 * through GetData and ToModel: GetPage and Search stream every row, and Get picks the first row
 * matching a ReturnId and PageId pair. Writes go through ExecuteNonQuery: Add sends one INSERT per
 * model, UpdateField sends one UPDATE per column, and Update and Delete are keyed by the same
 * ReturnId and PageId pair. String values are put in single quotes with embedded quotes doubled,
 * while integer keys in WHERE clauses are interpolated as they are.
 */
using System.Data.SqlClient;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Table: VW_RESPONSE
    /// </summary>
    public class VwResponseDB : BaseSQLTable
    {
        /// <summary>
        /// Copies the seven columns in order into a new model. If a conversion throws, the message
        /// goes to the console and the model comes back with only the fields set before the failing
        /// one. For example, a failure on Instance leaves Instance, ElementID, ElementName and
        /// Response at their defaults.
        /// </summary>
        private CommonLayer.Data.Model.SQL.Tables.VwResponse ToModel(System.Data.DataRow row)
        {
            CommonLayer.Data.Model.SQL.Tables.VwResponse result = new CommonLayer.Data.Model.SQL.Tables.VwResponse();
            try
            {
                result.ReturnID = System.Convert.ToInt32(DbValue(row["ReturnId"]));
                result.PageID = System.Convert.ToInt32(DbValue(row["PageId"]));
                result.PageName = System.Convert.ToString(row["PageName"]);
                result.Instance = System.Convert.ToInt32(DbValue(row["Instance"]));
                result.ElementID = System.Convert.ToInt32(DbValue(row["ElementId"]));
                result.ElementName = System.Convert.ToString(row["ElementName"]);
                result.Response = System.Convert.ToString(row["Response"]);
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
            return result;

        }

        public const string TABLE_NAME = "VW_Response";

        public System.Collections.Generic.IEnumerable<CommonLayer.Data.Model.SQL.Tables.VwResponse> GetPage(int pageSize, int pageNumber)
        {
            // Because this is an iterator, the query runs only when enumeration starts and runs
            // again on each new enumeration. Rows are converted one at a time as the caller pulls
            // them.
            string sql = "SELECT * FROM [VW_Response]";
            System.Data.DataTable dt = GetData(sql);
            foreach (System.Data.DataRow curRow in dt.Rows)
            {
                yield return ToModel(curRow);
            }
            yield break;
        }

        public long GetSize()
        {
            return GetCount(VwResponseDB.TABLE_NAME);
        }

        public System.Collections.Generic.IEnumerable<CommonLayer.Data.Model.SQL.Tables.VwResponse> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.VwResponse filter)
        {
            // Delegates to GetPage, so it yields the same rows GetPage does.
            return GetPage(0, 0);
        }
        /// <summary>
        /// Gets a item by primary unique identifier
        /// </summary>
        /// <returns>item</returns>
        public CommonLayer.Data.Model.SQL.Tables.VwResponse Get(int returnID, int pageID)
        {
            string sql = "SELECT * FROM [VW_Response] WHERE ";
 // Both key parts are ints, so they go into the WHERE clause unquoted. When several rows match,
 // only the first is converted. When none match, null is returned rather than an empty model.
 sql+= $"[ReturnId] = {returnID} AND [PageId] = {pageID}";
            System.Data.DataTable dt = GetData(sql);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            System.Data.DataRow curRow = dt.Rows[0];
            return this.ToModel(curRow);
        }
        /// <summary>
        /// Adds a record to the database
        /// </summary>
        /// <param name="Vwresponse">item to add</param>
        /// <returns>Always null</returns>
        public CommonLayer.Data.Model.SQL.Tables.VwResponse Add(CommonLayer.Data.Model.SQL.Tables.VwResponse Vwresponse)
        {
            // The column list is first built with braces, reading {ReturnId}{PageId}...{Response}
            // after the seven appends.
            System.Text.StringBuilder str = new System.Text.StringBuilder("INSERT INTO [VW_Response] (");
 str.Append("{ReturnId}");
 str.Append("{PageId}");
 str.Append("{PageName}");
 str.Append("{Instance}");
 str.Append("{ElementId}");
 str.Append("{ElementName}");
 str.Append("{Response}") ;
 // Replacing "}{" first turns each boundary into "], [", and then the leftover outer braces become
 // brackets, giving [ReturnId], [PageId], ..., [Response]. In the other order no "}{" would be
 // left to find. This runs before any value is appended, so braces inside values are not touched.
 str.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
 str.Append(") VALUES (");
 // Every value, ints included, is written as a quoted literal followed by ", ". String properties
 // double each single quote, so it's becomes 'it''s', and a null property becomes ''.
 str.Append($"'{Vwresponse.ReturnID.ToString()}', ");
 str.Append($"'{Vwresponse.PageID.ToString()}', ");
 str.Append($"'{Vwresponse.PageName?.Replace("'", "''")}', ");
 str.Append($"'{Vwresponse.Instance.ToString()}', ");
 str.Append($"'{Vwresponse.ElementID.ToString()}', ");
 str.Append($"'{Vwresponse.ElementName?.Replace("'", "''")}', ");
 str.Append($"'{Vwresponse.Response?.Replace("'", "''")}', ");
 // Cuts the ", " left after the last value so the list can be closed with a parenthesis.
 str.Length -= 2;
 str.Append(")");
            string sql = str.ToString();
            ExecuteNonQuery(sql);
            return null;
        }
        /// <summary>
        /// Adds a record to the database
        /// </summary>
        /// <param name="list">List of VwResponse's to add</param>
        /// <returns>Number of items in the list</returns>
        public int Add(System.Collections.Generic.List<CommonLayer.Data.Model.SQL.Tables.VwResponse> list)
        {
            // Runs one INSERT per item in list order. An exception from any item ends the loop,
            // and rows already inserted stay. The count returned is the list's length, not a count
            // of affected rows.
            foreach (CommonLayer.Data.Model.SQL.Tables.VwResponse curItem in list)
            {
                Add(curItem);
            }
            return list.Count;
        }
        /// <summary>
        /// Updates a single field from change request in VwResponse
        /// </summary>
        public void UpdateField(int returnID, int pageID, string fieldName, string value)
        {
            // The column name is bracketed with each ] doubled, so A]B becomes [A]]B]. The value
            // is always quoted with its single quotes doubled, and a null value becomes ''.
            string sql = $"UPDATE [{VwResponseDB.TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
 sql+= $"[ReturnId] = {returnID} AND [PageId] = {pageID}";
            ExecuteNonQuery(sql);
        }
        
        /// <summary>
        /// Updates a single field from change request in VwResponse
        /// </summary>
        public void UpdateField(int returnID, int pageID, jalneLin.Filing.CommonLayer.Core.Utility.ChangeRequest change)
        {
            UpdateField(returnID, pageID, change.FieldName, change.Data);
        }
        
        /// <summary>
        /// Updates each of the listed fields in VwResponse, one update per field
        /// </summary>
        public void Update(int returnID, int pageID, jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel<CommonLayer.Data.Model.SQL.Tables.VwResponse> update)
        {
            // Each listed field gets its own UPDATE statement, so a failure partway leaves the
            // earlier fields already changed.
            foreach (string curField in update.FieldUpdates)
            {
                UpdateField(returnID, pageID, curField, update.Item.GetValue(curField));
            }
        }
        
        /// <summary>
        /// Deletes item by ID from VwResponse
        /// </summary>
        public void Delete(int returnID, int pageID)
        {
            string sql = "DELETE FROM [VW_Response] WHERE ";
 // Only rows where both key parts match are deleted.
 sql+= $"[ReturnId] = {returnID} AND [PageId] = {pageID}";
            ExecuteNonQuery(sql);
        }
    }
}
