/*
 * Reads and writes rows of WEB_SERVICE_METHODTYPE, keyed by the pair WEB_SERVICE_METHODTYPEID and
 * WEB_SERVICETYPEID. Reads go through GetData and ToModel, and writes go through ExecuteNonQuery
 * as SQL text in which strings are single-quoted with their quotes doubled. Get, UpdateField,
 * Update and Delete all put both key parts in the WHERE clause, so a row is only touched when both
 * match. Add takes both key values from the model itself.
 */
using System.Data.SqlClient;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Table: WEB_SERVICE_METHODTYPE
    /// </summary>
    public class WebServiceMethodTypeDB : BaseSQLTable
    {
        /// <summary>
        /// Maps nine columns. The two ids go through DbValue and Convert.ToInt32, and the rest,
        /// ACTIVE included, are read as strings. If a conversion throws, the message is printed and
        /// that field and the later ones keep their defaults.
        /// </summary>
        private CommonLayer.Data.Model.SQL.Tables.WebServiceMethodType ToModel(System.Data.DataRow row)
        {
            CommonLayer.Data.Model.SQL.Tables.WebServiceMethodType result = new CommonLayer.Data.Model.SQL.Tables.WebServiceMethodType();
            try
            {
                result.WebServiceMethodTypeID = System.Convert.ToInt32(DbValue(row["WEB_SERVICE_METHODTYPEID"]));
                result.WebServiceTypeID = System.Convert.ToInt32(DbValue(row["WEB_SERVICETYPEID"]));
                result.ServiceType = System.Convert.ToString(row["SERVICETYPE"]);
                result.MethodName = System.Convert.ToString(row["METHODNAME"]);
                result.MethodDescription = System.Convert.ToString(row["METHODDESCRIPTION"]);
                result.XMLRequest = System.Convert.ToString(row["XMLREQUEST"]);
                result.XMLResponse = System.Convert.ToString(row["XMLRESPONSE"]);
                result.XMLSchema = System.Convert.ToString(row["XMLSCHEMA"]);
                result.Active = System.Convert.ToString(row["ACTIVE"]);
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
            return result;

        }

        public const string TABLE_NAME = "WEB_SERVICE_METHODTYPE";

        public System.Collections.Generic.IEnumerable<CommonLayer.Data.Model.SQL.Tables.WebServiceMethodType> GetPage(int pageSize, int pageNumber)
        {
            // The iterator defers the query to the first enumeration and reruns it on each later
            // enumeration.
            string sql = "SELECT * FROM [WEB_SERVICE_METHODTYPE]";
            System.Data.DataTable dt = GetData(sql);
            foreach (System.Data.DataRow curRow in dt.Rows)
            {
                yield return ToModel(curRow);
            }
            yield break;
        }

        public long GetSize()
        {
            return GetCount(WebServiceMethodTypeDB.TABLE_NAME);
        }

        public System.Collections.Generic.IEnumerable<CommonLayer.Data.Model.SQL.Tables.WebServiceMethodType> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.WebServiceMethodType filter)
        {
            return GetPage(0, 0);
        }
        /// <summary>
        /// Gets a item by primary unique identifier
        /// </summary>
        /// <returns>item</returns>
        public CommonLayer.Data.Model.SQL.Tables.WebServiceMethodType Get(int webServiceMethodTypeID, int webServiceTypeID)
        {
            string sql = "SELECT * FROM [WEB_SERVICE_METHODTYPE] WHERE ";
 // Both ids are ints, so they are interpolated without quotes. With no match the method returns
 // null, and with several matches it converts only the first.
 sql+= $"[WEB_SERVICE_METHODTYPEID] = {webServiceMethodTypeID} AND [WEB_SERVICETYPEID] = {webServiceTypeID}";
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
        /// <param name="Webservicemethodtype">item to add</param>
        /// <returns>Always null</returns>
        public CommonLayer.Data.Model.SQL.Tables.WebServiceMethodType Add(CommonLayer.Data.Model.SQL.Tables.WebServiceMethodType Webservicemethodtype)
        {
            // The column names are appended in braces in the same order as the values below,
            // because the INSERT pairs them by position.
            System.Text.StringBuilder str = new System.Text.StringBuilder("INSERT INTO [WEB_SERVICE_METHODTYPE] (");
 str.Append("{WEB_SERVICE_METHODTYPEID}");
 str.Append("{WEB_SERVICETYPEID}");
 str.Append("{SERVICETYPE}");
 str.Append("{METHODNAME}");
 str.Append("{METHODDESCRIPTION}");
 str.Append("{XMLREQUEST}");
 str.Append("{XMLRESPONSE}");
 str.Append("{XMLSCHEMA}");
 str.Append("{ACTIVE}") ;
 // Converts {WEB_SERVICE_METHODTYPEID}{WEB_SERVICETYPEID}...{ACTIVE} into
 // [WEB_SERVICE_METHODTYPEID], [WEB_SERVICETYPEID], ..., [ACTIVE]. The "}{" pass must come first,
 // or the boundaries would be lost. It also runs before values are added, so braces in XMLSCHEMA
 // text stay intact.
 str.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
 str.Append(") VALUES (");
 // Both ids are written as quoted literals. The string fields below double each single quote, so a
 // null string becomes ''.
 str.Append($"'{Webservicemethodtype.WebServiceMethodTypeID.ToString()}', ");
 str.Append($"'{Webservicemethodtype.WebServiceTypeID.ToString()}', ");
 str.Append($"'{Webservicemethodtype.ServiceType?.Replace("'", "''")}', ");
 str.Append($"'{Webservicemethodtype.MethodName?.Replace("'", "''")}', ");
 str.Append($"'{Webservicemethodtype.MethodDescription?.Replace("'", "''")}', ");
 str.Append($"'{Webservicemethodtype.XMLRequest?.Replace("'", "''")}', ");
 str.Append($"'{Webservicemethodtype.XMLResponse?.Replace("'", "''")}', ");
 str.Append($"'{Webservicemethodtype.XMLSchema?.Replace("'", "''")}', ");
 str.Append($"'{Webservicemethodtype.Active?.Replace("'", "''")}', ");
 // Strips the final ", " so the value list ends cleanly before the parenthesis.
 str.Length -= 2;
 str.Append(")");
            string sql = str.ToString();
            ExecuteNonQuery(sql);
            return null;
        }
        /// <summary>
        /// Adds a record to the database
        /// </summary>
        /// <param name="list">List of WebServiceMethodType's to add</param>
        /// <returns>Number of items in the list</returns>
        public int Add(System.Collections.Generic.List<CommonLayer.Data.Model.SQL.Tables.WebServiceMethodType> list)
        {
            // Inserts items one at a time in list order. An exception ends the loop, and rows
            // inserted before it remain. The list's length is returned.
            foreach (CommonLayer.Data.Model.SQL.Tables.WebServiceMethodType curItem in list)
            {
                Add(curItem);
            }
            return list.Count;
        }
        /// <summary>
        /// Updates a single field from change request in WebServiceMethodType
        /// </summary>
        public void UpdateField(int webServiceMethodTypeID, int webServiceTypeID, string fieldName, string value)
        {
            // In the column name each ] is doubled inside the brackets, so A]B becomes [A]]B]. The
            // value is quoted with single quotes doubled, and null becomes ''. Both key parts must
            // match for the row to change.
            string sql = $"UPDATE [{WebServiceMethodTypeDB.TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
 sql+= $"[WEB_SERVICE_METHODTYPEID] = {webServiceMethodTypeID} AND [WEB_SERVICETYPEID] = {webServiceTypeID}";
            ExecuteNonQuery(sql);
        }
        
        /// <summary>
        /// Updates a single field from change request in WebServiceMethodType
        /// </summary>
        public void UpdateField(int webServiceMethodTypeID, int webServiceTypeID, jalneLin.Filing.CommonLayer.Core.Utility.ChangeRequest change)
        {
            UpdateField(webServiceMethodTypeID, webServiceTypeID, change.FieldName, change.Data);
        }
        
        /// <summary>
        /// Updates each of the listed fields in WebServiceMethodType, one update per field
        /// </summary>
        public void Update(int webServiceMethodTypeID, int webServiceTypeID, jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel<CommonLayer.Data.Model.SQL.Tables.WebServiceMethodType> update)
        {
            // Runs one UPDATE per listed field. If one throws, the fields before it are already
            // written.
            foreach (string curField in update.FieldUpdates)
            {
                UpdateField(webServiceMethodTypeID, webServiceTypeID, curField, update.Item.GetValue(curField));
            }
        }
        
        /// <summary>
        /// Deletes item by ID from WebServiceMethodType
        /// </summary>
        public void Delete(int webServiceMethodTypeID, int webServiceTypeID)
        {
            string sql = "DELETE FROM [WEB_SERVICE_METHODTYPE] WHERE ";
 // Deletes only where both the method type id and the service type id match.
 sql+= $"[WEB_SERVICE_METHODTYPEID] = {webServiceMethodTypeID} AND [WEB_SERVICETYPEID] = {webServiceTypeID}";
            ExecuteNonQuery(sql);
        }
    }
}
