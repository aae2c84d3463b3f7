/*
 * Reads and writes rows of WEB_SERVICE_ERROR_REQUEST_LOG, keyed by the single integer
 * WEB_SERVICE_ERROR_REQUEST_LOGID. Queries run through GetData and are converted row by row by
 * ToModel, while inserts, field updates and deletes are sent as text through ExecuteNonQuery. Add
 * writes all fourteen columns including the id, so the id value comes from the model. String
 * values are single-quoted with their quotes doubled, and the two dates use a fixed sortable
 * format.
 */
using System.Data.SqlClient;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Table: WEB_SERVICE_ERROR_REQUEST_LOG
    /// </summary>
    public class WebServiceErrorRequestLogDB : BaseSQLTable
    {
        /// <summary>
        /// Maps fourteen columns. The id goes through DbValue and Convert.ToInt32, ADDDTE and
        /// UPDDTE go through DbValue and Convert.ToDateTime, and the rest go straight through
        /// Convert.ToString. A throw in any conversion is printed, and the model keeps defaults for
        /// that field and all after it. For example, a bad ADDDTE leaves AddDate, UpdateInt,
        /// UpdateDate and Notes unset.
        /// </summary>
        private CommonLayer.Data.Model.SQL.Tables.WebServiceErrorRequestLog ToModel(System.Data.DataRow row)
        {
            CommonLayer.Data.Model.SQL.Tables.WebServiceErrorRequestLog result = new CommonLayer.Data.Model.SQL.Tables.WebServiceErrorRequestLog();
            try
            {
                result.WebServiceErrorRequestLogID = System.Convert.ToInt32(DbValue(row["WEB_SERVICE_ERROR_REQUEST_LOGID"]));
                result.Username = System.Convert.ToString(row["USERNAME"]);
                result.ServiceType = System.Convert.ToString(row["SERVICETYPE"]);
                result.MethodType = System.Convert.ToString(row["METHODTYPE"]);
                result.IPAddress = System.Convert.ToString(row["IPADDRESS"]);
                result.XMLRequest = System.Convert.ToString(row["XMLREQUEST"]);
                result.XMLResponse = System.Convert.ToString(row["XMLRESPONSE"]);
                result.JsonRequest = System.Convert.ToString(row["JSONREQUEST"]);
                result.JsonResponse = System.Convert.ToString(row["JSONRESPONSE"]);
                result.AddInt = System.Convert.ToString(row["ADDINT"]);
                result.AddDate = System.Convert.ToDateTime(DbValue(row["ADDDTE"]));
                result.UpdateInt = System.Convert.ToString(row["UPDINT"]);
                result.UpdateDate = System.Convert.ToDateTime(DbValue(row["UPDDTE"]));
                result.Notes = System.Convert.ToString(row["NOTES"]);
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
            return result;

        }

        public const string TABLE_NAME = "WEB_SERVICE_ERROR_REQUEST_LOG";

        public System.Collections.Generic.IEnumerable<CommonLayer.Data.Model.SQL.Tables.WebServiceErrorRequestLog> GetPage(int pageSize, int pageNumber)
        {
            // Being an iterator, this defers the query until enumeration starts and repeats it on
            // each new enumeration. Each row is converted only when the caller pulls it.
            string sql = "SELECT * FROM [WEB_SERVICE_ERROR_REQUEST_LOG]";
            System.Data.DataTable dt = GetData(sql);
            foreach (System.Data.DataRow curRow in dt.Rows)
            {
                yield return ToModel(curRow);
            }
            yield break;
        }

        public long GetSize()
        {
            return GetCount(WebServiceErrorRequestLogDB.TABLE_NAME);
        }

        public System.Collections.Generic.IEnumerable<CommonLayer.Data.Model.SQL.Tables.WebServiceErrorRequestLog> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.WebServiceErrorRequestLog filter)
        {
            return GetPage(0, 0);
        }
        /// <summary>
        /// Gets a item by primary unique identifier
        /// </summary>
        /// <returns>item</returns>
        public CommonLayer.Data.Model.SQL.Tables.WebServiceErrorRequestLog Get(int webServiceErrorRequestLogID)
        {
            string sql = "SELECT * FROM [WEB_SERVICE_ERROR_REQUEST_LOG] WHERE ";
 // The id is an int and goes in unquoted. Null comes back when no row has it, and only the first
 // row is converted if several do.
 sql+= $"[WEB_SERVICE_ERROR_REQUEST_LOGID] = {webServiceErrorRequestLogID}";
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
        /// <param name="Webserviceerrorrequestlog">item to add</param>
        /// <returns>Always null</returns>
        public CommonLayer.Data.Model.SQL.Tables.WebServiceErrorRequestLog Add(CommonLayer.Data.Model.SQL.Tables.WebServiceErrorRequestLog Webserviceerrorrequestlog)
        {
            // The fourteen names are appended in braces and must stay in the same order as the
            // values appended below, since the two lists are matched by position.
            System.Text.StringBuilder str = new System.Text.StringBuilder("INSERT INTO [WEB_SERVICE_ERROR_REQUEST_LOG] (");
 str.Append("{WEB_SERVICE_ERROR_REQUEST_LOGID}");
 str.Append("{USERNAME}");
 str.Append("{SERVICETYPE}");
 str.Append("{METHODTYPE}");
 str.Append("{IPADDRESS}");
 str.Append("{XMLREQUEST}");
 str.Append("{XMLRESPONSE}");
 str.Append("{JSONREQUEST}");
 str.Append("{JSONRESPONSE}");
 str.Append("{ADDINT}");
 str.Append("{ADDDTE}");
 str.Append("{UPDINT}");
 str.Append("{UPDDTE}");
 str.Append("{NOTES}") ;
 // Replacing "}{" with "], [" first and then the remaining braces gives
 // [WEB_SERVICE_ERROR_REQUEST_LOGID], [USERNAME], ..., [NOTES]. This happens before values are
 // appended, so braces in the XML or JSON text are not rewritten.
 str.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
 str.Append(") VALUES (");
 // The id is quoted like every other value. The string fields below double each single quote, and
 // a null string becomes ''.
 str.Append($"'{Webserviceerrorrequestlog.WebServiceErrorRequestLogID.ToString()}', ");
 str.Append($"'{Webserviceerrorrequestlog.Username?.Replace("'", "''")}', ");
 str.Append($"'{Webserviceerrorrequestlog.ServiceType?.Replace("'", "''")}', ");
 str.Append($"'{Webserviceerrorrequestlog.MethodType?.Replace("'", "''")}', ");
 str.Append($"'{Webserviceerrorrequestlog.IPAddress?.Replace("'", "''")}', ");
 str.Append($"'{Webserviceerrorrequestlog.XMLRequest?.Replace("'", "''")}', ");
 str.Append($"'{Webserviceerrorrequestlog.XMLResponse?.Replace("'", "''")}', ");
 str.Append($"'{Webserviceerrorrequestlog.JsonRequest?.Replace("'", "''")}', ");
 str.Append($"'{Webserviceerrorrequestlog.JsonResponse?.Replace("'", "''")}', ");
 str.Append($"'{Webserviceerrorrequestlog.AddInt?.Replace("'", "''")}', ");
 // The date is written as year-month-day, a literal T, then hours, minutes and seconds on a
 // 24-hour clock. Fractions of a second are dropped.
 str.Append($"'{Webserviceerrorrequestlog.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
 str.Append($"'{Webserviceerrorrequestlog.UpdateInt?.Replace("'", "''")}', ");
 str.Append($"'{Webserviceerrorrequestlog.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
 str.Append($"'{Webserviceerrorrequestlog.Notes?.Replace("'", "''")}', ");
 // Removes the ", " after the last value so the closing parenthesis follows NOTES directly.
 str.Length -= 2;
 str.Append(")");
            string sql = str.ToString();
            ExecuteNonQuery(sql);
            return null;
        }
        /// <summary>
        /// Adds a record to the database
        /// </summary>
        /// <param name="list">List of WebServiceErrorRequestLog's to add</param>
        /// <returns>Number of items in the list</returns>
        public int Add(System.Collections.Generic.List<CommonLayer.Data.Model.SQL.Tables.WebServiceErrorRequestLog> list)
        {
            // Sends one INSERT per item in list order. An exception from one item stops the rest,
            // and earlier rows stay inserted. The return value is the list's length.
            foreach (CommonLayer.Data.Model.SQL.Tables.WebServiceErrorRequestLog curItem in list)
            {
                Add(curItem);
            }
            return list.Count;
        }
        /// <summary>
        /// Updates a single field from change request in WebServiceErrorRequestLog
        /// </summary>
        public void UpdateField(int webServiceErrorRequestLogID, string fieldName, string value)
        {
            // The column name is bracketed with each ] doubled, and the value is always quoted
            // with its single quotes doubled, so a null value is stored as ''. Only the row with
            // the given id is targeted.
            string sql = $"UPDATE [{WebServiceErrorRequestLogDB.TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
 sql+= $"[WEB_SERVICE_ERROR_REQUEST_LOGID] = {webServiceErrorRequestLogID}";
            ExecuteNonQuery(sql);
        }
        
        /// <summary>
        /// Updates a single field from change request in WebServiceErrorRequestLog
        /// </summary>
        public void UpdateField(int webServiceErrorRequestLogID, jalneLin.Filing.CommonLayer.Core.Utility.ChangeRequest change)
        {
            UpdateField(webServiceErrorRequestLogID, change.FieldName, change.Data);
        }
        
        /// <summary>
        /// Updates each of the listed fields in WebServiceErrorRequestLog, one update per field
        /// </summary>
        public void Update(int webServiceErrorRequestLogID, jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel<CommonLayer.Data.Model.SQL.Tables.WebServiceErrorRequestLog> update)
        {
            // Each named field is written by a separate UPDATE, so fields updated before a failure
            // stay changed.
            foreach (string curField in update.FieldUpdates)
            {
                UpdateField(webServiceErrorRequestLogID, curField, update.Item.GetValue(curField));
            }
        }
        
        /// <summary>
        /// Deletes item by ID from WebServiceErrorRequestLog
        /// </summary>
        public void Delete(int webServiceErrorRequestLogID)
        {
            string sql = "DELETE FROM [WEB_SERVICE_ERROR_REQUEST_LOG] WHERE ";
 // The integer id is interpolated unquoted, so at most the rows with that id are removed.
 sql+= $"[WEB_SERVICE_ERROR_REQUEST_LOGID] = {webServiceErrorRequestLogID}";
            ExecuteNonQuery(sql);
        }
    }
}
