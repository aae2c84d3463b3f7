/*
 * Maps rows of the WEB_SERVICE_SECURITY table to WebServiceSecurity models and writes them back as
 * SQL text run through the BaseSQLTable helpers GetData, GetCount and ExecuteNonQuery. Reads fetch
 * a DataTable with GetData and turn each DataRow into a model through ToModel. Writes build
 * INSERT, UPDATE or DELETE strings in which string values are quoted and their single quotes
 * doubled. The list and batch methods loop over the single-row methods, so each row or field goes
 * to the database as its own statement.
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
    ///SQL Table accessor for Web_Service_Security
    ///</summary>
    public class WebServiceSecurityDB : BaseSQLTable
    {
        /// <summary>
        /// Used by GetSize and UpdateField; the other statements spell the table name literally, so
        /// a rename has to change both the constant and those strings.
        /// </summary>
        public const string TABLE_NAME = "WEB_SERVICE_SECURITY";

        /// <summary>
        /// Copies one DataRow into a new model, column by column in the order below. If any
        /// conversion throws, the message is printed to the console and the model is still
        /// returned: fields set before the failing column keep their values and the rest stay at
        /// their defaults.
        /// </summary>
        private WebServiceSecurity ToModel(DataRow row)
        {
            WebServiceSecurity webservicesecurity = new WebServiceSecurity();
            try
            {
                // The integer and date columns pass through the base DbValue helper before
                // Convert; the text columns go straight to Convert.ToString.
                webservicesecurity.WebServiceSecurityID = Convert.ToInt32(DbValue(row["WEB_SERVICE_SECURITYID"]));
                webservicesecurity.Username = Convert.ToString(row["USERNAME"]);
                webservicesecurity.Password = Convert.ToString(row["PASSWORD"]);
                webservicesecurity.Active = Convert.ToString(row["ACTIVE"]);
                webservicesecurity.CompanyName = Convert.ToString(row["COMPANY_NAME"]);
                webservicesecurity.LastLoginDate = Convert.ToDateTime(DbValue(row["LASTLOGINDATE"]));
                webservicesecurity.EmailAddress = Convert.ToString(row["EMAIL_ADDRESS"]);
                webservicesecurity.ServiceType = Convert.ToString(row["SERVICE_TYPE"]);
                webservicesecurity.TicketSend = Convert.ToString(row["TICKETSEND"]);
                webservicesecurity.EnrollmentSend = Convert.ToString(row["ENROLLMENTSEND"]);
                webservicesecurity.ServiceBureauReceive = Convert.ToString(row["SERVICEBUREAURECEIVE"]);
                webservicesecurity.ClientIntakeFormsEnd = Convert.ToString(row["CLIENTINTAKEFORMSEND"]);
                webservicesecurity.PRClientIntakeFormSend = Convert.ToString(row["PRCLIENTINTAKEFORMSEND"]);
                webservicesecurity.ClientConversionBackup = Convert.ToString(row["CLIENTCONVERSIONBACKUP"]);
                webservicesecurity.RefundoAck = Convert.ToString(row["REFUNDOACK"]);
                webservicesecurity.RefundoEnrollmentResponseReceive = Convert.ToString(row["REFUNDOENROLLMENTRESPONSERECEIVE"]);
                webservicesecurity.GetFederalReturnSend = Convert.ToString(row["GETFEDERALRETURNSEND"]);
                webservicesecurity.JsonGetauthtoken = Convert.ToString(row["JSON_GETAUTHTOKEN"]);
                webservicesecurity.CreateTwoFactorAuthSend = Convert.ToString(row["CREATETWOFACAUTHSEND"]);
                webservicesecurity.ValidateTwoFactorAuthSend = Convert.ToString(row["VALIDATETWOFACAUTHSEND"]);
                webservicesecurity.TaxReturnReceive = Convert.ToString(row["TAXRETURNRECEIVE"]);
                webservicesecurity.TaxpayerNotificationSend = Convert.ToString(row["TAXPAYERNOTIFICATIONSEND"]);
                webservicesecurity.AddInt = Convert.ToString(row["ADDINT"]);
                webservicesecurity.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                webservicesecurity.UpdateInt = Convert.ToString(row["UPDINT"]);
                webservicesecurity.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                webservicesecurity.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return webservicesecurity;
        }

        /// <summary>
        /// Selects every row of the table in one query and yields a model per row. Because this is
        /// an iterator, the query runs only when enumeration starts, and it runs again for each new
        /// enumeration.
        /// </summary>
        public IEnumerable<WebServiceSecurity> GetPage(int pageSize, int pageNumber)
        {
            string sql = "SELECT * FROM [WEB_SERVICE_SECURITY]";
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

        /// <summary>
        /// Returns the same full-table sequence as GetPage(0, 0).
        /// </summary>
        public IEnumerable<WebServiceSecurity> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.WebServiceSecurity filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// The integer key is interpolated as digits, so 42 gives WHERE [WEB_SERVICE_SECURITYID] =
        /// 42. Returns null when no row matches and the first row's model when several do.
        /// </summary>
        public WebServiceSecurity Get(int webServiceSecurityID)
        {
            string sql = "SELECT * FROM [WEB_SERVICE_SECURITY] WHERE ";

            sql += $"[WEB_SERVICE_SECURITYID] = {webServiceSecurityID}";

            var data = GetData(sql);
            if (data.Rows.Count == 0)
            {
                return null;
            }
            var row = data.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Builds one INSERT that lists the 27 column names and then the 27 values in the same
        /// order; a column added to one list must be added at the same position in the other.
        /// </summary>
        public WebServiceSecurity Add(WebServiceSecurity Webservicesecurity)
        {
            StringBuilder names = new StringBuilder("INSERT INTO [WEB_SERVICE_SECURITY] (");

            names.Append("{WEB_SERVICE_SECURITYID}");
            names.Append("{USERNAME}");
            names.Append("{PASSWORD}");
            names.Append("{ACTIVE}");
            names.Append("{COMPANY_NAME}");
            names.Append("{LASTLOGINDATE}");
            names.Append("{EMAIL_ADDRESS}");
            names.Append("{SERVICE_TYPE}");
            names.Append("{TICKETSEND}");
            names.Append("{ENROLLMENTSEND}");
            names.Append("{SERVICEBUREAURECEIVE}");
            names.Append("{CLIENTINTAKEFORMSEND}");
            names.Append("{PRCLIENTINTAKEFORMSEND}");
            names.Append("{CLIENTCONVERSIONBACKUP}");
            names.Append("{REFUNDOACK}");
            names.Append("{REFUNDOENROLLMENTRESPONSERECEIVE}");
            names.Append("{GETFEDERALRETURNSEND}");
            names.Append("{JSON_GETAUTHTOKEN}");
            names.Append("{CREATETWOFACAUTHSEND}");
            names.Append("{VALIDATETWOFACAUTHSEND}");
            names.Append("{TAXRETURNRECEIVE}");
            names.Append("{TAXPAYERNOTIFICATIONSEND}");
            names.Append("{ADDINT}");
            names.Append("{ADDDTE}");
            names.Append("{UPDINT}");
            names.Append("{UPDDTE}");
            names.Append("{NOTES}");
            // Turns the braced names into a bracketed, comma-separated list: {A}{B}{C} becomes
            // {A], [B], [C} and then [A], [B], [C]. It runs before the values are appended so that
            // braces inside the data are not rewritten.
            names.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            names.Append(") VALUES (");

            // Every value, the numeric ID included, is written as a quoted literal, which leaves
            // any conversion to the column type to the database server.
            names.Append($"'{Webservicesecurity.WebServiceSecurityID.ToString()}', ");
            // Doubling single quotes keeps a value inside its literal, so it's is written as
            // 'it''s'. A null property interpolates as nothing and is written as '' rather than
            // NULL.
            names.Append($"'{Webservicesecurity.Username?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.Password?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.Active?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.CompanyName?.Replace("'", "''")}', ");
            // Dates are written to the second in a year-month-day pattern, and fractional seconds
            // are dropped.
            names.Append($"'{Webservicesecurity.LastLoginDate:yyyy-MM-ddTHH:mm:ss}', ");
            names.Append($"'{Webservicesecurity.EmailAddress?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.ServiceType?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.TicketSend?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.EnrollmentSend?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.ServiceBureauReceive?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.ClientIntakeFormsEnd?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.PRClientIntakeFormSend?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.ClientConversionBackup?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.RefundoAck?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.RefundoEnrollmentResponseReceive?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.GetFederalReturnSend?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.JsonGetauthtoken?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.CreateTwoFactorAuthSend?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.ValidateTwoFactorAuthSend?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.TaxReturnReceive?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.TaxpayerNotificationSend?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.AddInt?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            names.Append($"'{Webservicesecurity.UpdateInt?.Replace("'", "''")}', ");
            names.Append($"'{Webservicesecurity.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            names.Append($"'{Webservicesecurity.Notes?.Replace("'", "''")}', ");
            // Removes the ', ' left after the last value, before the closing parenthesis.
            names.Length -= 2;
            names.Append(")");
            string sql = names.ToString();
            ExecuteNonQuery(sql);
            return null;
        }

        /// <summary>
        /// Inserts the items one statement at a time in list order and returns list.Count, the
        /// number of items passed in. An empty list runs nothing and returns 0, and a null list
        /// throws when foreach starts.
        /// </summary>
        public int Add(List<WebServiceSecurity> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }
            return list.Count;
        }

        /// <summary>
        /// Sets one column of one row. The column name is bracketed with any ] doubled and the
        /// value is quoted with any ' doubled: NOTES and it's for ID 5 give UPDATE
        /// [WEB_SERVICE_SECURITY] SET [NOTES] = 'it''s' WHERE [WEB_SERVICE_SECURITYID] = 5.
        /// </summary>
        public void UpdateField(int webServiceSecurityID, string fieldName, string value)
        {
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[WEB_SERVICE_SECURITYID] = {webServiceSecurityID}";
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Unpacks a ChangeRequest into the column name and text value for the overload above.
        /// </summary>
        public void UpdateField(int webServiceSecurityID, ChangeRequest change)
        {
            UpdateField(webServiceSecurityID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Issues one UpdateField per name in FieldUpdates, in that order, reading each value from
        /// the batch's Item by that name.
        /// </summary>
        public void Update(int webServiceSecurityID, BatchUpdateModel<WebServiceSecurity> update)
        {
            foreach (var item in update.FieldUpdates)
            {
                UpdateField(webServiceSecurityID, item, update.Item.GetValue(item));
            }
        }

        /// <summary>
        /// Deletes every row whose key equals the given ID; no count or result is returned.
        /// </summary>
        public void Delete(int webServiceSecurityID)
        {
            string sql = "DELETE FROM [WEB_SERVICE_SECURITY] WHERE ";
            sql += $"[WEB_SERVICE_SECURITYID] = {webServiceSecurityID}";
            ExecuteNonQuery(sql);
        }
    }

}
