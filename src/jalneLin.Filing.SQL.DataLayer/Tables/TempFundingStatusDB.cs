/*
 * Maps rows of the TEMP_FUNDING_STATUS table to TempFundingStatus objects and back. Each SQL
 * statement is built as text and run through the GetData, ExecuteNonQuery and GetCount helpers
 * inherited from BaseSQLTable. Reads pass every DataRow through ToModel, while writes compose
 * INSERT, UPDATE and DELETE text directly. A single row is addressed by TEMP_FUNDING_STATUSID,
 * OFFICEID and RETURN_ID together, and Get, UpdateField, Update and Delete all take those three
 * ints in that order. The class declares nothing beyond the table-name constant, so its methods
 * can be called in any order.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Globalization;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class TempFundingStatusDB : BaseSQLTable
    {
        /// <summary>
        /// Fills a new model one column at a time. Integer and float columns pass through DbValue
        /// before conversion, while string columns go straight to Convert.ToString, which gives an
        /// empty string for DBNull. If any conversion throws, the message is printed to the console
        /// and the partly filled object is still returned: properties set before the failing column
        /// keep their values and the rest stay at their defaults.
        /// </summary>
        private TempFundingStatus ToModel(DataRow row)
        {
            var result = new TempFundingStatus();
            try
            {                
                result.TempFundingStatusID = Convert.ToInt32(DbValue(row["TEMP_FUNDING_STATUSID"]));                
                result.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));                
                result.ReturnID = Convert.ToInt32(DbValue(row["RETURN_ID"]));                
                result.BankIndicator = Convert.ToInt32(DbValue(row["BANK_INDICATOR"]));                
                result.TaxpayerName = Convert.ToString(row["TAXPAYER_NAME"]);                
                result.TaxpayerPrimarySsn = Convert.ToString(row["TAXPAYER_PRIMARY_SSN"]);                
                result.FundingStatus = Convert.ToString(row["FUNDING_STATUS"]);                
                result.FundingAmountStatus = Convert.ToString(row["FUNDING_AMOUNT_STATUS"]);                
                // Money columns are held as single-precision floats, so a value such as 0.1 is
                // stored only approximately.
                result.SBFee = Convert.ToSingle(DbValue(row["SB_FEE"]));                
                result.RequestedRefund = Convert.ToSingle(DbValue(row["REQUESTED_REFUND"]));                
                result.FundingRecordRefundAmount = Convert.ToSingle(DbValue(row["FUNDING_RECORD_REFUND_AMOUNT"]));                
                result.ProcessStatus = Convert.ToString(row["PROCSTAT"]);            
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Only GetSize and UpdateField use this constant; the other queries spell the table name
        /// inline, so a rename has to touch both.
        /// </summary>
        public const string TABLE_NAME = "TEMP_FUNDING_STATUS";

        /// <summary>
        /// Reads the whole table in one SELECT. Because this is an iterator, the query runs only
        /// when enumeration starts, and all rows are loaded into the DataTable before the first
        /// model is yielded.
        /// </summary>
        public IEnumerable<TempFundingStatus> GetPage( int pageSize,  int pageNumber)
        {
            string query = @"SELECT * FROM [TEMP_FUNDING_STATUS]";

            DataTable data = GetData(query);
            foreach (DataRow row in data.Rows)
			{
				yield return ToModel(row);
			}

        }
        /// <summary>
        /// The row count comes from the inherited GetCount for TABLE_NAME.
        /// </summary>
        public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}

		/// <summary>
		/// Delegates to GetPage, so the result is the same lazily run full-table read.
		/// </summary>
		public IEnumerable<TempFundingStatus> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TempFundingStatus filter)
        {
            return GetPage(0, 0);
        }

		/// <summary>
		/// The three ints are concatenated into the WHERE clause; (5, 12, 900) gives
		/// "[TEMP_FUNDING_STATUSID] = 5 AND [OFFICEID] = 12 AND [RETURN_ID] = 900". Returns null
		/// when no row matches, and maps only the first row if several do.
		/// </summary>
		public TempFundingStatus Get(Int32 tempFundingStatusID, Int32 officeID, Int32 returnID)
		{
			string query = @"SELECT * FROM [TEMP_FUNDING_STATUS] WHERE ";
			query += "[TEMP_FUNDING_STATUSID] = " + tempFundingStatusID + " AND [OFFICEID] = " + officeID + " AND [RETURN_ID] = " + returnID + "";

			DataTable data = GetData(query);

			if (data.Rows.Count == 0) return null;

			var row = data.Rows[0];

			return ToModel(row);
		}

                
        /// <summary>
        /// Builds one INSERT in two stages, first the column list as {NAME} tokens and then the
        /// quoted values in the same order, and runs it with ExecuteNonQuery. Returns null in every
        /// case, so nothing from the insert reaches the caller.
        /// </summary>
        public TempFundingStatus Add(TempFundingStatus Tempfundingstatus)
        {
                StringBuilder stringBuilder = new StringBuilder("INSERT INTO [TEMP_FUNDING_STATUS] (");
                stringBuilder.Append("{TEMP_FUNDING_STATUSID}");
                stringBuilder.Append("{OFFICEID}");
                stringBuilder.Append("{RETURN_ID}");
                stringBuilder.Append("{BANK_INDICATOR}");                stringBuilder.Append("{TAXPAYER_NAME}");                stringBuilder.Append("{TAXPAYER_PRIMARY_SSN}");                stringBuilder.Append("{FUNDING_STATUS}");                stringBuilder.Append("{FUNDING_AMOUNT_STATUS}");                stringBuilder.Append("{SB_FEE}");                stringBuilder.Append("{REQUESTED_REFUND}");                stringBuilder.Append("{FUNDING_RECORD_REFUND_AMOUNT}");                stringBuilder.Append("{PROCSTAT}");                stringBuilder.Append(") VALUES (");
                // The three replacements turn "{A}{B}" into "[A], [B]". This runs before any value
                // is appended, so braces inside the data are left untouched.
                stringBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
                stringBuilder.Append($"'{Tempfundingstatus.TempFundingStatusID.ToString()}', ");
                stringBuilder.Append($"'{Tempfundingstatus.OfficeID.ToString()}', ");
                stringBuilder.Append($"'{Tempfundingstatus.ReturnID.ToString()}', ");
                // The ")" appended after BankIndicator is removed again by the one-character cut
                // below. The builder therefore still ends in "', " and the next value continues
                // the same list.
                stringBuilder.Append($"'{Tempfundingstatus.BankIndicator}', ");                stringBuilder.Append(")");
                stringBuilder.Length -= 1;
                // Each single quote in a string value is doubled, so it's becomes 'it''s'. A null
                // property gives the empty literal '' rather than SQL NULL.
                stringBuilder.Append($"'{Tempfundingstatus.TaxpayerName?.Replace("'", "''")}', ");
                stringBuilder.Append($"'{Tempfundingstatus.TaxpayerPrimarySsn?.Replace("'", "''")}', ");
                stringBuilder.Append($"'{Tempfundingstatus.FundingStatus?.Replace("'", "''")}', ");
                stringBuilder.Append($"'{Tempfundingstatus.FundingAmountStatus?.Replace("'", "''")}', ");
                // Floats are formatted with the invariant culture, so the decimal mark is always a
                // dot, as in 12.5.
                stringBuilder.Append($"'{Tempfundingstatus.SBFee.ToString(CultureInfo.InvariantCulture)}', ");
                stringBuilder.Append($"'{Tempfundingstatus.RequestedRefund.ToString(CultureInfo.InvariantCulture)}', ");
                stringBuilder.Append($"'{Tempfundingstatus.FundingRecordRefundAmount.ToString(CultureInfo.InvariantCulture)}', ");
                stringBuilder.Append($"'{Tempfundingstatus.ProcessStatus?.Replace("'", "''")}', ");
                // Drops the trailing ", " left by the last value before the VALUES list is closed.
                stringBuilder.Length -= 2;
                stringBuilder.Append(")");

			string query = stringBuilder.ToString();
            
			ExecuteNonQuery(query);

            return null;
        }

        /// <summary>
        /// Inserts the items one at a time, each as its own statement, in list order. Returns
        /// list.Count rather than a count read back from the database; an empty list runs no query
        /// and returns 0.
        /// </summary>
        public int Add(List<TempFundingStatus> list)
		{
			foreach (var item in list)
			{
				Add(item);
			}

			return list.Count;
		}

        /// <summary>
        /// Writes one column on the rows matching the three keys. A ] in the column name is doubled
        /// so the name stays inside its brackets, for example A]B becomes [A]]B]. The value always
        /// goes in as a quoted string with its quotes doubled, and a null value becomes ''.
        /// </summary>
        public void UpdateField(int tempFundingStatusID, int officeID, int returnID, string fieldName, string value)
        {
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += "[TEMP_FUNDING_STATUSID] = " + tempFundingStatusID + " AND [OFFICEID] = " + officeID + " AND [RETURN_ID] = " + returnID;
            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Unpacks a ChangeRequest into the field-name and value overload.
        /// </summary>
        public void UpdateField(int tempFundingStatusID, int officeID, int returnID, ChangeRequest change)
        {
            UpdateField( tempFundingStatusID, officeID, returnID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Issues one UPDATE per entry in FieldUpdates, in that order, taking each value from
        /// update.Item through GetValue. Three listed fields therefore mean three separate
        /// ExecuteNonQuery calls.
        /// </summary>
        public void Update(int tempFundingStatusID, int officeID, int returnID, BatchUpdateModel<TempFundingStatus> update)
        {
            foreach (var field in update.FieldUpdates)
            {
                UpdateField( tempFundingStatusID, officeID, returnID, field, update.Item.GetValue(field));
            }            
        }

		/// <summary>
		/// Removes the rows that match all three keys. The ints are concatenated the same way as in
		/// Get.
		/// </summary>
		public void Delete(Int32 tempFundingStatusID, Int32 officeID, Int32 returnID)
		{
			string query = @"DELETE FROM [TEMP_FUNDING_STATUS] WHERE ";
			query += "[TEMP_FUNDING_STATUSID] = " + tempFundingStatusID + " AND [OFFICEID] = " + officeID + " AND [RETURN_ID] = " + returnID;
			ExecuteNonQuery(query);
		}

	}

}
