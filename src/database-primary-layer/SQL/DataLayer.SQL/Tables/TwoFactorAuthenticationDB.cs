/*
 * Converts between TWO_FACTOR_AUTHENTICATION rows and TwoFactorAuthentication models. It also
 * issues insert, update and delete statements built as SQL strings and executed by the
 * BaseSQLTable helpers. ToModel is the single mapping step used by GetPage, Search and Get. Add
 * writes all fifteen columns positionally, with text escaped by doubling single quotes and dates
 * formatted to seconds. UpdateField is the base of both overloaded update paths and of Update,
 * which calls it once per named field. Get, UpdateField and Delete locate a row by its integer
 * TWO_FACTOR_AUTHENTICATIONID.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.DataLayer.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// business logic for accessing TWO_FACTOR_AUTHENTICATION table
    /// </summary>
    public class TwoFactorAuthenticationDB : BaseSQLTable
    {

        #region base CRUD

        /// <summary> 
        /// TWO_FACTOR_AUTHENTICATION Table Name
        /// </summary>
        public const string TABLE_NAME = "TWO_FACTOR_AUTHENTICATION";



        /// <summary> Use to translate between table and object, data source
        /// </summary>
        private TwoFactorAuthentication ToModel(DataRow row)
        {
            TwoFactorAuthentication obj = new TwoFactorAuthentication();
            // Each column is copied in sequence, so a conversion failure part-way, for example in
            // SECURITY_TOKEN_EXPIRES, leaves the rest unset while the object is still returned.
            try
            {
                obj.TwoFactorAuthenticationID = Convert.ToInt32(DbValue(row["TWO_FACTOR_AUTHENTICATIONID"]));
                // A DBNull text column becomes "" through Convert.ToString, so USERNAME,
                // SECURITY_TOKEN and similar fields are never null after mapping.
                obj.Username = Convert.ToString(row["USERNAME"]);
                obj.ApplicationName = Convert.ToString(row["APPLICATION_NAME"]);
                obj.SecurityToken = Convert.ToString(row["SECURITY_TOKEN"]);
                obj.SecurityTokenValid = Convert.ToString(row["SECURITY_TOKEN_VALID"]);
                // The expiry and the audit dates pass through DbValue before Convert.ToDateTime,
                // as the ID column does.
                obj.SecurityTokenExpires = Convert.ToDateTime(DbValue(row["SECURITY_TOKEN_EXPIRES"]));
                obj.CommunicationMethod = Convert.ToString(row["COMMUNICATION_METHOD"]);
                obj.EmailAddress = Convert.ToString(row["EMAIL_ADDRESS"]);
                obj.SmsNumber = Convert.ToString(row["SMS_NUMBER"]);
                obj.AddInt = Convert.ToString(row["ADDINT"]);
                obj.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                obj.UpdateInt = Convert.ToString(row["UPDINT"]);
                obj.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                obj.Notes = Convert.ToString(row["NOTES"]);
                obj.Comments = Convert.ToString(row["COMMENTS"]);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

            }


            return obj;
        }

        /// <summary> Get all records from source.
        /// </summary>
        public IEnumerable<TwoFactorAuthentication> GetPage(int pageSize, int pageNumber)
        {
            // This line does not run when GetPage is called. It runs on the first MoveNext of the
            // returned iterator, and again for each new enumeration.
            string sql = "SELECT * FROM [TWO_FACTOR_AUTHENTICATION]";
            DataTable table = GetData(sql);
            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
            yield break;
        }

        /// <summary> count all records from source.
        /// </summary>
        public long GetSize()
        {
            // The count comes from the base helper for TABLE_NAME.
            return GetCount(TABLE_NAME);
        }
        /// <summary> Query a collection of TwoFactorAuthentication
        /// </summary>
        /// <param name="filter">Filter class</param>
        public IEnumerable<TwoFactorAuthentication> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TwoFactorAuthentication filter)
        {



            // Returns the GetPage iterator itself, so the caller's enumeration triggers the query.
            return GetPage(0, 0);

        }

        /// <summary> Get a specific TwoFactorAuthentication.
        /// </summary>
        public TwoFactorAuthentication Get(int twoFactorAuthenticationID)
        {
            string sql = "SELECT * FROM [TWO_FACTOR_AUTHENTICATION] WHERE ";
            // The ID is an int, so it is rendered as digits without quotes.
            sql += $"[TWO_FACTOR_AUTHENTICATIONID] = {twoFactorAuthenticationID}";
            var table = GetData(sql);
            //if rows is zero, return null

            if (table.Rows.Count == 0)
            {
                return null;
            }
            // If the ID matches more than one row, only the first row is mapped; an empty result
            // already returned null above.
            DataRow row = table.Rows[0];
            //return first result
            return ToModel(row);
        }

        /// <summary> Insert a new TwoFactorAuthentication.
        /// </summary>
        public TwoFactorAuthentication Add(TwoFactorAuthentication Twofactorauthentication)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [TWO_FACTOR_AUTHENTICATION] (");
            sb.Append("{TWO_FACTOR_AUTHENTICATIONID}");
            sb.Append("{USERNAME}");
            sb.Append("{APPLICATION_NAME}");
            sb.Append("{SECURITY_TOKEN}");
            sb.Append("{SECURITY_TOKEN_VALID}");
            sb.Append("{SECURITY_TOKEN_EXPIRES}");
            sb.Append("{COMMUNICATION_METHOD}");
            sb.Append("{EMAIL_ADDRESS}");
            sb.Append("{SMS_NUMBER}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            sb.Append("{COMMENTS}");
            // Rewrites the braced names into bracketed identifiers separated by ", ", for example
            // "{USERNAME}{APPLICATION_NAME}" becomes "[USERNAME], [APPLICATION_NAME]".
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            sb.Append(") VALUES (");
            
            // Values are appended in exactly the column order above, each quoted and followed by
            // ", ". Inserting or moving a column means changing both lists together.
            sb.Append($"'{Twofactorauthentication.TwoFactorAuthenticationID.ToString()}', ");
            sb.Append($"'{Twofactorauthentication.Username?.Replace("'", "''")}', ");
            sb.Append($"'{Twofactorauthentication.ApplicationName?.Replace("'", "''")}', ");
            // The token text has its single quotes doubled; a null token is written as '' because
            // the null-conditional result interpolates as nothing.
            sb.Append($"'{Twofactorauthentication.SecurityToken?.Replace("'", "''")}', ");
            sb.Append($"'{Twofactorauthentication.SecurityTokenValid?.Replace("'", "''")}', ");
            // The expiry is written to the second in yyyy-MM-ddTHH:mm:ss form, so sub-second
            // precision is lost.
            sb.Append($"'{Twofactorauthentication.SecurityTokenExpires:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Twofactorauthentication.CommunicationMethod?.Replace("'", "''")}', ");
            sb.Append($"'{Twofactorauthentication.EmailAddress?.Replace("'", "''")}', ");
            sb.Append($"'{Twofactorauthentication.SmsNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Twofactorauthentication.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Twofactorauthentication.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Twofactorauthentication.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Twofactorauthentication.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Twofactorauthentication.Notes?.Replace("'", "''")}', ");
            sb.Append($"'{Twofactorauthentication.Comments?.Replace("'", "''")}', ");
            // Drops the final ", " so the statement ends with the last value and then ")".
            sb.Length -= 2;
            sb.Append(")");
            string query = sb.ToString();
            ExecuteNonQuery(query);

            return null;
        }

        /// <summary> Insert multiple new TwoFactorAuthentication.
        /// </summary>
        public int Add(List<TwoFactorAuthentication> list)
        {
            // Calls the single-row Add for each item, one INSERT apiece; an exception on one item
            // stops the remaining inserts.
            foreach(TwoFactorAuthentication obj in list)
            {
                Add(obj);
            }
            // Returns the number of items in the list.
            return list.Count;

        }

        /// <summary> Update a field by name.
        /// </summary>
        public void UpdateField(int twoFactorAuthenticationID, string fieldName, string value)
        {
            // The value always becomes a quoted string literal, so numeric or date columns receive
            // text. For example, setting SMS_NUMBER to 555 gives SET [SMS_NUMBER] = '555'.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[TWO_FACTOR_AUTHENTICATIONID] = {twoFactorAuthenticationID}";
            ExecuteNonQuery(sql);
        }

        /// <summary> Update a specific field using a reference to the object
        /// </summary>
        public void UpdateField(int twoFactorAuthenticationID, ChangeRequest change)
        {
            // Forwards the change's FieldName and Data to the string-based overload.
            UpdateField(twoFactorAuthenticationID, change.FieldName, change.Data);
        }

        /// <summary> Update multiple fields using a reference to the object
        /// </summary>
        public void Update(int twoFactorAuthenticationID, BatchUpdateModel<TwoFactorAuthentication> update)
        {
            // Loops over the requested field names and sends one UPDATE each, with the value read
            // from update.Item under the same name.
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(twoFactorAuthenticationID, fieldName, update.Item.GetValue(fieldName));
            }

        }

        /// <summary> Delete a specific TwoFactorAuthentication.
        /// </summary><param name="twoFactorAuthenticationID">Identifier key</param>
        public void Delete(int twoFactorAuthenticationID)
        {
            // Deletes the rows whose TWO_FACTOR_AUTHENTICATIONID equals the given integer.
            string sql = "DELETE FROM [TWO_FACTOR_AUTHENTICATION] WHERE ";
            sql += $"[TWO_FACTOR_AUTHENTICATIONID] = {twoFactorAuthenticationID}";
            ExecuteNonQuery(sql);
        }
        #endregion

    }

}
