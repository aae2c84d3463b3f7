/*
 * Reads and writes rows of the TEMP_BANK_APP_CURRENT_REJECTS_CP table. Each row carries a taxpayer
 * and office, contact fields, ten separate reject-code columns, a latest-reject date and a process
 * status. Queries are plain strings run by the base class: GetData results are mapped row by row
 * with ToModel, and inserts, updates and deletes go through ExecuteNonQuery. Update and the
 * ChangeRequest overload both end in the string-based UpdateField. The twenty column names are
 * repeated in ToModel, the INSERT column list and the VALUES list, so a schema change has to touch
 * all three.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.DataLayer.SQL;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using TempBankAppCurrentRejectsCpFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TempBankAppCurrentRejectsCp;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class TempBankAppCurrentRejectsCpDB : BaseSQLTable
    {
        /// <summary>
        /// Used by GetSize and UpdateField. The other statements write the bracketed table name
        /// literally.
        /// </summary>
        public const string TABLE_NAME = "TEMP_BANK_APP_CURRENT_REJECTS_CP";

        #region PRIVATES

        /// <summary>
        /// Fills twenty properties. The id and OFFICEID go through DbValue and Convert.ToInt32,
        /// LATEST_REJECT_ADDDTE goes through Convert.ToDateTime, and the rest are strings, with
        /// PROCSTAT landing in ProcessStatus. If any conversion throws, the message is printed and
        /// later properties keep their defaults, so a bad OFFICEID leaves all ten reject codes
        /// unset.
        /// </summary>
        private TempBankAppCurrentRejectsCp ToModel(System.Data.DataRow row)
        {
            TempBankAppCurrentRejectsCp result = new TempBankAppCurrentRejectsCp();

            try
            {
            result.TempBankAppCurrentRejectsCPID = Convert.ToInt32(DbValue(row["TEMP_BANK_APP_CURRENT_REJECTS_CPID"]));
            result.PrimarySSN = Convert.ToString(row["PRIMARY_SSN"]);
            result.TaxpayerName = Convert.ToString(row["TAXPAYER_NAME"]);
            result.Bank = Convert.ToString(row["BANK"]);
            result.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
            result.EroPhoneNumber = Convert.ToString(row["ERO_PHONE_NUMBER"]);
            result.EroCity = Convert.ToString(row["ERO_CITY"]);
            result.EroState = Convert.ToString(row["ERO_STATE"]);
            result.RejectCode1 = Convert.ToString(row["REJECT_CODE_1"]);
            result.RejectCode2 = Convert.ToString(row["REJECT_CODE_2"]);
            result.RejectCode3 = Convert.ToString(row["REJECT_CODE_3"]);
            result.RejectCode4 = Convert.ToString(row["REJECT_CODE_4"]);
            result.RejectCode5 = Convert.ToString(row["REJECT_CODE_5"]);
            result.RejectCode6 = Convert.ToString(row["REJECT_CODE_6"]);
            result.RejectCode7 = Convert.ToString(row["REJECT_CODE_7"]);
            result.RejectCode8 = Convert.ToString(row["REJECT_CODE_8"]);
            result.RejectCode9 = Convert.ToString(row["REJECT_CODE_9"]);
            result.RejectCode10 = Convert.ToString(row["REJECT_CODE_10"]);
            result.LatestRejectAdddte = Convert.ToDateTime(DbValue(row["LATEST_REJECT_ADDDTE"]));
            result.ProcessStatus = Convert.ToString(row["PROCSTAT"]);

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
        /// This is an iterator, so the full-table select runs only when the caller begins
        /// enumerating. Enumerating twice runs it twice.
        /// </summary>
        public IEnumerable<TempBankAppCurrentRejectsCp> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [TEMP_BANK_APP_CURRENT_REJECTS_CP]";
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

        public IEnumerable<TempBankAppCurrentRejectsCp> Search(TempBankAppCurrentRejectsCpFilter filter)
        {
            // Returns the deferred sequence from GetPage, which covers all rows of the table.
            return GetPage(0, 0);
        }

        public TempBankAppCurrentRejectsCp Get(Int32 tempBankAppCurrentRejectsCPID)
        {
            string query = "SELECT * FROM [TEMP_BANK_APP_CURRENT_REJECTS_CP] WHERE ";
			// The int id is interpolated without quotes, so 5 gives
			// "[TEMP_BANK_APP_CURRENT_REJECTS_CPID] = 5". The method returns null when nothing
			// matches and the first row otherwise.
			query +=  $"[TEMP_BANK_APP_CURRENT_REJECTS_CPID] = {tempBankAppCurrentRejectsCPID}";
            DataTable dt = GetData(query);
            if (dt.Rows.Count == 0)
                return null;
            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        public TempBankAppCurrentRejectsCp Add(TempBankAppCurrentRejectsCp Tempbankappcurrentrejectscp)
        {
            StringBuilder q = new StringBuilder("INSERT INTO [TEMP_BANK_APP_CURRENT_REJECTS_CP] (");
            q.Append("{TEMP_BANK_APP_CURRENT_REJECTS_CPID}");
            q.Append("{PRIMARY_SSN}");
            q.Append("{TAXPAYER_NAME}");
            q.Append("{BANK}");
            q.Append("{OFFICEID}");
            q.Append("{ERO_PHONE_NUMBER}");
            q.Append("{ERO_CITY}");
            q.Append("{ERO_STATE}");
            q.Append("{REJECT_CODE_1}");
            q.Append("{REJECT_CODE_2}");
            q.Append("{REJECT_CODE_3}");
            q.Append("{REJECT_CODE_4}");
            q.Append("{REJECT_CODE_5}");
            q.Append("{REJECT_CODE_6}");
            q.Append("{REJECT_CODE_7}");
            q.Append("{REJECT_CODE_8}");
            q.Append("{REJECT_CODE_9}");
            q.Append("{REJECT_CODE_10}");
            q.Append("{LATEST_REJECT_ADDDTE}");
            q.Append("{PROCSTAT}");
            // Turns the twenty brace tokens into "[TEMP_BANK_APP_CURRENT_REJECTS_CPID],
            // [PRIMARY_SSN], ..., [PROCSTAT]". The "}{" joins are replaced first, so the braces
            // inside the list become "], [" before the outer ones become brackets.
            q.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            q.Append(") VALUES (");
            // Values are positional and must match the column list above: twenty in total, in the
            // same order.
            q.Append($"'{Tempbankappcurrentrejectscp.TempBankAppCurrentRejectsCPID.ToString()}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.PrimarySSN?.Replace("'", "''")}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.TaxpayerName?.Replace("'", "''")}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.Bank?.Replace("'", "''")}', ");
            // OfficeID is an int but is still written quoted, for example '42'.
            q.Append($"'{Tempbankappcurrentrejectscp.OfficeID.ToString()}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.EroPhoneNumber?.Replace("'", "''")}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.EroCity?.Replace("'", "''")}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.EroState?.Replace("'", "''")}', ");
            // The ten reject codes are separate columns, each quoted with "'" doubled. A null code
            // is sent as ''.
            q.Append($"'{Tempbankappcurrentrejectscp.RejectCode1?.Replace("'", "''")}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.RejectCode2?.Replace("'", "''")}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.RejectCode3?.Replace("'", "''")}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.RejectCode4?.Replace("'", "''")}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.RejectCode5?.Replace("'", "''")}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.RejectCode6?.Replace("'", "''")}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.RejectCode7?.Replace("'", "''")}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.RejectCode8?.Replace("'", "''")}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.RejectCode9?.Replace("'", "''")}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.RejectCode10?.Replace("'", "''")}', ");
            // The date goes out as yyyy-MM-ddTHH:mm:ss, so fractional seconds are not kept.
            q.Append($"'{Tempbankappcurrentrejectscp.LatestRejectAdddte:yyyy-MM-ddTHH:mm:ss}', ");
            q.Append($"'{Tempbankappcurrentrejectscp.ProcessStatus?.Replace("'", "''")}', ");
            // Each value ends in ", ". Shortening by two removes the last one before ")" is
            // appended.
            q.Length -= 2;
            q.Append(")");
            string query = q.ToString();
            ExecuteNonQuery(query);
            return null;
        }
        /// <summary>
        /// Loops through the items in order with one INSERT each and returns list.Count. A throw
        /// from any insert stops the remaining items.
        /// </summary>
        public int Add(List<TempBankAppCurrentRejectsCp> list)
        {
            foreach (TempBankAppCurrentRejectsCp data in list)
            {
                this.Add(data);
            }
            return list.Count;
        }

        public void UpdateField(Int32 tempBankAppCurrentRejectsCPID, string fieldName, string value)
        {
            // Quotes the column as [name] with "]" doubled and the value as 'text' with "'"
            // doubled. Numbers and dates are therefore also sent as string literals, and a null
            // value becomes ''.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			query +=  $"[TEMP_BANK_APP_CURRENT_REJECTS_CPID] = {tempBankAppCurrentRejectsCPID}";
			ExecuteNonQuery(query);
        }

        /// <summary>
        /// Passes the request's FieldName and Data to the string overload unchanged.
        /// </summary>
        public void UpdateField(Int32 tempBankAppCurrentRejectsCPID, ChangeRequest change)
        {
            this.UpdateField(tempBankAppCurrentRejectsCPID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Runs UpdateField once per name in FieldUpdates, using the value that
        /// update.Item.GetValue returns for that name. Updating five columns takes five statements,
        /// and an empty list issues none.
        /// </summary>
        public void Update(Int32 tempBankAppCurrentRejectsCPID, BatchUpdateModel<TempBankAppCurrentRejectsCp> update)
        {
			foreach (var fieldName in update.FieldUpdates)
            {
                this.UpdateField(tempBankAppCurrentRejectsCPID, fieldName, update.Item.GetValue(fieldName));
            }
		}

        public void Delete(Int32 tempBankAppCurrentRejectsCPID)
        {
            string query = "DELETE FROM [TEMP_BANK_APP_CURRENT_REJECTS_CP] WHERE ";
			// The integer key is written unquoted, so the delete targets rows whose id equals it
			// exactly.
			query +=  $"[TEMP_BANK_APP_CURRENT_REJECTS_CPID] = {tempBankAppCurrentRejectsCPID}";
			ExecuteNonQuery(query);
        }

        #endregion
    }
}
