/*
 * Reads and writes rows of WEB_SERVICE_REQUEST_LOG, keyed by the single integer
 * WEB_SERVICE_REQUEST_LOGID. GetPage, Search and Get read through GetData and convert each row
 * with ToModel. Add, UpdateField, Update and Delete send SQL text through ExecuteNonQuery. Add
 * writes all sixteen columns including the id, taking every value from the model, with strings
 * single-quoted and their quotes doubled and both dates in a fixed sortable format.
 */
using System.Data.SqlClient;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Table: WEB_SERVICE_REQUEST_LOG
    /// </summary>
    public class WebServiceRequestLogDB : BaseSQLTable
    {
        /// <summary>
        /// Maps sixteen columns, including separate client and server address columns. The id goes
        /// through DbValue and Convert.ToInt32, ADDDTE and UPDDTE go through DbValue and
        /// Convert.ToDateTime, and the rest go through Convert.ToString. A throwing conversion is
        /// printed, and that field and the ones after it keep their defaults. For example, a bad
        /// UPDDTE leaves UpdateDate and Notes unset.
        /// </summary>
        private CommonLayer.Data.Model.SQL.Tables.WebServiceRequestLog ToModel(System.Data.DataRow row)
        {
            CommonLayer.Data.Model.SQL.Tables.WebServiceRequestLog result = new CommonLayer.Data.Model.SQL.Tables.WebServiceRequestLog();
            try
            {
                result.WebServiceRequestLogID = System.Convert.ToInt32(DbValue(row["WEB_SERVICE_REQUEST_LOGID"]));
                result.Username = System.Convert.ToString(row["USERNAME"]);
                result.ServiceType = System.Convert.ToString(row["SERVICETYPE"]);
                result.MethodType = System.Convert.ToString(row["METHODTYPE"]);
                result.IpaddressClient = System.Convert.ToString(row["IPADDRESS_CLIENT"]);
                result.IpaddressServer = System.Convert.ToString(row["IPADDRESS_SERVER"]);
                result.RequestType = System.Convert.ToString(row["REQUESTTYPE"]);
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

        public const string TABLE_NAME = "WEB_SERVICE_REQUEST_LOG";

        public System.Collections.Generic.IEnumerable<CommonLayer.Data.Model.SQL.Tables.WebServiceRequestLog> GetPage(int pageSize, int pageNumber)
        {
            // Because of yield, the query runs only once enumeration begins and runs again for
            // every new enumeration. Rows are converted one by one as they are pulled.
            string sql = "SELECT * FROM [WEB_SERVICE_REQUEST_LOG]";
            System.Data.DataTable dt = GetData(sql);
            foreach (System.Data.DataRow curRow in dt.Rows)
            {
                yield return ToModel(curRow);
            }
            yield break;
        }

        public long GetSize()
        {
            return GetCount(WebServiceRequestLogDB.TABLE_NAME);
        }

        public System.Collections.Generic.IEnumerable<CommonLayer.Data.Model.SQL.Tables.WebServiceRequestLog> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.WebServiceRequestLog filter)
        {
            return GetPage(0, 0);
        }
        /// <summary>
        /// Gets a item by primary unique identifier
        /// </summary>
        /// <returns>item</returns>
        public CommonLayer.Data.Model.SQL.Tables.WebServiceRequestLog Get(int webServiceRequestLogID)
        {
            string sql = "SELECT * FROM [WEB_SERVICE_REQUEST_LOG] WHERE ";
 // The int id goes in unquoted. The method returns null when no row matches and converts only the
 // first row when several do.
 sql+= $"[WEB_SERVICE_REQUEST_LOGID] = {webServiceRequestLogID}";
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
        /// <param name="Webservicerequestlog">item to add</param>
        /// <returns>Always null</returns>
        public CommonLayer.Data.Model.SQL.Tables.WebServiceRequestLog Add(CommonLayer.Data.Model.SQL.Tables.WebServiceRequestLog Webservicerequestlog)
        {
            // The sixteen column names must stay in the same order as the sixteen values appended
            // below, because the INSERT pairs them by position.
            System.Text.StringBuilder str = new System.Text.StringBuilder("INSERT INTO [WEB_SERVICE_REQUEST_LOG] (");
 str.Append("{WEB_SERVICE_REQUEST_LOGID}");
 str.Append("{USERNAME}");
 str.Append("{SERVICETYPE}");
 str.Append("{METHODTYPE}");
 str.Append("{IPADDRESS_CLIENT}");
 str.Append("{IPADDRESS_SERVER}");
 str.Append("{REQUESTTYPE}");
 str.Append("{XMLREQUEST}");
 str.Append("{XMLRESPONSE}");
 str.Append("{JSONREQUEST}");
 str.Append("{JSONRESPONSE}");
 str.Append("{ADDINT}");
 str.Append("{ADDDTE}");
 str.Append("{UPDINT}");
 str.Append("{UPDDTE}");
 str.Append("{NOTES}") ;
 // Rewrites {WEB_SERVICE_REQUEST_LOGID}{USERNAME}...{NOTES} into [WEB_SERVICE_REQUEST_LOGID],
 // [USERNAME], ..., [NOTES] by replacing "}{" first and then the outer braces. It runs before any
 // value is appended, so braces in request or response text are kept.
 str.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
 str.Append(") VALUES (");
 // The id is quoted like the other values. Each string field doubles its single quotes and becomes
 // '' when null.
 str.Append($"'{Webservicerequestlog.WebServiceRequestLogID.ToString()}', ");
 str.Append($"'{Webservicerequestlog.Username?.Replace("'", "''")}', ");
 str.Append($"'{Webservicerequestlog.ServiceType?.Replace("'", "''")}', ");
 str.Append($"'{Webservicerequestlog.MethodType?.Replace("'", "''")}', ");
 str.Append($"'{Webservicerequestlog.IpaddressClient?.Replace("'", "''")}', ");
 str.Append($"'{Webservicerequestlog.IpaddressServer?.Replace("'", "''")}', ");
 str.Append($"'{Webservicerequestlog.RequestType?.Replace("'", "''")}', ");
 str.Append($"'{Webservicerequestlog.XMLRequest?.Replace("'", "''")}', ");
 str.Append($"'{Webservicerequestlog.XMLResponse?.Replace("'", "''")}', ");
 str.Append($"'{Webservicerequestlog.JsonRequest?.Replace("'", "''")}', ");
 str.Append($"'{Webservicerequestlog.JsonResponse?.Replace("'", "''")}', ");
 str.Append($"'{Webservicerequestlog.AddInt?.Replace("'", "''")}', ");
 // The date is formatted as year-month-day, a literal T, then 24-hour hours, minutes and seconds,
 // without fractional seconds. UpdateDate below uses the same format.
 str.Append($"'{Webservicerequestlog.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
 str.Append($"'{Webservicerequestlog.UpdateInt?.Replace("'", "''")}', ");
 str.Append($"'{Webservicerequestlog.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
 str.Append($"'{Webservicerequestlog.Notes?.Replace("'", "''")}', ");
 // Removes the ", " after the NOTES value before the closing parenthesis is appended.
 str.Length -= 2;
 str.Append(")");
            string sql = str.ToString();
            ExecuteNonQuery(sql);
            return null;
        }
        /// <summary>
        /// Adds a record to the database
        /// </summary>
        /// <param name="list">List of WebServiceRequestLog's to add</param>
        /// <returns>Number of items in the list</returns>
        public int Add(System.Collections.Generic.List<CommonLayer.Data.Model.SQL.Tables.WebServiceRequestLog> list)
        {
            // Sends one INSERT per item in list order. An exception from any item stops the loop,
            // and earlier inserts stay. The list's length is returned, whatever the server
            // reports.
            foreach (CommonLayer.Data.Model.SQL.Tables.WebServiceRequestLog curItem in list)
            {
                Add(curItem);
            }
            return list.Count;
        }
        /// <summary>
        /// Updates a single field from change request in WebServiceRequestLog
        /// </summary>
        public void UpdateField(int webServiceRequestLogID, string fieldName, string value)
        {
            // The column name is bracketed with each ] doubled, and the value is quoted with its
            // single quotes doubled, so a null value is written as ''. Only the row with the given
            // id is updated.
            string sql = $"UPDATE [{WebServiceRequestLogDB.TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
 sql+= $"[WEB_SERVICE_REQUEST_LOGID] = {webServiceRequestLogID}";
            ExecuteNonQuery(sql);
        }
        
        /// <summary>
        /// Updates a single field from change request in WebServiceRequestLog
        /// </summary>
        public void UpdateField(int webServiceRequestLogID, jalneLin.Filing.CommonLayer.Core.Utility.ChangeRequest change)
        {
            UpdateField(webServiceRequestLogID, change.FieldName, change.Data);
        }
        
        /// <summary>
        /// Updates each of the listed fields in WebServiceRequestLog, one update per field
        /// </summary>
        public void Update(int webServiceRequestLogID, jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel<CommonLayer.Data.Model.SQL.Tables.WebServiceRequestLog> update)
        {
            // Each field name in FieldUpdates produces its own UPDATE, so a failure partway leaves
            // the earlier fields already changed.
            foreach (string curField in update.FieldUpdates)
            {
                UpdateField(webServiceRequestLogID, curField, update.Item.GetValue(curField));
            }
        }
        
        /// <summary>
        /// Deletes item by ID from WebServiceRequestLog
        /// </summary>
        public void Delete(int webServiceRequestLogID)
        {
            string sql = "DELETE FROM [WEB_SERVICE_REQUEST_LOG] WHERE ";
 // The int id is interpolated unquoted, and only rows with that id are deleted.
 sql+= $"[WEB_SERVICE_REQUEST_LOGID] = {webServiceRequestLogID}";
            ExecuteNonQuery(sql);
        }
    }
}
