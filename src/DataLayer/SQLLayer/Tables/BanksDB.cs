/*
 * Maps rows of the BANKS table to and from the Banks model through SQL text built as strings and
 * run by the inherited GetData, GetCount and ExecuteNonQuery helpers. Reads go through ToModel,
 * which copies each column into a model property. Writes escape string values by doubling single
 * quotes before embedding them in INSERT or UPDATE statements. Multi-field updates become one
 * UPDATE statement per field, and list inserts become one INSERT per item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Globalization;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;


namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	/// <summary>
	/// Every query targets one table keyed by the integer BANKSID column.
	/// </summary>
	public class BanksDB : BaseSQLTable
	{
		/// <summary>
		/// Only GetSize and UpdateField read this constant; the other queries spell the table name
		/// literally, so renaming the table means editing both.
		/// </summary>
		public const string TABLE_NAME = "BANKS";
		
		#region " To Model"    
		
		/// <summary>
		///  this method create a model filled from DataRow
		/// </summary>
		/// <param name="row">Data row from a Data rows collection</param>
		/// <returns>returns a filled model</returns>
		private Banks ToModel(DataRow row)
		{
			var model = new Banks();
			        
			// If any column is missing or fails to convert, the catch writes the message to the
			// console and the model is still returned, with every property after the failing one
			// left at its default.
			try
			{
				model.BanksID = Convert.ToInt32(DbValue(row["BANKSID"]));
				// Convert.ToString turns a DBNull column into an empty string, so string
				// properties come back empty rather than null.
				model.BankCode = Convert.ToString(row["BANK_CODE"]);
				model.BankName = Convert.ToString(row["BANK_NAME"]);
				model.ContactFirstName = Convert.ToString(row["CONTACT_FIRST_NAME"]);
				model.ContactLastName = Convert.ToString(row["CONTACT_LAST_NAME"]);
				model.Address = Convert.ToString(row["ADDRESS"]);
				model.City = Convert.ToString(row["CITY"]);
				model.State = Convert.ToString(row["STATE"]);
				model.ZipCode = Convert.ToString(row["ZIP"]);
				model.PhoneNumber = Convert.ToString(row["PHONE"]);
				model.EmailAddress = Convert.ToString(row["EMAIL_ADDRESS"]);
				model.TradingPartnerID = Convert.ToInt32(DbValue(row["TRADING_PARTNER_ID"]));
				model.RTN = Convert.ToString(row["RTN"]);
				model.CashCardRtn = Convert.ToString(row["CASH_CARD_RTN"]);
				model.DAN = Convert.ToString(row["DAN"]);
				model.Active = Convert.ToString(row["ACTIVE"]);
				model.EroEnrollmentActive = Convert.ToString(row["ERO_ENROLLMENT_ACTIVE"]);
				model.BankApplicationActive = Convert.ToString(row["BANK_APPLICATION_ACTIVE"]);
				model.PaperCheck = Convert.ToString(row["PAPER_CHECK"]);
				model.DirectDeposit = Convert.ToString(row["DIRECT_DEPOSIT"]);
				model.CashCard = Convert.ToString(row["CASH_CARD"]);
				model.CashCardPrefix = Convert.ToString(row["CASH_CARD_PREFIX"]);
				model.MinAdvanceAge = Convert.ToInt32(DbValue(row["MIN_ADVANCE_AGE"]));
				model.FtpAddress = Convert.ToString(row["FTP_ADDRESS"]);
				model.FtpUsername = Convert.ToString(row["FTP_USERNAME"]);
				model.FtpPassword = Convert.ToString(row["FTP_PASSWORD"]);
				model.FtpPort = Convert.ToString(row["FTP_PORT"]);
				model.JsonTransmitterCode = Convert.ToString(row["JSON_TRANSMITTER_CODE"]);
				model.JsonRegion = Convert.ToString(row["JSON_REGION"]);
				model.JsonBaseUrl = Convert.ToString(row["JSON_BASE_URL"]);
				// Dates, integers and the fee go through DbValue before conversion, unlike the
				// string columns.
				model.EnrollmentBeginDate = Convert.ToDateTime(DbValue(row["ENROLLMENT_BEGIN_DATE"]));
				model.EnrollmentEndDate = Convert.ToDateTime(DbValue(row["ENROLLMENT_END_DATE"]));
				model.PreAckAdvanceBeginDate = Convert.ToDateTime(DbValue(row["PRE_ACK_ADVANCE_BEGIN_DATE"]));
				model.PreAckAdvanceEndDate = Convert.ToDateTime(DbValue(row["PRE_ACK_ADVANCE_END_DATE"]));
				model.AdvanceBeginDate = Convert.ToDateTime(DbValue(row["ADVANCE_BEGIN_DATE"]));
				model.AdvanceEndDate = Convert.ToDateTime(DbValue(row["ADVANCE_END_DATE"]));
				model.EnrollmentBatchCounter = Convert.ToInt32(DbValue(row["ENROLLMENT_BATCH_COUNTER"]));
				model.BankappBatchCounter = Convert.ToInt32(DbValue(row["BANKAPP_BATCH_COUNTER"]));
				model.AddInt = Convert.ToString(row["ADDINT"]);
				model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
				model.UpdateInt = Convert.ToString(row["UPDINT"]);
				model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
				model.Comments = Convert.ToString(row["COMMENTS"]);
				model.Notes = Convert.ToString(row["NOTES"]);
				model.MaxServiceBureauFee = Convert.ToSingle(DbValue(row["MAX_SERVICE_BUREAU_FEE"]));
            }
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
            
			return model;
		}

		#endregion

		#region " Get"

		/// <summary>
		/// get all banks from the DB
		/// </summary>
		/// <param name="pageSize">not used</param>
		/// <param name="pageNumber">not used</param>
		/// <returns>a list of banks</returns>
		public IEnumerable<Banks> GetPage(int pageSize, int pageNumber)
		{
			// The pageSize and pageNumber arguments are not part of this query, so every row is
			// returned.
			const string query = "SELECT * FROM [BANKS]";

            // Because this method uses yield return, the query runs only when enumeration starts,
            // and it runs again on each new enumeration.
            var dt = GetData(query);

            foreach (DataRow loRow in dt.Rows)
				yield return ToModel(loRow);
		}
		
          
          /// <summary>
          /// get the size of the banks 
          /// </summary>
          /// <returns>number of rows in banks table</returns>
          public long GetSize()
          {
              // The name passed here comes from TABLE_NAME rather than a literal.
              return GetCount(TABLE_NAME);
          }

		/// <summary>
		/// get all banks, the filter is not applied
		/// </summary>
		/// <param name="filter">not used</param>
		/// <returns>a list of banks</returns>
		public IEnumerable<Banks> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Banks filter)
		{
			// Passing zeros has no effect because GetPage ignores both arguments, so this returns
			// every row, with the same deferred execution.
			return GetPage(0, 0);
		}

		/// <summary>
		/// get a banks by key fields
		/// </summary>
          /// <param name="banksID">local variable for BanksID</param>
		/// <returns>a model banks object</returns>
		public Banks Get(int banksID)
		{
            var query = "SELECT * FROM [BANKS] WHERE ";
			// banksID is an int, so only digits, or a leading minus sign, go into the WHERE
			// clause.
			query += $"[BANKSID] = {banksID}";

			var dt = GetData(query);

			//If we didn't get anything return null
            if (dt.Rows.Count == 0)
                return null;

            // Only the first matching row is mapped, even if more rows match.
            var loRow = dt.Rows[0];

            return ToModel(loRow);
		}
		
		#endregion

		#region " Set "

		/// <summary>
		/// add a row with the banks model
		/// </summary>
		/// <param name="Banks">model banks</param>
		/// <returns>null</returns>
		public Banks Add(Banks Banks)
		{
            var sb = new StringBuilder("INSERT INTO [BANKS] (");

			sb.Append("{BANKSID}");
			sb.Append("{BANK_CODE}");
			sb.Append("{BANK_NAME}");
			sb.Append("{CONTACT_FIRST_NAME}");
			sb.Append("{CONTACT_LAST_NAME}");
			sb.Append("{ADDRESS}");
			sb.Append("{CITY}");
			sb.Append("{STATE}");
			sb.Append("{ZIP}");
			sb.Append("{PHONE}");
			sb.Append("{EMAIL_ADDRESS}");
			sb.Append("{TRADING_PARTNER_ID}");
			sb.Append("{RTN}");
			sb.Append("{CASH_CARD_RTN}");
			sb.Append("{DAN}");
			sb.Append("{ACTIVE}");
			sb.Append("{ERO_ENROLLMENT_ACTIVE}");
			sb.Append("{BANK_APPLICATION_ACTIVE}");
			sb.Append("{PAPER_CHECK}");
			sb.Append("{DIRECT_DEPOSIT}");
			sb.Append("{CASH_CARD}");
			sb.Append("{CASH_CARD_PREFIX}");
			sb.Append("{MIN_ADVANCE_AGE}");
			sb.Append("{FTP_ADDRESS}");
			sb.Append("{FTP_USERNAME}");
			sb.Append("{FTP_PASSWORD}");
			sb.Append("{FTP_PORT}");
			sb.Append("{JSON_TRANSMITTER_CODE}");
			sb.Append("{JSON_REGION}");
			sb.Append("{JSON_BASE_URL}");
			sb.Append("{ENROLLMENT_BEGIN_DATE}");
			sb.Append("{ENROLLMENT_END_DATE}");
			sb.Append("{PRE_ACK_ADVANCE_BEGIN_DATE}");
			sb.Append("{PRE_ACK_ADVANCE_END_DATE}");
			sb.Append("{ADVANCE_BEGIN_DATE}");
			sb.Append("{ADVANCE_END_DATE}");
			sb.Append("{ENROLLMENT_BATCH_COUNTER}");
			sb.Append("{BANKAPP_BATCH_COUNTER}");
			sb.Append("{ADDINT}");
			sb.Append("{ADDDTE}");
			sb.Append("{UPDINT}");
			sb.Append("{UPDDTE}");
			sb.Append("{COMMENTS}");
			sb.Append("{NOTES}");
			sb.Append("{MAX_SERVICE_BUREAU_FEE}");
			// Turns the brace-wrapped names into a bracketed, comma-separated list, e.g.
			// "{BANKSID}{BANK_CODE}" becomes "{BANKSID], [BANK_CODE}", then "[BANKSID],
			// [BANK_CODE]". This must run before any values are appended, or braces inside the
			// data would be rewritten too.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			sb.Append(") VALUES (");
			
			// Each value below must stay in the same position as its column above. Numbers are
			// also written inside quotes, e.g. '42'.
			sb.Append($"'{Banks.BanksID.ToString()}', ");
			// Doubling single quotes keeps the text inside its literal, e.g. Bob's becomes
			// 'Bob''s'. A null property renders as '', so the row gets an empty string, not NULL.
			sb.Append($"'{Banks.BankCode?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.BankName?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.ContactFirstName?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.ContactLastName?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.Address?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.City?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.State?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.ZipCode?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.PhoneNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.EmailAddress?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.TradingPartnerID.ToString()}', ");
			sb.Append($"'{Banks.RTN?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.CashCardRtn?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.DAN?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.Active?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.EroEnrollmentActive?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.BankApplicationActive?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.PaperCheck?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.DirectDeposit?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.CashCard?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.CashCardPrefix?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.MinAdvanceAge.ToString()}', ");
			sb.Append($"'{Banks.FtpAddress?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.FtpUsername?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.FtpPassword?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.FtpPort?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.JsonTransmitterCode?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.JsonRegion?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.JsonBaseUrl?.Replace("'", "''")}', ");
			// This format has no fractional seconds, so milliseconds are dropped on insert.
			sb.Append($"'{Banks.EnrollmentBeginDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Banks.EnrollmentEndDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Banks.PreAckAdvanceBeginDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Banks.PreAckAdvanceEndDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Banks.AdvanceBeginDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Banks.AdvanceEndDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Banks.EnrollmentBatchCounter.ToString()}', ");
			sb.Append($"'{Banks.BankappBatchCounter.ToString()}', ");

			sb.Append($"'{Banks.AddInt?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Banks.UpdateInt?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Banks.Comments?.Replace("'", "''")}', ");
			sb.Append($"'{Banks.Notes?.Replace("'", "''")}', ");
			// The invariant culture keeps '.' as the decimal separator, e.g. 12.5 is written as
			// 12.5 rather than 12,5 under a comma culture.
			sb.Append($"'{Banks.MaxServiceBureauFee.ToString(CultureInfo.InvariantCulture)}', ");
			// Removes the trailing ", " left by the last value, so the closing parenthesis follows
			// it directly.
			sb.Length -= 2;
			sb.Append(")");

            var query = sb.ToString();

            ExecuteNonQuery(query);

			// The method always returns null; the inserted row is not read back.
			return null;
		}

		/// <summary>
		/// add a list of banks
		/// </summary>
		/// <param name="list">List of banks</param>
		/// <returns>number of items in the list</returns>
		public int Add(List<Banks> list)
		{
			// Each item is a separate INSERT with no surrounding transaction, so if one throws,
			// the earlier rows stay inserted and no count is returned.
			foreach (var item in list)
			{
				Add(item);
			}

			// This is the size of the input list, not a count of rows confirmed by the database.
			return list.Count;
		}

		/// <summary>
		/// Writes one column of one row as a quoted literal, e.g. field BANK_NAME and value Bob's
		/// on row 7 gives UPDATE [BANKS] SET [BANK_NAME] = 'Bob''s' WHERE [BANKSID] = 7.
		/// </summary>
		public void UpdateField(int banksID, string fieldName, string value)
		{
            // Doubling ']' keeps the name inside its bracketed identifier; the name must still
            // match a real column or the statement fails.
            var safeFieldName = fieldName?.Replace("]", "]]");
            // A null value becomes '' in the statement, so the column is set to an empty string,
            // not NULL.
            var safeValue = value?.Replace("'", "''");

            // Build query statement
		    string query = $"UPDATE [{TABLE_NAME}] SET [{safeFieldName}] = '{safeValue}' WHERE ";
		    query += $"[BANKSID] = {banksID}";

			//execute query statement
            ExecuteNonQuery(query);
		}

        /// <summary>
        /// Unpacks the change into a field name and data string and reuses the string overload.
        /// </summary>
        public void UpdateField(int banksID, ChangeRequest change)
        {
			UpdateField(banksID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Issues one UPDATE per listed field, in list order, with no transaction; a failure
        /// partway leaves the earlier fields already changed. Each name must be a column name,
        /// since it becomes the SET target.
        /// </summary>
        public void Update(int banksID, BatchUpdateModel<Banks> update)
		{
			// for each item on the Item Updates go to the UpdateField method
			foreach (string fieldName in update.FieldUpdates)
			{
				// for each one of the items we are inside of the field item go to UpdateField method
				UpdateField(banksID, fieldName, update.Item.GetValue(fieldName));
	        }
		}
		
		#endregion
		
		#region " Delete"
		
		/// <summary>
		/// Deletes a row from the DB
		/// </summary>
		/// <param name="banksID">Primary Key</param>
		public void Delete(int banksID)
		{
			// Every row whose BANKSID equals the argument is removed. A missing id runs without
			// error and affects no rows.
			string query = "DELETE FROM [BANKS] WHERE ";
			query += $"[BANKSID] = {banksID}";

            ExecuteNonQuery(query);
		}
		
		#endregion
	}
}
