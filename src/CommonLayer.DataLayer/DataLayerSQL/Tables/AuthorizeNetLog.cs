/*
 * Reads and writes rows of the AUTHORIZE_NET_LOG table as AuthorizeNetLog models, turning each
 * operation into literal SQL text for the inherited GetData, GetCount and ExecuteNonQuery. A row
 * is identified by three columns: the integer AUTHORIZE_NET_LOGID and OFFICEID, and the string
 * API_LOGIN_ID. The string key is quoted with single quotes doubled in Get, UpdateField and Delete
 * alike. ToModel reads 33 columns, and Add writes the same 33 in the same order. Float values are
 * formatted with the invariant culture, and dates use a fixed pattern, so the SQL text does not
 * depend on the thread culture for those fields.
 */
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using AuthorizeNetLogFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.AuthorizeNetLog;
using jalneLin.Filing.CommonLayer.Core.Utility;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// class to handle the AUTHORIZE_NET_LOG table.
    /// </summary>
    public class AuthorizeNetLogDB : BaseSQLTable
    {
        /// <summary>
        /// Bare table name passed to GetCount; the query strings spell out the bracketed form
        /// themselves.
        /// </summary>
        public const string TABLE_NAME = "AUTHORIZE_NET_LOG";

        private AuthorizeNetLog ToModel(System.Data.DataRow row)
        {
            AuthorizeNetLog model = new AuthorizeNetLog();
            // Strings are read with Convert.ToString, so DBNull yields an empty string. Numeric
            // and date columns first pass through DbValue. A throw on any column ends the copy,
            // prints the message and returns the model with later properties at their defaults.
            try {
                model.AuthorizeNetLogID = Convert.ToInt32(DbValue(row["AUTHORIZE_NET_LOGID"]));
                model.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                model.ApiLoginID = Convert.ToString(row["API_LOGIN_ID"]);
                model.ApiTransactionKey = Convert.ToString(row["API_TRANSACTION_KEY"]);
                model.BillingInformationFirstName = Convert.ToString(row["BILLING_INFORMATION_FIRST_NAME"]);
                model.BillingInformationLastName = Convert.ToString(row["BILLING_INFORMATION_LAST_NAME"]);
                model.BillingInformationAddress = Convert.ToString(row["BILLING_INFORMATION_ADDRESS"]);
                model.BillingInformationZip = Convert.ToString(row["BILLING_INFORMATION_ZIP"]);
                model.BillingInformationCity = Convert.ToString(row["BILLING_INFORMATION_CITY"]);
                model.BillingInformationState = Convert.ToString(row["BILLING_INFORMATION_STATE"]);
                model.BillingInformationCardNumber = Convert.ToString(row["BILLING_INFORMATION_CARD_NUMBER"]);
                model.BillingInformationCardSecurityCode = Convert.ToString(row["BILLING_INFORMATION_CARD_SECURITY_CODE"]);
                model.BillingInformationCardExpirationMonth = Convert.ToString(row["BILLING_INFORMATION_CARD_EXPIRATION_MONTH"]);
                model.BillingInformationCardExpirationYear = Convert.ToString(row["BILLING_INFORMATION_CARD_EXPIRATION_YEAR"]);
                model.ProductName = Convert.ToString(row["PRODUCT_NAME"]);
                model.ProductQuantity = Convert.ToInt32(DbValue(row["PRODUCT_QUANTITY"]));
                // Convert.ToSingle stores the three price columns as float, so they keep only
                // single precision in the model.
                model.ProductPrice = Convert.ToSingle(DbValue(row["PRODUCT_PRICE"]));
                model.ProductAddon = Convert.ToSingle(DbValue(row["PRODUCT_ADDON"]));
                model.ProductTotal = Convert.ToSingle(DbValue(row["PRODUCT_TOTAL"]));
                model.AuthorizeNetRequest = Convert.ToString(row["AUTHORIZE_NET_REQUEST"]);
                model.AuthorizeNetResponse = Convert.ToString(row["AUTHORIZE_NET_RESPONSE"]);
                model.AuthorizeNetTransactionId = Convert.ToString(row["AUTHORIZE_NET_TRANSACTION_ID"]);
                model.AuthorizeNetResponseCode = Convert.ToString(row["AUTHORIZE_NET_RESPONSE_CODE"]);
                model.AuthorizeNetMessageCode = Convert.ToString(row["AUTHORIZE_NET_MESSAGE_CODE"]);
                model.AuthorizeNetDescription = Convert.ToString(row["AUTHORIZE_NET_DESCRIPTION"]);
                model.AuthorizeNetAuthCode = Convert.ToString(row["AUTHORIZE_NET_AUTH_CODE"]);
                model.AuthorizeNetErrorCode = Convert.ToString(row["AUTHORIZE_NET_ERROR_CODE"]);
                model.AuthorizeNetErrorMessage = Convert.ToString(row["AUTHORIZE_NET_ERROR_MESSAGE"]);
                model.AddInt = Convert.ToString(row["ADDINT"]);
                // Convert.ToDateTime is applied to what DbValue returns for the add and update
                // date columns.
                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = Convert.ToString(row["UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        public IEnumerable<AuthorizeNetLog> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [AUTHORIZE_NET_LOG]";
            // Deferred by the iterator: the single query for every row runs only when enumeration
            // begins.
            var table = GetData(query);

            foreach (System.Data.DataRow row in table.Rows)
                yield return ToModel(row);
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<AuthorizeNetLog> Search(AuthorizeNetLogFilter filter)
        {
            // Hands 0 and 0 to GetPage, so the caller gets the same full-table sequence.
            return GetPage(0, 0);
        }

        public AuthorizeNetLog? Get(int authorizeNetLogID, int officeID, string apiLoginID)
        {
            string query = "SELECT * FROM [AUTHORIZE_NET_LOG] WHERE ";
            // The string key is quoted with doubled quotes, e.g. an apiLoginID of ab'c becomes
            // 'ab''c'. A null apiLoginID interpolates as '' and so matches only empty strings.
            query += $"[AUTHORIZE_NET_LOGID] = {authorizeNetLogID} AND [OFFICEID] = {officeID} AND [API_LOGIN_ID] = '{apiLoginID?.Replace("'", "''")}'";
            var table = GetData(query);
            // No row gives null. If more than one row matches, only the first row is mapped.
            if (table.Rows.Count == 0)
                return null;

            var row = table.Rows[0];
            return ToModel(row);
        }

        public AuthorizeNetLog? Add(AuthorizeNetLog Authorizenetlog)
        {
            //Build the insert statement ... 
            var sb = new StringBuilder("INSERT INTO [AUTHORIZE_NET_LOG] (");
            // There are 33 column names here, and they must line up one to one with the 33 value
            // lines below. Adding a column means adding it in both places and in ToModel.
            sb.Append("{AUTHORIZE_NET_LOGID}");
            sb.Append("{OFFICEID}");
            sb.Append("{API_LOGIN_ID}");
            sb.Append("{API_TRANSACTION_KEY}");
            sb.Append("{BILLING_INFORMATION_FIRST_NAME}");
            sb.Append("{BILLING_INFORMATION_LAST_NAME}");
            sb.Append("{BILLING_INFORMATION_ADDRESS}");
            sb.Append("{BILLING_INFORMATION_ZIP}");
            sb.Append("{BILLING_INFORMATION_CITY}");
            sb.Append("{BILLING_INFORMATION_STATE}");
            sb.Append("{BILLING_INFORMATION_CARD_NUMBER}");
            sb.Append("{BILLING_INFORMATION_CARD_SECURITY_CODE}");
            sb.Append("{BILLING_INFORMATION_CARD_EXPIRATION_MONTH}");
            sb.Append("{BILLING_INFORMATION_CARD_EXPIRATION_YEAR}");
            sb.Append("{PRODUCT_NAME}");
            sb.Append("{PRODUCT_QUANTITY}");
            sb.Append("{PRODUCT_PRICE}");
            sb.Append("{PRODUCT_ADDON}");
            sb.Append("{PRODUCT_TOTAL}");
            sb.Append("{AUTHORIZE_NET_REQUEST}");
            sb.Append("{AUTHORIZE_NET_RESPONSE}");
            sb.Append("{AUTHORIZE_NET_TRANSACTION_ID}");
            sb.Append("{AUTHORIZE_NET_RESPONSE_CODE}");
            sb.Append("{AUTHORIZE_NET_MESSAGE_CODE}");
            sb.Append("{AUTHORIZE_NET_DESCRIPTION}");
            sb.Append("{AUTHORIZE_NET_AUTH_CODE}");
            sb.Append("{AUTHORIZE_NET_ERROR_CODE}");
            sb.Append("{AUTHORIZE_NET_ERROR_MESSAGE}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // '}{' is replaced first so each join between names becomes '], ['. Then the outer
            // braces become brackets, e.g. {NOTES} at the end becomes [NOTES].
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
			// Every value is quoted, including integers, e.g. an OfficeID of 7 appends '7',
			// followed by a separator.
			sb.Append($"'{Authorizenetlog.AuthorizeNetLogID.ToString()}', ");
			sb.Append($"'{Authorizenetlog.OfficeID.ToString()}', ");
			sb.Append($"'{Authorizenetlog.ApiLoginID?.Replace("'", "''")}', ");
			sb.Append($"'{Authorizenetlog.ApiTransactionKey?.Replace("'", "''")}', ");
			sb.Append($"'{Authorizenetlog.BillingInformationFirstName?.Replace("'", "''")}', ");
			sb.Append($"'{Authorizenetlog.BillingInformationLastName?.Replace("'", "''")}', ");
			sb.Append($"'{Authorizenetlog.BillingInformationAddress?.Replace("'", "''")}', ");
			sb.Append($"'{Authorizenetlog.BillingInformationZip?.Replace("'", "''")}', ");
			sb.Append($"'{Authorizenetlog.BillingInformationCity?.Replace("'", "''")}', ");
			sb.Append($"'{Authorizenetlog.BillingInformationState?.Replace("'", "''")}', ");
			sb.Append($"'{Authorizenetlog.BillingInformationCardNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Authorizenetlog.BillingInformationCardSecurityCode?.Replace("'", "''")}', ");
			sb.Append($"'{Authorizenetlog.BillingInformationCardExpirationMonth?.Replace("'", "''")}', ");
			sb.Append($"'{Authorizenetlog.BillingInformationCardExpirationYear?.Replace("'", "''")}', ");
			sb.Append($"'{Authorizenetlog.ProductName?.Replace("'", "''")}', ");
			sb.Append($"'{Authorizenetlog.ProductQuantity.ToString()}', ");
            // With the invariant culture, 12.5 is written as '12.5' even under a culture whose
            // decimal separator is a comma.
            sb.Append($"'{Authorizenetlog.ProductPrice.ToString(CultureInfo.InvariantCulture)}', ");
            sb.Append($"'{Authorizenetlog.ProductAddon.ToString(CultureInfo.InvariantCulture)}', ");
            sb.Append($"'{Authorizenetlog.ProductTotal.ToString(CultureInfo.InvariantCulture)}', ");
            sb.Append($"'{Authorizenetlog.AuthorizeNetRequest?.Replace("'", "''")}', ");
            sb.Append($"'{Authorizenetlog.AuthorizeNetResponse?.Replace("'", "''")}', ");
            sb.Append($"'{Authorizenetlog.AuthorizeNetTransactionId?.Replace("'", "''")}', ");
            sb.Append($"'{Authorizenetlog.AuthorizeNetResponseCode?.Replace("'", "''")}', ");
            sb.Append($"'{Authorizenetlog.AuthorizeNetMessageCode?.Replace("'", "''")}', ");
            sb.Append($"'{Authorizenetlog.AuthorizeNetDescription?.Replace("'", "''")}', ");
            sb.Append($"'{Authorizenetlog.AuthorizeNetAuthCode?.Replace("'", "''")}', ");
            sb.Append($"'{Authorizenetlog.AuthorizeNetErrorCode?.Replace("'", "''")}', ");
            sb.Append($"'{Authorizenetlog.AuthorizeNetErrorMessage?.Replace("'", "''")}', ");
            sb.Append($"'{Authorizenetlog.AddInt?.Replace("'", "''")}', ");
            // Dates use the yyyy-MM-ddTHH:mm:ss pattern, so fractions of a second are not written.
            sb.Append($"'{Authorizenetlog.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Authorizenetlog.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Authorizenetlog.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Authorizenetlog.Notes?.Replace("'", "''")}', ");
            // Removes the ', ' left after NOTES so the VALUES list ends with ')'.
            sb.Length -= 2;
            sb.Append(")");
			var query = sb.ToString();
            ExecuteNonQuery(query);

            // Returns null after the insert; the inserted row is not read back.
            return null;
        }

        public int Add(List<AuthorizeNetLog> list)
        {
            // Inserts one statement per item, in list order; the return value is the list length.
            foreach (var item in list)
            {
                Add(item);
            }

            return list.Count;
        }

        public void UpdateField(int authorizeNetLogID, int officeID, string apiLoginID,string fieldName, string value)
        {
            // Doubling ']' keeps fieldName inside one bracketed identifier, and doubling quotes
            // keeps the value inside one literal; a null value is written as ''.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += $"[AUTHORIZE_NET_LOGID] = {authorizeNetLogID} AND [OFFICEID] = {officeID} AND [API_LOGIN_ID] = '{apiLoginID?.Replace("'", "''")}'";
            ExecuteNonQuery(query);
        }
        public void UpdateField(int authorizeNetLogID, int officeID, string apiLoginID,ChangeRequest change)
        {
            UpdateField(authorizeNetLogID, officeID, apiLoginID,change.FieldName, change.Data);
        }

        public void Update(int authorizeNetLogID, int officeID, string apiLoginID,BatchUpdateModel<AuthorizeNetLog> update)
        {
            // One UPDATE runs per name in FieldUpdates, each keyed by the same three values and
            // reading its value from update.Item through GetValue.
            foreach (var name in update.FieldUpdates)
            {
                UpdateField(authorizeNetLogID, officeID, apiLoginID,name, update.Item.GetValue(name));
            }
        }

        public void Delete(int authorizeNetLogID, int officeID, string apiLoginID)
        {
            string query = "DELETE FROM [AUTHORIZE_NET_LOG] WHERE ";
            // Uses the same three-part key as Get, with the string key quoted and escaped the same
            // way.
            query += $"[AUTHORIZE_NET_LOGID] = {authorizeNetLogID} AND [OFFICEID] = {officeID} AND [API_LOGIN_ID] = '{apiLoginID?.Replace("'", "''")}'";

            ExecuteNonQuery(query);
        }
    }
}
