/*
 * Maps the PORTAL_SECURITY table, one row per portal account, to PortalSecurity models and writes
 * them back. Columns cover login names and passwords, security level and group, contact details,
 * two-factor and lockout settings, and audit fields. ToModel and Add each hold a fixed
 * column-to-property list: some names differ, such as PHONE to PhoneNumber and LASTLOGIN to
 * LastLogin. Rows are keyed by the integer PORTAL_SECURITYID. SQL text is built by interpolation,
 * with text quoted and single quotes doubled, and is run through the BaseSQLTable helpers GetData
 * and ExecuteNonQuery. The list form of Add and the Update method repeat the single-row
 * operations, one statement each.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;
using Filter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class PortalSecurityDB : BaseSQLTable
    {
        public const string TABLE_NAME = "PORTAL_SECURITY";

        /// <summary>
        /// Sets 29 properties in sequence from the row. The first conversion that throws ends the
        /// sequence: its message is printed, and the model is returned with the remaining
        /// properties at their defaults.
        /// </summary>
        private PortalSecurity ToModel(DataRow row)
        {
        PortalSecurity model = new PortalSecurity();
        try
        {
            model.PortalSecurityID = Convert.ToInt32(DbValue(row["PORTAL_SECURITYID"]));
            model.Username = Convert.ToString(row["USERNAME"]);
            model.Password = Convert.ToString(row["PASSWORD"]);
            // PasswordExpDate is the first of six date columns. If this conversion fails,
            // SecurityLevel and every property after it stay unset.
            model.PasswordExpDate = Convert.ToDateTime(DbValue(row["PASSWORD_EXP_DATE"]));
            model.SecurityLevel = Convert.ToInt32(DbValue(row["SECURITY_LEVEL"]));
            model.SecurityGroup = Convert.ToString(row["SECURITY_GROUP"]);
            model.ServiceBureauID = Convert.ToInt32(DbValue(row["SERVICE_BUREAU_ID"]));
            model.BankTradingPartnerID = Convert.ToInt32(DbValue(row["BANK_TRADING_PARTNER_ID"]));
            model.Enabled = Convert.ToString(row["ENABLED"]);
            model.FirstName = Convert.ToString(row["FIRST_NAME"]);
            model.LastName = Convert.ToString(row["LAST_NAME"]);
            model.EmailAddress = Convert.ToString(row["EMAIL_ADDRESS"]);
            model.Initials = Convert.ToString(row["INITIALS"]);
            model.LastLogin = Convert.ToDateTime(DbValue(row["LASTLOGIN"]));
            model.BrowserInfo = Convert.ToString(row["BROWSER_INFO"]);
            model.IPAddress = Convert.ToString(row["IP_ADDRESS"]);
            model.AddInt = Convert.ToString(row["ADDINT"]);
            model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
            model.UpdateInt = Convert.ToString(row["UPDINT"]);
            model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
            model.Notes = Convert.ToString(row["NOTES"]);
            model.Comments = Convert.ToString(row["COMMENTS"]);
            model.TwoFactorEnabled = Convert.ToString(row["TWO_FACTOR_ENABLED"]);
            model.TwoFactorCommunicationMethod = Convert.ToString(row["TWO_FACTOR_COMMUNICATION_METHOD"]);
            model.LockoutEnabled = Convert.ToString(row["LOCKOUT_ENABLED"]);
            // ACCESS_FAILED_COUNT is read as an int through DbValue, like the ID and level
            // columns, while the flag columns ENABLED, TWO_FACTOR_ENABLED and LOCKOUT_ENABLED are
            // read as strings.
            model.AccessFailedCount = Convert.ToInt32(DbValue(row["ACCESS_FAILED_COUNT"]));
            model.LockoutEndDate = Convert.ToDateTime(DbValue(row["LOCKOUT_END_DATE"]));
            model.LastSuccessfulTwoFactorLogin = Convert.ToDateTime(DbValue(row["LAST_SUCCESSFUL_TWO_FACTOR_LOGIN"]));
            model.PhoneNumber = Convert.ToString(row["PHONE"]);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }

        return model;
        }

        /// <summary>
        /// The query runs when enumeration starts, and each DataRow is mapped by ToModel as it is
        /// yielded.
        /// </summary>
        public IEnumerable<PortalSecurity> GetPage(int pageSize, int pageNumber)
        {
            var sql = $"SELECT * FROM [{TABLE_NAME}]";
            var dt  = GetData(sql);

            foreach (DataRow dr in dt.Rows)
            {
                yield return ToModel(dr);
            }
        }

        /// <summary>
        /// Returns the count the inherited GetCount reports for PORTAL_SECURITY.
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<PortalSecurity> Search(Filter.PortalSecurity filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// Returns null if no row has this PORTAL_SECURITYID; otherwise the first row is mapped.
        /// </summary>
        public PortalSecurity Get(int portalSecurityID)
        {
            var sql = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            sql += $"[PORTAL_SECURITYID] = {portalSecurityID}";
            var dt = GetData(sql);

            if (dt.Rows.Count == 0)
            {
                return null;
            }

            var dr = dt.Rows[0];
            return ToModel(dr);
        }

        public PortalSecurity Add(PortalSecurity Portalsecurity)
        {
            StringBuilder sql = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");
        sql.Append("{PORTAL_SECURITYID}");
        sql.Append("{USERNAME}");
        sql.Append("{PASSWORD}");
        sql.Append("{PASSWORD_EXP_DATE}");
        sql.Append("{SECURITY_LEVEL}");
        sql.Append("{SECURITY_GROUP}");
        sql.Append("{SERVICE_BUREAU_ID}");
        sql.Append("{BANK_TRADING_PARTNER_ID}");
        sql.Append("{ENABLED}");
        sql.Append("{FIRST_NAME}");
        sql.Append("{LAST_NAME}");
        sql.Append("{EMAIL_ADDRESS}");
        sql.Append("{INITIALS}");
        sql.Append("{LASTLOGIN}");
        sql.Append("{BROWSER_INFO}");
        sql.Append("{IP_ADDRESS}");
        sql.Append("{ADDINT}");
        sql.Append("{ADDDTE}");
        sql.Append("{UPDINT}");
        sql.Append("{UPDDTE}");
        sql.Append("{NOTES}");
        sql.Append("{COMMENTS}");
        sql.Append("{TWO_FACTOR_ENABLED}");
        sql.Append("{TWO_FACTOR_COMMUNICATION_METHOD}");
        sql.Append("{LOCKOUT_ENABLED}");
        sql.Append("{ACCESS_FAILED_COUNT}");
        sql.Append("{LOCKOUT_END_DATE}");
        sql.Append("{LAST_SUCCESSFUL_TWO_FACTOR_LOGIN}");
        sql.Append("{PHONE}");
        // Turns the 29 {Name} tokens into "[PORTAL_SECURITYID], [USERNAME], …, [PHONE]". The "}{"
        // step must come first so that adjacent tokens get their ", " separator.
        sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
        sql.Append(") VALUES (");
        // The 29 values below must stay in the same order as the tokens above. Inserting or
        // removing one entry in only one list pushes each later value into the neighbouring
        // column.
        sql.Append($"'{Portalsecurity.PortalSecurityID.ToString()}', ");
        sql.Append($"'{Portalsecurity.Username?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecurity.Password?.Replace("'", "''")}', ");
        // Dates use the yyyy-MM-ddTHH:mm:ss pattern with a literal T. Fractional seconds are not
        // written, so a value read back may differ from the stored model by under a second.
        sql.Append($"'{Portalsecurity.PasswordExpDate:yyyy-MM-ddTHH:mm:ss}', ");
        sql.Append($"'{Portalsecurity.SecurityLevel.ToString()}', ");
        sql.Append($"'{Portalsecurity.SecurityGroup?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecurity.ServiceBureauID.ToString()}', ");
        sql.Append($"'{Portalsecurity.BankTradingPartnerID.ToString()}', ");
        sql.Append($"'{Portalsecurity.Enabled?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecurity.FirstName?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecurity.LastName?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecurity.EmailAddress?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecurity.Initials?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecurity.LastLogin:yyyy-MM-ddTHH:mm:ss}', ");
        sql.Append($"'{Portalsecurity.BrowserInfo?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecurity.IPAddress?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecurity.AddInt?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecurity.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
        sql.Append($"'{Portalsecurity.UpdateInt?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecurity.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
        sql.Append($"'{Portalsecurity.Notes?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecurity.Comments?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecurity.TwoFactorEnabled?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecurity.TwoFactorCommunicationMethod?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecurity.LockoutEnabled?.Replace("'", "''")}', ");
        // Integers are quoted like text, so the statement relies on the database converting '3' to
        // a number for ACCESS_FAILED_COUNT.
        sql.Append($"'{Portalsecurity.AccessFailedCount.ToString()}', ");
        sql.Append($"'{Portalsecurity.LockoutEndDate:yyyy-MM-ddTHH:mm:ss}', ");
        sql.Append($"'{Portalsecurity.LastSuccessfulTwoFactorLogin:yyyy-MM-ddTHH:mm:ss}', ");
        sql.Append($"'{Portalsecurity.PhoneNumber?.Replace("'", "''")}', ");
        // Cuts the ", " after the PHONE value so the closing parenthesis follows it directly.
        sql.Length -= 2;
        sql.Append(")");

            var statement = sql.ToString();
            ExecuteNonQuery(statement);

            return null;
        }
        
        /// <summary>
        /// Inserts entries one per statement through the single-row Add and returns list.Count. An
        /// exception from one entry stops the loop, and earlier inserts are not rolled back here.
        /// </summary>
        public int Add(List<PortalSecurity> list)
        {
            foreach (var entry in list)
            {
                Add(entry);
            }

            return list.Count;
        }

        public void UpdateField(int portalSecurityID, string fieldName, string value)
        {
            // The column name keeps its brackets because any "]" is doubled, and the value keeps
            // its quotes because any "'" is doubled. A null value writes ''.
            var sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[PORTAL_SECURITYID] = {portalSecurityID}";
            ExecuteNonQuery(sql);
        }

        public void UpdateField(int portalSecurityID, ChangeRequest change)
        {
            UpdateField(portalSecurityID, change.FieldName, change.Data);
        }
        
        /// <summary>
        /// Runs UpdateField once per name in FieldUpdates, in order, reading each value with
        /// update.Item.GetValue. An exception partway leaves the earlier fields already updated.
        /// </summary>
        public void Update(int portalSecurityID, BatchUpdateModel<PortalSecurity> update)
        {
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(portalSecurityID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Removes rows whose PORTAL_SECURITYID equals the given int, placed unquoted in the WHERE
        /// clause.
        /// </summary>
        public void Delete(int portalSecurityID)
        {
            var sql = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            sql += $"[PORTAL_SECURITYID] = {portalSecurityID}";
            ExecuteNonQuery(sql);
        }
    }
}
