/*
 * Moves IntTpgURecord models to and from the INT_TPG_U_RECORD table by building SQL text and
 * passing it to the inherited BaseSQLTable helpers GetData, GetCount and ExecuteNonQuery. Reads
 * (GetPage, Search, Get) fetch a DataTable and turn each row into a model through ToModel. Writes
 * (Add, UpdateField, Update, Delete) build INSERT, UPDATE or DELETE statements in which string
 * values sit inside single quotes with any embedded quote doubled. Rows are addressed by the
 * integer INT_TPG_U_RECORDID column. The column names in ToModel must match the table, and the two
 * lists in Add must stay in the same order.
 */
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	/// <summary>
	/// Holds no state of its own: every method builds its query text fresh and runs it through the
	/// inherited helpers, so one instance can serve any number of calls.
	/// </summary>
	public class IntTpgURecordDB : BaseSQLTable
	{
		//*
		//* Converts a data row into a typed model object.
		//*
        private IntTpgURecord ToModel(DataRow row)
        {
            // The model is created before the try block so that it is still returned when a
            // conversion fails; properties after the failing column then keep whatever values the
            // new object started with.
            IntTpgURecord model = new IntTpgURecord();

            try
            {
                // Only the ID, OFFICEID and the PROCDTE, ADDDTE and UPDDTE columns pass through
                // DbValue before conversion; the other columns go straight to Convert.ToString,
                // which turns a database NULL (DBNull) into an empty string rather than null.
                model.IntTpgURecordID = Convert.ToInt32(DbValue(row["INT_TPG_U_RECORDID"]));
                model.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                model.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                model.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                model.Type = Convert.ToString(row["TYPE"]);
                model.SubType = Convert.ToString(row["SUBTYPE"]);
                model.PrimarySSN = Convert.ToString(row["PRIMARY_SSN"]);
                model.SecondarySSN = Convert.ToString(row["SECONDARY_SSN"]);
                model.MasterEfin = Convert.ToString(row["MASTER_EFIN"]);
                model.EFIN = Convert.ToString(row["EFIN"]);
                model.OfficeIdent = Convert.ToString(row["OFFICE_IDENT"]);
                model.AckRefundAmount = Convert.ToString(row["ACK_REFUND_AMOUNT"]);
                model.AmountPaidDirectlyToYou = Convert.ToString(row["AMOUNT_PAID_DIRECTLY_TO_YOU"]);
                model.FeesPaidToEro = Convert.ToString(row["FEES_PAID_TO_ERO"]);
                model.TpgInternalUseE1 = Convert.ToString(row["TPG_INTERNAL_USE_E_1"]);
                model.TpgInternalUseE2 = Convert.ToString(row["TPG_INTERNAL_USE_E_2"]);
                model.AmountPaidToTpg = Convert.ToString(row["AMOUNT_PAID_TO_TPG"]);
                model.AmountPreviouslyPaid = Convert.ToString(row["AMOUNT_PREVIOUSLY_PAID"]);
                model.TotalLoanAmount = Convert.ToString(row["TOTAL_LOAN_AMOUNT"]);
                model.EstimatedAnnualPercentageRate = Convert.ToString(row["ESTIMATED_ANNUAL_PERCENTAGE_RATE"]);
                model.DisbNumber = Convert.ToString(row["DISB_NUMBER"]);
                model.DebtPaidToCrossCollection = Convert.ToString(row["DEBT_PAID_TO_CROSS_COLLECTION"]);
                model.TotalFederalDeposit = Convert.ToString(row["TOTAL_FEDERAL_DEPOSIT"]);
                model.TotalStateDeposit = Convert.ToString(row["TOTAL_STATE_DEPOSIT"]);
                model.CheckReissueFlag = Convert.ToString(row["CHECK_REISSUE_FLAG"]);
                model.TotalPreparerDebtDisbAmount = Convert.ToString(row["TOTAL_PREPARER_DEBT_DISB_AMOUNT"]);
                model.SiteRtFee = Convert.ToString(row["SITE_RT_FEE"]);
                model.TotalOtherDebtDisbAmount = Convert.ToString(row["TOTAL_OTHER_DEBT_DISB_AMOUNT"]);
                model.Filler0 = Convert.ToString(row["FILLER0"]);
                model.OriginalProductCode = Convert.ToString(row["ORIGINAL_PRODUCT_CODE"]);
                model.StateTaxOnProduct = Convert.ToString(row["STATE_TAX_ON_PRODUCT"]);
                model.StateTaxOnPosSales = Convert.ToString(row["STATE_TAX_ON_POS_SALES"]);
                model.FeesPaidToTransmitter = Convert.ToString(row["FEES_PAID_TO_TRANSMITTER"]);
                model.DebtPaidToDebtorBankName = Convert.ToString(row["DEBT_PAID_TO_DEBTOR_BANK_NAME"]);
                model.ZrecordNotSetUpIndicatorPro = Convert.ToString(row["ZRECORD_NOT_SET_UP_INDICATOR_PRO"]);
                model.AdjustmentIndicator = Convert.ToString(row["ADJUSTMENT_INDICATOR"]);
                model.StateOfAdjustment = Convert.ToString(row["STATE_OF_ADJUSTMENT"]);
                model.PrimaryLastName = Convert.ToString(row["PRIMARY_LAST_NAME"]);
                model.AccountHandlingFee = Convert.ToString(row["ACCOUNT_HANDLING_FEE"]);
                model.DisbursementFeePro = Convert.ToString(row["DISBURSEMENT_FEE_PRO"]);
                model.DeceasedIndicator = Convert.ToString(row["DECEASED_INDICATOR"]);
                model.StateBankFeePro = Convert.ToString(row["STATE_BANK_FEE_PRO"]);
                model.SpecialFee1Type = Convert.ToString(row["SPECIAL_FEE_1_TYPE"]);
                model.SpecialFee1Amount = Convert.ToString(row["SPECIAL_FEE_1_AMOUNT"]);
                model.SpecialFee2Type = Convert.ToString(row["SPECIAL_FEE_2_TYPE"]);
                model.SpecialFee2Amount = Convert.ToString(row["SPECIAL_FEE_2_AMOUNT"]);
                model.SpecialFee3Type = Convert.ToString(row["SPECIAL_FEE_3_TYPE"]);
                model.SpecialFee3Amount = Convert.ToString(row["SPECIAL_FEE_3_AMOUNT"]);
                model.Filler1 = Convert.ToString(row["FILLER1"]);
                model.TransmitterGuid = Convert.ToString(row["TRANSMITTER_GUID"]);
                model.FeesPaidToServiceBureau = Convert.ToString(row["FEES_PAID_TO_SERVICE_BUREAU"]);
                model.PosAmount = Convert.ToString(row["POS_AMOUNT"]);
                model.BankIndicator = Convert.ToString(row["BANK_INDICATOR"]);
                model.TpgInternalUseE3 = Convert.ToString(row["TPG_INTERNAL_USE_E_3"]);
                model.TpgInternalUseE4 = Convert.ToString(row["TPG_INTERNAL_USE_E_4"]);
                model.TpgInternalUseE5 = Convert.ToString(row["TPG_INTERNAL_USE_E_5"]);
                model.TpgInternalUseE6 = Convert.ToString(row["TPG_INTERNAL_USE_E_6"]);
                model.TpgInternalUseH1 = Convert.ToString(row["TPG_INTERNAL_USE_H_1"]);
                model.TpgInternalUseH2 = Convert.ToString(row["TPG_INTERNAL_USE_H_2"]);
                model.TpgInternalUseH3 = Convert.ToString(row["TPG_INTERNAL_USE_H_3"]);
                model.TpgInternalUseH4 = Convert.ToString(row["TPG_INTERNAL_USE_H_4"]);
                model.TpgInternalUseH5 = Convert.ToString(row["TPG_INTERNAL_USE_H_5"]);
                model.TpgInternalUseH6 = Convert.ToString(row["TPG_INTERNAL_USE_H_6"]);
                model.TpgInternalUseH7 = Convert.ToString(row["TPG_INTERNAL_USE_H_7"]);
                model.TpgInternalUseH8 = Convert.ToString(row["TPG_INTERNAL_USE_H_8"]);
                model.TpgInternalUseH9 = Convert.ToString(row["TPG_INTERNAL_USE_H_9"]);
                model.ProcessingFeeProOnly = Convert.ToString(row["PROCESSING_FEE_PRO_ONLY"]);
                model.Filler2 = Convert.ToString(row["FILLER2"]);
                model.TpgInternalUseE7 = Convert.ToString(row["TPG_INTERNAL_USE_E_7"]);
                model.AdvancePlusInterest = Convert.ToString(row["ADVANCE_PLUS_INTEREST"]);
                model.MasterAdvancePaid = Convert.ToString(row["MASTER_ADVANCE_PAID"]);
                model.Filler3 = Convert.ToString(row["FILLER3"]);
                model.RecordData = Convert.ToString(row["RECORD_DATA"]);
                model.AddInt = Convert.ToString(row["ADDINT"]);
                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = Convert.ToString(row["UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                // Any failure, such as a column name the row lacks (the DataRow indexer throws
                // ArgumentException) or a value Convert cannot turn into an int or DateTime, is
                // written to the console and swallowed, so callers get a partly filled model and
                // no exception.
                Console.WriteLine(ex.Message);
            }

            return model;
        }

		public IntTpgURecordDB()
		{
		}
		
		/// <summary>
		/// Used by GetSize and UpdateField; Get, GetPage, Add and Delete write the table name as a
		/// literal, so renaming the table means changing those strings too.
		/// </summary>
		public const string TABLE_NAME = "INT_TPG_U_RECORD";

		//*
		//* Retrieves all IntTpgURecord records; the paging arguments are not applied.
		//*
		public IEnumerable<IntTpgURecord> GetPage(int pageSize, int pageNumber)
		{
            // The whole table is read; pageSize and pageNumber never reach the query, so any pair
            // of values yields the same rows as GetPage(0, 0).
            String queryString = "SELECT * FROM [INT_TPG_U_RECORD]";
            // Because the method is an iterator, this query runs only when enumeration begins, and
            // runs again each time the result is enumerated anew.
            var table = GetData(queryString);

            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
		}

    /// <summary>
    /// Counting is handed to the base class by table name; no query text is built here.
    /// </summary>
    public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// The filter argument is never read: the method returns the same full-table enumeration as
        /// GetPage, with the same deferred execution.
        /// </summary>
        public IEnumerable<IntTpgURecord> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntTpgURecord filter)
        {
            return GetPage(0, 0);
        }



		//*
		//* Retrieves a IntTpgURecord record given a unique index.
		//*
		public IntTpgURecord Get(int intTpgURecordID)
		{
			StringBuilder sb = new StringBuilder();

                        sb.Append("SELECT * FROM [INT_TPG_U_RECORD] WHERE ");
                        
            // The ID is interpolated as an int, so the text holds only digits and an optional
            // minus sign and needs no quotes; for ID 42 the query ends with [INT_TPG_U_RECORDID] =
            // 42.
            sb.Append($"[INT_TPG_U_RECORDID] = {intTpgURecordID}");

            var table = GetData(sb.ToString());
            // No match returns null rather than an empty model, so callers must check the result.
            if (table.Rows.Count == 0)
            {
                return null;
            }

            // If more than one row matches, only the first is converted and the rest are ignored.
            DataRow row = table.Rows[0];

            return ToModel(row);
		}

		//*
		//* Adds a IntTpgURecord record.
		//*
		public IntTpgURecord Add(IntTpgURecord Inttpgurecord)
		{
			// Every column, INT_TPG_U_RECORDID included, takes its value from the model, so the
			// caller supplies the ID; the name list and the value list below must keep the same
			// column order.
			StringBuilder sb = new StringBuilder("INSERT INTO [INT_TPG_U_RECORD] (");

                        sb.Append("{INT_TPG_U_RECORDID}");
                        sb.Append("{PROCSTAT}");
            sb.Append("{PROCDTE}");
            sb.Append("{OFFICEID}");
            sb.Append("{TYPE}");
            sb.Append("{SUBTYPE}");
            sb.Append("{PRIMARY_SSN}");
            sb.Append("{SECONDARY_SSN}");
            sb.Append("{MASTER_EFIN}");
            sb.Append("{EFIN}");
            sb.Append("{OFFICE_IDENT}");
            sb.Append("{ACK_REFUND_AMOUNT}");
            sb.Append("{AMOUNT_PAID_DIRECTLY_TO_YOU}");
            sb.Append("{FEES_PAID_TO_ERO}");
            sb.Append("{TPG_INTERNAL_USE_E_1}");
            sb.Append("{TPG_INTERNAL_USE_E_2}");
            sb.Append("{AMOUNT_PAID_TO_TPG}");
            sb.Append("{AMOUNT_PREVIOUSLY_PAID}");
            sb.Append("{TOTAL_LOAN_AMOUNT}");
            sb.Append("{ESTIMATED_ANNUAL_PERCENTAGE_RATE}");
            sb.Append("{DISB_NUMBER}");
            sb.Append("{DEBT_PAID_TO_CROSS_COLLECTION}");
            sb.Append("{TOTAL_FEDERAL_DEPOSIT}");
            sb.Append("{TOTAL_STATE_DEPOSIT}");
            sb.Append("{CHECK_REISSUE_FLAG}");
            sb.Append("{TOTAL_PREPARER_DEBT_DISB_AMOUNT}");
            sb.Append("{SITE_RT_FEE}");
            sb.Append("{TOTAL_OTHER_DEBT_DISB_AMOUNT}");
            sb.Append("{FILLER0}");
            sb.Append("{ORIGINAL_PRODUCT_CODE}");
            sb.Append("{STATE_TAX_ON_PRODUCT}");
            sb.Append("{STATE_TAX_ON_POS_SALES}");
            sb.Append("{FEES_PAID_TO_TRANSMITTER}");
            sb.Append("{DEBT_PAID_TO_DEBTOR_BANK_NAME}");
            sb.Append("{ZRECORD_NOT_SET_UP_INDICATOR_PRO}");
            sb.Append("{ADJUSTMENT_INDICATOR}");
            sb.Append("{STATE_OF_ADJUSTMENT}");
            sb.Append("{PRIMARY_LAST_NAME}");
            sb.Append("{ACCOUNT_HANDLING_FEE}");
            sb.Append("{DISBURSEMENT_FEE_PRO}");
            sb.Append("{DECEASED_INDICATOR}");
            sb.Append("{STATE_BANK_FEE_PRO}");
            sb.Append("{SPECIAL_FEE_1_TYPE}");
            sb.Append("{SPECIAL_FEE_1_AMOUNT}");
            sb.Append("{SPECIAL_FEE_2_TYPE}");
            sb.Append("{SPECIAL_FEE_2_AMOUNT}");
            sb.Append("{SPECIAL_FEE_3_TYPE}");
            sb.Append("{SPECIAL_FEE_3_AMOUNT}");
            sb.Append("{FILLER1}");
            sb.Append("{TRANSMITTER_GUID}");
            sb.Append("{FEES_PAID_TO_SERVICE_BUREAU}");
            sb.Append("{POS_AMOUNT}");
            sb.Append("{BANK_INDICATOR}");
            sb.Append("{TPG_INTERNAL_USE_E_3}");
            sb.Append("{TPG_INTERNAL_USE_E_4}");
            sb.Append("{TPG_INTERNAL_USE_E_5}");
            sb.Append("{TPG_INTERNAL_USE_E_6}");
            sb.Append("{TPG_INTERNAL_USE_H_1}");
            sb.Append("{TPG_INTERNAL_USE_H_2}");
            sb.Append("{TPG_INTERNAL_USE_H_3}");
            sb.Append("{TPG_INTERNAL_USE_H_4}");
            sb.Append("{TPG_INTERNAL_USE_H_5}");
            sb.Append("{TPG_INTERNAL_USE_H_6}");
            sb.Append("{TPG_INTERNAL_USE_H_7}");
            sb.Append("{TPG_INTERNAL_USE_H_8}");
            sb.Append("{TPG_INTERNAL_USE_H_9}");
            sb.Append("{PROCESSING_FEE_PRO_ONLY}");
            sb.Append("{FILLER2}");
            sb.Append("{TPG_INTERNAL_USE_E_7}");
            sb.Append("{ADVANCE_PLUS_INTEREST}");
            sb.Append("{MASTER_ADVANCE_PAID}");
            sb.Append("{FILLER3}");
            sb.Append("{RECORD_DATA}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // Each name is first written as {NAME}; the replaces then turn neighbouring braces
            // into separators and brackets, so {A}{B}{C} becomes {A], [B], [C} and then [A], [B],
            // [C]. This runs before any value is appended, so braces inside the data are left
            // untouched.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            sb.Append(") VALUES (");
            // Numeric values are also placed inside quotes, as '42' for an ID of 42, so every
            // value reaches the statement as a string literal.
            sb.Append($"'{Inttpgurecord.IntTpgURecordID.ToString()}', ");
            // Doubling single quotes keeps a value inside its literal, turning it's into 'it''s';
            // a null property makes ?. yield null, which interpolates as nothing, so the column
            // receives an empty string '' instead of SQL NULL.
            sb.Append($"'{Inttpgurecord.ProcessStatus?.Replace("'", "''")}', ");
            // Dates use the fixed pattern yyyy-MM-ddTHH:mm:ss, which drops fractional seconds and
            // the DateTime kind.
            sb.Append($"'{Inttpgurecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Inttpgurecord.OfficeID.ToString()}', ");

            sb.Append($"'{Inttpgurecord.Type?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.PrimarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.SecondarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.MasterEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.EFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.OfficeIdent?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.AckRefundAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.AmountPaidDirectlyToYou?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.FeesPaidToEro?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseE1?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseE2?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.AmountPaidToTpg?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.AmountPreviouslyPaid?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TotalLoanAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.EstimatedAnnualPercentageRate?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.DisbNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.DebtPaidToCrossCollection?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TotalFederalDeposit?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TotalStateDeposit?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.CheckReissueFlag?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TotalPreparerDebtDisbAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.SiteRtFee?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TotalOtherDebtDisbAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.OriginalProductCode?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.StateTaxOnProduct?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.StateTaxOnPosSales?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.FeesPaidToTransmitter?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.DebtPaidToDebtorBankName?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.ZrecordNotSetUpIndicatorPro?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.AdjustmentIndicator?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.StateOfAdjustment?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.PrimaryLastName?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.AccountHandlingFee?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.DisbursementFeePro?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.DeceasedIndicator?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.StateBankFeePro?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.SpecialFee1Type?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.SpecialFee1Amount?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.SpecialFee2Type?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.SpecialFee2Amount?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.SpecialFee3Type?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.SpecialFee3Amount?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.Filler1?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TransmitterGuid?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.FeesPaidToServiceBureau?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.PosAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.BankIndicator?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseE3?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseE4?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseE5?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseE6?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseH1?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseH2?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseH3?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseH4?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseH5?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseH6?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseH7?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseH8?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseH9?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.ProcessingFeeProOnly?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.Filler2?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.TpgInternalUseE7?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.AdvancePlusInterest?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.MasterAdvancePaid?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.Filler3?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Inttpgurecord.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgurecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Inttpgurecord.Notes?.Replace("'", "''")}', ");
            // Every value is appended with a trailing ", ", so removing the last two characters
            // leaves the final NOTES literal directly before the closing parenthesis.
            sb.Length -= 2;
            sb.Append(")");

            string query = sb.ToString();
            ExecuteNonQuery(query);
            // The method always returns null rather than the stored record, so callers cannot read
            // the inserted row from the result.
            return null;
		}

		/// <summary>
		/// Inserts each model with its own statement in list order; if an Add throws, the loop
		/// stops and the exception propagates after the earlier statements have already run.
		/// </summary>
		public int Add(List<IntTpgURecord> list)
		{
			foreach (var model in list)
			{
				Add(model);
			}

			// Returns the number of models passed in, for example 3 for a three-item list, not a
			// count confirmed by the database.
			return list.Count();
		}

		//*
		//* Updates a specific field for a specific IntTpgURecord record.
		//*
		public void UpdateField(int intTpgURecordID, string fieldName, string value)
		{
			// The column name goes in brackets with any ] doubled, so A]B becomes [A]]B]; the
			// value goes in quotes with any ' doubled, and a null value is written as '' rather
			// than NULL.
			StringBuilder sb = new StringBuilder($"UPDATE [{TABLE_NAME}] " +
				$"SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ");

                        // The WHERE clause limits the change to the one ID; if no row has it, the
                        // statement changes nothing.
                        sb.Append($"[INT_TPG_U_RECORDID] = {intTpgURecordID}");

            string query = sb.ToString();

			ExecuteNonQuery(query);
		}

		//*
		//* Applies a single ChangeRequest to a IntTpgURecord record.
		//*
		public void UpdateField(int intTpgURecordID, ChangeRequest change)
		{
			// Unpacks the change into its column name and data and reuses the string overload, so
			// the same quoting applies.
			UpdateField(intTpgURecordID, change.FieldName, change.Data);
		}
		
		//*
		//* Applies a set of updates to a IntTpgURecord record.
		//*
		public void Update(int intTpgURecordID, BatchUpdateModel<IntTpgURecord> update)
		{
			// Sends one UPDATE per name in FieldUpdates, in that order, taking each value from
			// update.Item through GetValue; an empty FieldUpdates sends nothing.
			foreach (var fieldName in update.FieldUpdates)
			{
				// Each field is its own statement, so a failure on one leaves the fields before it
				// already sent.
				UpdateField(intTpgURecordID, fieldName, update.Item.GetValue(fieldName));
			}
		}
		
		//*
		//* Deletes a IntTpgURecord record based on unique index.
		//*
		public void Delete(int intTpgURecordID)
		{
			StringBuilder sb = new StringBuilder("DELETE FROM [INT_TPG_U_RECORD] WHERE ");

                        // As in Get, the int ID needs no quotes; an ID with no row deletes
                        // nothing.
                        sb.Append($"[INT_TPG_U_RECORDID] = {intTpgURecordID}");

			string query = sb.ToString();
			ExecuteNonQuery(query);
		}
	}
}
