/*
 * Reads and writes rows of the WEB_SERVICETYPE table as WebServiceType models, building each SQL
 * statement as text and running it through the BaseSQLTable helpers GetData, GetCount and
 * ExecuteNonQuery. ToModel turns each fetched DataRow into a model. Add, UpdateField and Delete
 * build INSERT, UPDATE and DELETE text with quoted values. The list and batch methods loop over
 * the single-row ones, running one statement each.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    ///<summary>
    ///SQL Table accessor for Web_ServiceType
    ///</summary>
    public class WebServiceTypeDB : BaseSQLTable
    {
        /// <summary>
        /// Read only by GetSize and UpdateField; the other queries repeat the table name literally.
        /// </summary>
        public const string TABLE_NAME = "WEB_SERVICETYPE";

        /// <summary>
        /// On a failed conversion the message is printed and a partly filled model is returned:
        /// fields after the failing column keep their defaults.
        /// </summary>
        private WebServiceType ToModel(DataRow row)
        {
            WebServiceType webservicetype = new WebServiceType();
            try
            {
                webservicetype.WebServiceTypeID = Convert.ToInt32(DbValue(row["WEB_SERVICETYPEID"]));
                webservicetype.ServiceType = Convert.ToString(row["SERVICETYPE"]);
                webservicetype.URL = Convert.ToString(row["URL"]);
                webservicetype.Token = Convert.ToString(row["TOKEN"]);
                webservicetype.TokenExpireMinutes = Convert.ToInt32(DbValue(row["TOKEN_EXPIRE_MINUTES"]));
                webservicetype.LastTokenDate = Convert.ToDateTime(DbValue(row["LAST_TOKEN_DATE"]));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return webservicetype;
        }

        /// <summary>
        /// Fetches the whole table in one query. As an iterator, it runs when enumeration begins
        /// and again on each new enumeration.
        /// </summary>
        public IEnumerable<WebServiceType> GetPage(int pageSize, int pageNumber)
        {
            string sql = "SELECT * FROM [WEB_SERVICETYPE]";
            var data = GetData(sql);
            foreach (DataRow row in data.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<WebServiceType> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.WebServiceType filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns null when no row matches and the first row otherwise.
        /// </summary>
        public WebServiceType Get(int webServiceTypeID)
        {
            string sql = "SELECT * FROM [WEB_SERVICETYPE] WHERE ";

            sql += $"[WEB_SERVICETYPEID] = {webServiceTypeID}";

            var data = GetData(sql);
            if (data.Rows.Count == 0)
            {
                return null;
            }
            var row = data.Rows[0];
            return ToModel(row);
        }

        public WebServiceType Add(WebServiceType Webservicetype)
        {
            StringBuilder names = new StringBuilder("INSERT INTO [WEB_SERVICETYPE] (");

            names.Append("{WEB_SERVICETYPEID}");
            names.Append("{SERVICETYPE}");
            names.Append("{URL}");
            names.Append("{TOKEN}");
            names.Append("{TOKEN_EXPIRE_MINUTES}");
            names.Append("{LAST_TOKEN_DATE}");
            // {WEB_SERVICETYPEID}{SERVICETYPE}... becomes [WEB_SERVICETYPEID], [SERVICETYPE], ....
            // This is done before the values are added, so braces in the data stay untouched.
            names.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            names.Append(") VALUES (");

            names.Append($"'{Webservicetype.WebServiceTypeID.ToString()}', ");
            names.Append($"'{Webservicetype.ServiceType?.Replace("'", "''")}', ");
            names.Append($"'{Webservicetype.URL?.Replace("'", "''")}', ");
            names.Append($"'{Webservicetype.Token?.Replace("'", "''")}', ");
            // Numbers are also written as quoted text, so 30 becomes '30'; string values have each
            // ' doubled.
            names.Append($"'{Webservicetype.TokenExpireMinutes.ToString()}', ");

            names.Append($"'{Webservicetype.LastTokenDate:yyyy-MM-ddTHH:mm:ss}', ");
            // Drops the trailing ', ' after the last date value.
            names.Length -= 2;
            names.Append(")");
            string sql = names.ToString();
            ExecuteNonQuery(sql);
            return null;
        }

        /// <summary>
        /// Inserts each item with its own statement in list order and returns the count of items
        /// given.
        /// </summary>
        public int Add(List<WebServiceType> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }
            return list.Count;
        }

        public void UpdateField(int webServiceTypeID, string fieldName, string value)
        {
            // The column name is bracketed with ] doubled and the value quoted with ' doubled:
            // TOKEN = abc for ID 3 yields UPDATE [WEB_SERVICETYPE] SET [TOKEN] = 'abc' WHERE
            // [WEB_SERVICETYPEID] = 3.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[WEB_SERVICETYPEID] = {webServiceTypeID}";
            ExecuteNonQuery(sql);
        }

        public void UpdateField(int webServiceTypeID, ChangeRequest change)
        {
            UpdateField(webServiceTypeID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Runs one UPDATE per listed field name, in FieldUpdates order, with each value read from
        /// the batch item by name.
        /// </summary>
        public void Update(int webServiceTypeID, BatchUpdateModel<WebServiceType> update)
        {
            foreach (var item in update.FieldUpdates)
            {
                UpdateField(webServiceTypeID, item, update.Item.GetValue(item));
            }
        }

        /// <summary>
        /// Removes the rows with this ID and reports nothing back.
        /// </summary>
        public void Delete(int webServiceTypeID)
        {
            string sql = "DELETE FROM [WEB_SERVICETYPE] WHERE ";
            sql += $"[WEB_SERVICETYPEID] = {webServiceTypeID}";
            ExecuteNonQuery(sql);
        }
    }

}
