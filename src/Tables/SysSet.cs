/*
 * Reads and writes rows of the SYSSET table, which holds one record per SYSSETID of settings such
 * as a tax year, mail server details, account keys and a password-reset limit. Each method builds
 * its SQL as plain text, runs it through the base class with GetData or ExecuteNonQuery, and maps
 * results with ToModel. Update loops over the field names it is given and calls UpdateField once
 * per name, and the ChangeRequest overload unpacks into that same method. The column names appear
 * in three places (ToModel, the INSERT column list and the VALUES list), so adding or renaming a
 * column means editing all three.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.DataLayer.SQL;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using SysSetFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.SysSet;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class SysSetDB : BaseSQLTable
    {
        /// <summary>
        /// GetCount and UpdateField take the table name from here, while Get, GetPage, Add and
        /// Delete hard-code "[SYSSET]", so the two spellings must stay equal.
        /// </summary>
        public const string TABLE_NAME = "SYSSET";

        #region PRIVATES

        /// <summary>
        /// Fills all seventeen properties in column order. Five of them (the id, tax year, both
        /// ports and the reset limit) go through DbValue and Convert.ToInt32, and the rest use
        /// Convert.ToString. The first conversion that throws ends the copying: the message is
        /// printed and the partly filled object is still returned.
        /// </summary>
        private SysSet ToModel(System.Data.DataRow row)
        {
            SysSet result = new SysSet();

            try
            {
            result.SYSSetID = Convert.ToInt32(DbValue(row["SYSSETID"]));
            result.TaxYear = Convert.ToInt32(DbValue(row["TAXYEAR"]));
            result.PortalSupportEmailAddress = Convert.ToString(row["PORTAL_SUPPORT_EMAIL_ADDRESS"]);
            result.PortalSupportEmailPassword = Convert.ToString(row["PORTAL_SUPPORT_EMAIL_PASSWORD"]);
            result.PortalSupportEmailPort = Convert.ToInt32(DbValue(row["PORTAL_SUPPORT_EMAIL_PORT"]));
            result.PortalSupportEmailSmtp = Convert.ToString(row["PORTAL_SUPPORT_EMAIL_SMTP"]);
            result.PortalSupportOnboardingEmailAddress = Convert.ToString(row["PORTAL_SUPPORT_ONBOARDING_EMAIL_ADDRESS"]);
            result.PortalSupportOnboardingEmailPassword = Convert.ToString(row["PORTAL_SUPPORT_ONBOARDING_EMAIL_PASSWORD"]);
            result.PortalSupportOnboardingEmailPort = Convert.ToInt32(DbValue(row["PORTAL_SUPPORT_ONBOARDING_EMAIL_PORT"]));
            result.PortalSupportOnboardingEmailSmtp = Convert.ToString(row["PORTAL_SUPPORT_ONBOARDING_EMAIL_SMTP"]);
            result.TwilioAccountSid = Convert.ToString(row["TWILIO_ACCOUNT_SID"]);
            result.TwilioAccountToken = Convert.ToString(row["TWILIO_ACCOUNT_TOKEN"]);
            result.TwilioAccountPhoneNumber = Convert.ToString(row["TWILIO_ACCOUNT_PHONE_NUMBER"]);
            result.MaximumPasswordResetCount = Convert.ToInt32(DbValue(row["MAXIMUM_PASSWORD_RESET_COUNT"]));
            result.AuthorizeNetApiLoginId = Convert.ToString(row["AUTHORIZE_NET_API_LOGIN_ID"]);
            result.AuthorizeNetApiTransactionKey = Convert.ToString(row["AUTHORIZE_NET_API_TRANSACTION_KEY"]);
            result.AuthorizeNetApiEnvironment = Convert.ToString(row["AUTHORIZE_NET_API_ENVIRONMENT"]);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }
        #endregion
        #region PUBLIC
        /// <summary>
        /// This is an iterator, so nothing is queried until the caller enumerates. Each enumeration
        /// fetches the whole table again and yields one mapped object per row.
        /// </summary>
        public IEnumerable<SysSet> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [SYSSET]";
            DataTable dt = GetData(query);
            foreach(DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<SysSet> Search(SysSetFilter filter)
        {
            // Returns the same deferred sequence as GetPage, so the query runs only when the
            // result is enumerated.
            return GetPage(0, 0);
        }

        public SysSet Get(Int32 syssetID)
        {
            string query = "SELECT * FROM [SYSSET] WHERE ";
			// The integer id is interpolated unquoted, so id 3 gives "[SYSSETID] = 3". The method
			// returns null when the table has no such row, or the first row if more than one comes
			// back.
			query +=  $"[SYSSETID] = {syssetID}";
            DataTable dt = GetData(query);
            if (dt.Rows.Count == 0)
                return null;
            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        public SysSet Add(SysSet Sysset)
        {
            StringBuilder q = new StringBuilder("INSERT INTO [SYSSET] (");
            q.Append("{SYSSETID}");
            q.Append("{TAXYEAR}");
            q.Append("{PORTAL_SUPPORT_EMAIL_ADDRESS}");
            q.Append("{PORTAL_SUPPORT_EMAIL_PASSWORD}");
            q.Append("{PORTAL_SUPPORT_EMAIL_PORT}");
            q.Append("{PORTAL_SUPPORT_EMAIL_SMTP}");
            q.Append("{PORTAL_SUPPORT_ONBOARDING_EMAIL_ADDRESS}");
            q.Append("{PORTAL_SUPPORT_ONBOARDING_EMAIL_PASSWORD}");
            q.Append("{PORTAL_SUPPORT_ONBOARDING_EMAIL_PORT}");
            q.Append("{PORTAL_SUPPORT_ONBOARDING_EMAIL_SMTP}");
            q.Append("{TWILIO_ACCOUNT_SID}");
            q.Append("{TWILIO_ACCOUNT_TOKEN}");
            q.Append("{TWILIO_ACCOUNT_PHONE_NUMBER}");
            q.Append("{MAXIMUM_PASSWORD_RESET_COUNT}");
            q.Append("{AUTHORIZE_NET_API_LOGIN_ID}");
            q.Append("{AUTHORIZE_NET_API_TRANSACTION_KEY}");
            q.Append("{AUTHORIZE_NET_API_ENVIRONMENT}");
            // Converts the seventeen "{NAME}" tokens into a comma-separated bracketed list. For
            // example, "{A}{B}" becomes "{A], [B}" and then "[A], [B]". The values that follow are
            // positional, so their order must match this list exactly.
            q.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            q.Append(") VALUES (");
            // Numeric properties are also written inside quotes, such as '2' for an id of 2. Every
            // value therefore reaches the server as a string literal.
            q.Append($"'{Sysset.SYSSetID.ToString()}', ");
            q.Append($"'{Sysset.TaxYear.ToString()}', ");
            // String properties have each "'" doubled before they are wrapped in quotes. A null
            // property yields '' because a null interpolates as nothing.
            q.Append($"'{Sysset.PortalSupportEmailAddress?.Replace("'", "''")}', ");
            q.Append($"'{Sysset.PortalSupportEmailPassword?.Replace("'", "''")}', ");
            q.Append($"'{Sysset.PortalSupportEmailPort.ToString()}', ");
            q.Append($"'{Sysset.PortalSupportEmailSmtp?.Replace("'", "''")}', ");
            q.Append($"'{Sysset.PortalSupportOnboardingEmailAddress?.Replace("'", "''")}', ");
            q.Append($"'{Sysset.PortalSupportOnboardingEmailPassword?.Replace("'", "''")}', ");
            q.Append($"'{Sysset.PortalSupportOnboardingEmailPort.ToString()}', ");
            q.Append($"'{Sysset.PortalSupportOnboardingEmailSmtp?.Replace("'", "''")}', ");
            q.Append($"'{Sysset.TwilioAccountSid?.Replace("'", "''")}', ");
            q.Append($"'{Sysset.TwilioAccountToken?.Replace("'", "''")}', ");
            q.Append($"'{Sysset.TwilioAccountPhoneNumber?.Replace("'", "''")}', ");
            q.Append($"'{Sysset.MaximumPasswordResetCount.ToString()}', ");
            q.Append($"'{Sysset.AuthorizeNetApiLoginId?.Replace("'", "''")}', ");
            q.Append($"'{Sysset.AuthorizeNetApiTransactionKey?.Replace("'", "''")}', ");
            q.Append($"'{Sysset.AuthorizeNetApiEnvironment?.Replace("'", "''")}', ");
            // Each value line ends in ", ". Cutting two characters removes the one after the last
            // value, so the list closes as "..., 'x')".
            q.Length -= 2;
            q.Append(")");
            string query = q.ToString();
            ExecuteNonQuery(query);
            return null;
        }
        /// <summary>
        /// Inserts the items one at a time in list order and returns the number of items passed in.
        /// A throw from any single insert ends the loop before the later items are reached.
        /// </summary>
        public int Add(List<SysSet> list)
        {
            foreach (SysSet data in list)
            {
                this.Add(data);
            }
            return list.Count;
        }

        public void UpdateField(Int32 syssetID, string fieldName, string value)
        {
            // Bracket-quotes the column name after doubling "]", so a name "A]B" becomes [A]]B].
            // The value is doubled on "'" and always quoted, and a null value is sent as ''.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			query +=  $"[SYSSETID] = {syssetID}";
			ExecuteNonQuery(query);
        }

        public void UpdateField(Int32 syssetID, ChangeRequest change)
        {
            this.UpdateField(syssetID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Issues one UPDATE per name in FieldUpdates, taking each value from update.Item.GetValue.
        /// Three names therefore mean three separate statements, and an empty list sends none.
        /// </summary>
        public void Update(Int32 syssetID, BatchUpdateModel<SysSet> update)
        {
			foreach (var fieldName in update.FieldUpdates)
            {
                this.UpdateField(syssetID, fieldName, update.Item.GetValue(fieldName));
            }
		}

        public void Delete(Int32 syssetID)
        {
            string query = "DELETE FROM [SYSSET] WHERE ";
			// The integer key is interpolated unquoted, as in Get, so one call targets the rows
			// with that SYSSETID.
			query +=  $"[SYSSETID] = {syssetID}";
			ExecuteNonQuery(query);
        }

        #endregion
    }
}
