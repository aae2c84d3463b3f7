/*
 * Reads and writes rows of the TWO_FACTOR_AUTHENTICATION_APPLICATIONS table as
 * TwoFactorAuthenticationApplications models, using SQL strings run through the BaseSQLTable
 * helpers. Every read goes through ToModel: GetPage and Search stream the whole table, and Get
 * maps the first row that matches an ID. Add builds an INSERT whose column list and value list
 * must stay in the same order. UpdateField, Update and Delete target a single ID. Update and the
 * list form of Add break their work into one statement per field or item.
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
    /// business logic for accessing TWO_FACTOR_AUTHENTICATION_APPLICATIONS table
    /// </summary>
    public class TwoFactorAuthenticationApplicationsDB : BaseSQLTable
    {

        #region base CRUD

        /// <summary> 
        /// TWO_FACTOR_AUTHENTICATION_APPLICATIONS Table Name
        /// </summary>
        public const string TABLE_NAME = "TWO_FACTOR_AUTHENTICATION_APPLICATIONS";



        /// <summary> Use to translate between table and object, data source
        /// </summary>
        private TwoFactorAuthenticationApplications ToModel(DataRow row)
        {
            TwoFactorAuthenticationApplications obj = new TwoFactorAuthenticationApplications();
            // Assignments run in order, so a failing conversion, for example a non-numeric
            // TWO_FACTOR_INTERVAL, leaves that property and every later one at its default while
            // the object is still returned.
            try
            {
                // The integer columns (the ID, TWO_FACTOR_INTERVAL and ACCOUNT_LOCKOUT_ATTEMPTS)
                // and the date columns go through DbValue before Convert.
                obj.TwoFactorAuthenticationApplicationsID = Convert.ToInt32(DbValue(row["TWO_FACTOR_AUTHENTICATION_APPLICATIONSID"]));
                // Convert.ToString gives an empty string for a DBNull column, so NULL text fields
                // such as APPLICATION_NAME or ACTIVE come back as "".
                obj.ApplicationName = Convert.ToString(row["APPLICATION_NAME"]);
                obj.TwoFactorInterval = Convert.ToInt32(DbValue(row["TWO_FACTOR_INTERVAL"]));
                obj.AccountLockoutAttempts = Convert.ToInt32(DbValue(row["ACCOUNT_LOCKOUT_ATTEMPTS"]));
                obj.Active = Convert.ToString(row["ACTIVE"]);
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
        public IEnumerable<TwoFactorAuthenticationApplications> GetPage(int pageSize, int pageNumber)
        {
            // The SELECT runs lazily when enumeration starts, because the method is an iterator,
            // and it runs again each time the sequence is enumerated afresh.
            string sql = "SELECT * FROM [TWO_FACTOR_AUTHENTICATION_APPLICATIONS]";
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
            // Delegates the row count to the base class, passing TABLE_NAME.
            return GetCount(TABLE_NAME);
        }
        /// <summary> Query a collection of TwoFactorAuthenticationApplications
        /// </summary>
        /// <param name="filter">Filter class</param>
        public IEnumerable<TwoFactorAuthenticationApplications> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TwoFactorAuthenticationApplications filter)
        {



            // Hands back the GetPage sequence unchanged, so it shares its lazy, full-table
            // behaviour.
            return GetPage(0, 0);

        }

        /// <summary> Get a specific TwoFactorAuthenticationApplications.
        /// </summary>
        public TwoFactorAuthenticationApplications Get(int twoFactorAuthenticationApplicationsID)
        {
            string sql = "SELECT * FROM [TWO_FACTOR_AUTHENTICATION_APPLICATIONS] WHERE ";
            // The int ID is written as bare digits in the WHERE clause.
            sql += $"[TWO_FACTOR_AUTHENTICATION_APPLICATIONSID] = {twoFactorAuthenticationApplicationsID}";
            var table = GetData(sql);
            //if rows is zero, return null

            if (table.Rows.Count == 0)
            {
                return null;
            }
            // Only the first row is mapped; no row yields null, as checked above.
            DataRow row = table.Rows[0];
            //return first result
            return ToModel(row);
        }

        /// <summary> Insert a new TwoFactorAuthenticationApplications.
        /// </summary>
        public TwoFactorAuthenticationApplications Add(TwoFactorAuthenticationApplications Twofactorauthenticationapplications)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [TWO_FACTOR_AUTHENTICATION_APPLICATIONS] (");
            sb.Append("{TWO_FACTOR_AUTHENTICATION_APPLICATIONSID}");
            sb.Append("{APPLICATION_NAME}");
            sb.Append("{TWO_FACTOR_INTERVAL}");
            sb.Append("{ACCOUNT_LOCKOUT_ATTEMPTS}");
            sb.Append("{ACTIVE}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            sb.Append("{COMMENTS}");
            // Three chained replacements turn "{A}{B}{C}" into "[A], [B], [C]": first "}{" becomes
            // "], [", then the outer braces become brackets.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            sb.Append(") VALUES (");
            
            // Numeric values are also wrapped in quotes, as text such as '5'; the value order
            // mirrors the column order above one for one.
            sb.Append($"'{Twofactorauthenticationapplications.TwoFactorAuthenticationApplicationsID.ToString()}', ");
            // Quotes are doubled to keep the text inside its literal; a null name makes ?. yield
            // null, which interpolates as '' rather than SQL NULL.
            sb.Append($"'{Twofactorauthenticationapplications.ApplicationName?.Replace("'", "''")}', ");
            sb.Append($"'{Twofactorauthenticationapplications.TwoFactorInterval.ToString()}', ");
            sb.Append($"'{Twofactorauthenticationapplications.AccountLockoutAttempts.ToString()}', ");
            
            sb.Append($"'{Twofactorauthenticationapplications.Active?.Replace("'", "''")}', ");
            sb.Append($"'{Twofactorauthenticationapplications.AddInt?.Replace("'", "''")}', ");
            // AddDate and UpdateDate are formatted to whole seconds in yyyy-MM-ddTHH:mm:ss form.
            sb.Append($"'{Twofactorauthenticationapplications.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Twofactorauthenticationapplications.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Twofactorauthenticationapplications.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Twofactorauthenticationapplications.Notes?.Replace("'", "''")}', ");
            sb.Append($"'{Twofactorauthenticationapplications.Comments?.Replace("'", "''")}', ");
            // Cuts the ", " that follows the last value so the closing parenthesis can be
            // appended.
            sb.Length -= 2;
            sb.Append(")");
            string query = sb.ToString();
            ExecuteNonQuery(query);

            return null;
        }

        /// <summary> Insert multiple new TwoFactorAuthenticationApplications.
        /// </summary>
        public int Add(List<TwoFactorAuthenticationApplications> list)
        {
            // Runs one INSERT per item through the single-row Add; the first exception ends the
            // loop.
            foreach(TwoFactorAuthenticationApplications obj in list)
            {
                Add(obj);
            }
            // The count returned is the size of the input list.
            return list.Count;

        }

        /// <summary> Update a field by name.
        /// </summary>
        public void UpdateField(int twoFactorAuthenticationApplicationsID, string fieldName, string value)
        {
            // The column name has ] doubled to stay within its brackets, and the value has '
            // doubled to stay within its quotes. Example: field ACTIVE with value Y gives SET
            // [ACTIVE] = 'Y'.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[TWO_FACTOR_AUTHENTICATION_APPLICATIONSID] = {twoFactorAuthenticationApplicationsID}";
            ExecuteNonQuery(sql);
        }

        /// <summary> Update a specific field using a reference to the object
        /// </summary>
        public void UpdateField(int twoFactorAuthenticationApplicationsID, ChangeRequest change)
        {
            // Unpacks the ChangeRequest into a field name and data string and forwards them.
            UpdateField(twoFactorAuthenticationApplicationsID, change.FieldName, change.Data);
        }

        /// <summary> Update multiple fields using a reference to the object
        /// </summary>
        public void Update(int twoFactorAuthenticationApplicationsID, BatchUpdateModel<TwoFactorAuthenticationApplications> update)
        {
            // Each name in FieldUpdates causes a separate UPDATE, with the value taken from
            // update.Item by that same name.
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(twoFactorAuthenticationApplicationsID, fieldName, update.Item.GetValue(fieldName));
            }

        }

        /// <summary> Delete a specific TwoFactorAuthenticationApplications.
        /// </summary><param name="twoFactorAuthenticationApplicationsID">Identifier key</param>
        public void Delete(int twoFactorAuthenticationApplicationsID)
        {
            // Removes the rows whose TWO_FACTOR_AUTHENTICATION_APPLICATIONSID matches the given
            // integer.
            string sql = "DELETE FROM [TWO_FACTOR_AUTHENTICATION_APPLICATIONS] WHERE ";
            sql += $"[TWO_FACTOR_AUTHENTICATION_APPLICATIONSID] = {twoFactorAuthenticationApplicationsID}";
            ExecuteNonQuery(sql);
        }
        #endregion

    }

}
