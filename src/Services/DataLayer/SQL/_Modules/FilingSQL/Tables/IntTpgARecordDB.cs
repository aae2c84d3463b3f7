/*
 * Maps rows of the INT_TPG_A_RECORD table to IntTpgARecord models and back, building every
 * statement as SQL text that the inherited helpers GetData, GetCount and ExecuteNonQuery run.
 * Reads fetch a DataTable through GetData and pass each DataRow through ToModel, which copies its
 * 85 columns into model properties by name. Writes build INSERT, UPDATE or DELETE text inline,
 * quoting values and doubling apostrophes, then hand it to ExecuteNonQuery. The INSERT column list
 * and value list in Add must keep the same 85 entries in the same order, or values land in the
 * wrong columns.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using IntTpgARecordFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntTpgARecord;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Derives from BaseSQLTable for its query helpers and adds only the table-specific mapping and
    /// statement text; it declares no instance fields of its own, only the TABLE_NAME constant.
    /// </summary>
    public class IntTpgARecordDB : BaseSQLTable
    {
        /// <summary>
        /// Copies one DataRow into a new IntTpgARecord by column name; an unknown column name makes
        /// the DataRow indexer throw, and the catch below absorbs that, so the names here must
        /// match the table exactly.
        /// </summary>
        private IntTpgARecord ToModel(DataRow row)
        {
            // Created before the try so that a partly filled model can still be returned if a
            // conversion fails midway.
            IntTpgARecord retVal = new IntTpgARecord();

            try
            {
            // Only the integer and DateTime columns go through DbValue before conversion; the text
            // columns hand the raw cell straight to Convert.ToString.
            retVal.IntTpgARecordID = Convert.ToInt32(DbValue(row["INT_TPG_A_RECORDID"]));
            // Convert.ToString turns a DBNull cell into an empty string, so a null text column
            // comes back as "" rather than null.
            retVal.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
            // ProcessDate, AddDate and UpdateDate are the only DateTime properties; Add writes
            // each of them back in the yyyy-MM-ddTHH:mm:ss form.
            retVal.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
            retVal.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
            retVal.Type = Convert.ToString(row["TYPE"]);
            retVal.SubType = Convert.ToString(row["SUBTYPE"]);
            retVal.PrimarySSN = Convert.ToString(row["PRIMARY_SSN"]);
            retVal.SecondarySSN = Convert.ToString(row["SECONDARY_SSN"]);
            retVal.MasterEfin = Convert.ToString(row["MASTER_EFIN"]);
            retVal.EFIN = Convert.ToString(row["EFIN"]);
            retVal.OfficeIdent = Convert.ToString(row["OFFICE_IDENT"]);
            retVal.AckRefundAmount = Convert.ToString(row["ACK_REFUND_AMOUNT"]);
            retVal.DisbNumber = Convert.ToString(row["DISB_NUMBER"]);
            retVal.BankPrintedCheckBpc = Convert.ToString(row["BANK_PRINTED_CHECK_BPC"]);
            retVal.BpcDisbAmount = Convert.ToString(row["BPC_DISB_AMOUNT"]);
            retVal.BpcSeqNumber = Convert.ToString(row["BPC_SEQ_NUMBER"]);
            retVal.BpcDisbDate = Convert.ToString(row["BPC_DISB_DATE"]);
            retVal.BpcStopDate = Convert.ToString(row["BPC_STOP_DATE"]);
            retVal.SitePrintedCheckSpc = Convert.ToString(row["SITE_PRINTED_CHECK_SPC"]);
            retVal.SpcDisbAmount = Convert.ToString(row["SPC_DISB_AMOUNT"]);
            retVal.SpcSeqNumber = Convert.ToString(row["SPC_SEQ_NUMBER"]);
            retVal.SpcDisbDate = Convert.ToString(row["SPC_DISB_DATE"]);
            retVal.SpcStopDate = Convert.ToString(row["SPC_STOP_DATE"]);
            retVal.DirectDepositDd = Convert.ToString(row["DIRECT_DEPOSIT_DD"]);
            retVal.DDDisbAmount = Convert.ToString(row["DD_DISB_AMOUNT"]);
            retVal.DDDisbDate = Convert.ToString(row["DD_DISB_DATE"]);
            retVal.DDRetDate = Convert.ToString(row["DD_RET_DATE"]);
            retVal.DDRtn = Convert.ToString(row["DD_RTN"]);
            retVal.DDDan = Convert.ToString(row["DD_DAN"]);
            retVal.DDAccountType = Convert.ToString(row["DD_ACCOUNT_TYPE"]);
            retVal.BankIndicator = Convert.ToString(row["BANK_INDICATOR"]);
            retVal.FeeInterceptCollectedAmount = Convert.ToString(row["FEE_INTERCEPT_COLLECTED_AMOUNT"]);
            retVal.FeeInterceptToCollectAmount = Convert.ToString(row["FEE_INTERCEPT_TO_COLLECT_AMOUNT"]);
            retVal.MasterAdvancePaid = Convert.ToString(row["MASTER_ADVANCE_PAID"]);
            retVal.AdvancePlusInterest = Convert.ToString(row["ADVANCE_PLUS_INTEREST"]);
            retVal.BankTransferBt = Convert.ToString(row["BANK_TRANSFER_BT"]);
            retVal.BTDisbAmount = Convert.ToString(row["BT_DISB_AMOUNT"]);
            retVal.BTDisbDate = Convert.ToString(row["BT_DISB_DATE"]);
            retVal.BTRetDate = Convert.ToString(row["BT_RET_DATE"]);
            retVal.CashCardCc = Convert.ToString(row["CASH_CARD_CC"]);
            retVal.CCDisbAmount = Convert.ToString(row["CC_DISB_AMOUNT"]);
            retVal.CCDisbDate = Convert.ToString(row["CC_DISB_DATE"]);
            retVal.CCRetDate = Convert.ToString(row["CC_RET_DATE"]);
            retVal.CCNumber = Convert.ToString(row["CC_NUMBER"]);
            retVal.DisbursementFeeProOnly = Convert.ToString(row["DISBURSEMENT_FEE_PRO_ONLY"]);
            retVal.BalDueMinusBaseBankFee = Convert.ToString(row["BAL_DUE_MINUS_BASE_BANK_FEE"]);
            retVal.TotalXcolDebtDisbAmount = Convert.ToString(row["TOTAL_XCOL_DEBT_DISB_AMOUNT"]);
            retVal.DebtDisbursementIndicator = Convert.ToString(row["DEBT_DISBURSEMENT_INDICATOR"]);
            retVal.BalanceDueToTaxpayer = Convert.ToString(row["BALANCE_DUE_TO_TAXPAYER"]);
            retVal.ProductIndicator = Convert.ToString(row["PRODUCT_INDICATOR"]);
            retVal.TotalPreparerDebtDisbAmount = Convert.ToString(row["TOTAL_PREPARER_DEBT_DISB_AMOUNT"]);
            retVal.TpgInternalUseE = Convert.ToString(row["TPG_INTERNAL_USE_E"]);
            retVal.TotalOtherDebtDisbAmount = Convert.ToString(row["TOTAL_OTHER_DEBT_DISB_AMOUNT"]);
            retVal.HeldDisbursement = Convert.ToString(row["HELD_DISBURSEMENT"]);
            retVal.CancelDate = Convert.ToString(row["CANCEL_DATE"]);
            retVal.IrsFundedAmount = Convert.ToString(row["IRS_FUNDED_AMOUNT"]);
            retVal.StateFundedAmount = Convert.ToString(row["STATE_FUNDED_AMOUNT"]);
            retVal.AdjustmentIndicator = Convert.ToString(row["ADJUSTMENT_INDICATOR"]);
            retVal.TransmitterFeeDisbTotal = Convert.ToString(row["TRANSMITTER_FEE_DISB_TOTAL"]);
            retVal.MasterEfinFeeDisbTotal = Convert.ToString(row["MASTER_EFIN_FEE_DISB_TOTAL"]);
            retVal.SiteFeeDisbTotal = Convert.ToString(row["SITE_FEE_DISB_TOTAL"]);
            retVal.StateOfAdjustment = Convert.ToString(row["STATE_OF_ADJUSTMENT"]);
            retVal.TpgInternalUseE1 = Convert.ToString(row["TPG_INTERNAL_USE_E_1"]);
            retVal.TpgInternalUseE2 = Convert.ToString(row["TPG_INTERNAL_USE_E_2"]);
            retVal.DisbursementTime = Convert.ToString(row["DISBURSEMENT_TIME"]);
            retVal.Filler0 = Convert.ToString(row["FILLER0"]);
            retVal.APR = Convert.ToString(row["APR"]);
            retVal.BankFee = Convert.ToString(row["BANK_FEE"]);
            retVal.PrimaryLastName = Convert.ToString(row["PRIMARY_LAST_NAME"]);
            retVal.AccountHandlingFee = Convert.ToString(row["ACCOUNT_HANDLING_FEE"]);
            retVal.AmountPreviouslyPaid = Convert.ToString(row["AMOUNT_PREVIOUSLY_PAID"]);
            retVal.DeceasedIndicator = Convert.ToString(row["DECEASED_INDICATOR"]);
            retVal.TransmitterGuid = Convert.ToString(row["TRANSMITTER_GUID"]);
            retVal.StateBankFee = Convert.ToString(row["STATE_BANK_FEE"]);
            retVal.FeeAdvanceIndicatorProOnly = Convert.ToString(row["FEE_ADVANCE_INDICATOR_PRO_ONLY"]);
            retVal.TotalPosFees = Convert.ToString(row["TOTAL_POS_FEES"]);
            retVal.ProcessingFeeProOnly = Convert.ToString(row["PROCESSING_FEE_PRO_ONLY"]);
            retVal.Filler1 = Convert.ToString(row["FILLER1"]);
            retVal.Filler2 = Convert.ToString(row["FILLER2"]);
            retVal.RecordData = Convert.ToString(row["RECORD_DATA"]);
            retVal.AddInt = Convert.ToString(row["ADDINT"]);
            retVal.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
            retVal.UpdateInt = Convert.ToString(row["UPDINT"]);
            retVal.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
            retVal.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
              // The exception is written to the console and not rethrown, so the caller gets a
              // model whose properties from the failing column onward keep their default values.
              Console.WriteLine(ex.Message);
            }
            return retVal;
        }

        /// <summary>
        /// Used by GetSize and UpdateField; the other statements spell the table name out
        /// literally, so renaming the table means changing both the constant and those strings.
        /// </summary>
        public const string TABLE_NAME = "INT_TPG_A_RECORD";

        /// <summary>
        /// Iterator method: nothing runs when GetPage is called, and the query is issued only once
        /// the caller starts enumerating; every row is loaded into one DataTable before the first
        /// model is yielded.
        /// </summary>
        public IEnumerable<IntTpgARecord> GetPage(int pageSize, int pageNumber)
        {
            string sql = @"SELECT * FROM [INT_TPG_A_RECORD]";
            DataTable dt = GetData(sql);
            foreach (DataRow dataRow in dt.Rows)
            {
              // Each row is mapped only as the caller advances, so any console message from
              // ToModel appears during enumeration rather than at the call.
              yield return ToModel(dataRow);
            }
        }

        /// <summary>
        /// Row count comes from the inherited GetCount, given the TABLE_NAME constant.
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<IntTpgARecord> Search(IntTpgARecordFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// The integer key is formatted straight into the WHERE clause; for example Get(42) runs
        /// SELECT * FROM [INT_TPG_A_RECORD] WHERE [INT_TPG_A_RECORDID] = 42.
        /// </summary>
        public IntTpgARecord Get(int intTpgARecordID)
        {
            string sql = @"SELECT * FROM [INT_TPG_A_RECORD] WHERE ";
            sql += $"[INT_TPG_A_RECORDID] = {intTpgARecordID}";
            DataTable dt = GetData(sql);
            // No matching row yields null, so callers must check the result before using it.
            if (dt.Rows.Count == 0) { return null; }
            // If more than one row carries the same ID, only the first row GetData returns is
            // mapped.
            DataRow dr = dt.Rows[0];
            return ToModel(dr);
        }

        /// <summary>
        /// Builds a single INSERT whose column list and value list are produced in the same fixed
        /// order, then executes it; the key column is part of the list, so the caller supplies
        /// IntTpgARecordID.
        /// </summary>
        public IntTpgARecord Add(IntTpgARecord Inttpgarecord)
        {
            StringBuilder builder = new StringBuilder("INSERT INTO [INT_TPG_A_RECORD] (");
            // Column names are first appended as back-to-back {NAME} tokens with no separators;
            // the Replace chain further down turns them into a bracketed, comma-separated list.
            builder.Append("{INT_TPG_A_RECORDID}");
            builder.Append("{PROCSTAT}");
            builder.Append("{PROCDTE}");
            builder.Append("{OFFICEID}");
            builder.Append("{TYPE}");
            builder.Append("{SUBTYPE}");
            builder.Append("{PRIMARY_SSN}");
            builder.Append("{SECONDARY_SSN}");
            builder.Append("{MASTER_EFIN}");
            builder.Append("{EFIN}");
            builder.Append("{OFFICE_IDENT}");
            builder.Append("{ACK_REFUND_AMOUNT}");
            builder.Append("{DISB_NUMBER}");
            builder.Append("{BANK_PRINTED_CHECK_BPC}");
            builder.Append("{BPC_DISB_AMOUNT}");
            builder.Append("{BPC_SEQ_NUMBER}");
            builder.Append("{BPC_DISB_DATE}");
            builder.Append("{BPC_STOP_DATE}");
            builder.Append("{SITE_PRINTED_CHECK_SPC}");
            builder.Append("{SPC_DISB_AMOUNT}");
            builder.Append("{SPC_SEQ_NUMBER}");
            builder.Append("{SPC_DISB_DATE}");
            builder.Append("{SPC_STOP_DATE}");
            builder.Append("{DIRECT_DEPOSIT_DD}");
            builder.Append("{DD_DISB_AMOUNT}");
            builder.Append("{DD_DISB_DATE}");
            builder.Append("{DD_RET_DATE}");
            builder.Append("{DD_RTN}");
            builder.Append("{DD_DAN}");
            builder.Append("{DD_ACCOUNT_TYPE}");
            builder.Append("{BANK_INDICATOR}");
            builder.Append("{FEE_INTERCEPT_COLLECTED_AMOUNT}");
            builder.Append("{FEE_INTERCEPT_TO_COLLECT_AMOUNT}");
            builder.Append("{MASTER_ADVANCE_PAID}");
            builder.Append("{ADVANCE_PLUS_INTEREST}");
            builder.Append("{BANK_TRANSFER_BT}");
            builder.Append("{BT_DISB_AMOUNT}");
            builder.Append("{BT_DISB_DATE}");
            builder.Append("{BT_RET_DATE}");
            builder.Append("{CASH_CARD_CC}");
            builder.Append("{CC_DISB_AMOUNT}");
            builder.Append("{CC_DISB_DATE}");
            builder.Append("{CC_RET_DATE}");
            builder.Append("{CC_NUMBER}");
            builder.Append("{DISBURSEMENT_FEE_PRO_ONLY}");
            builder.Append("{BAL_DUE_MINUS_BASE_BANK_FEE}");
            builder.Append("{TOTAL_XCOL_DEBT_DISB_AMOUNT}");
            builder.Append("{DEBT_DISBURSEMENT_INDICATOR}");
            builder.Append("{BALANCE_DUE_TO_TAXPAYER}");
            builder.Append("{PRODUCT_INDICATOR}");
            builder.Append("{TOTAL_PREPARER_DEBT_DISB_AMOUNT}");
            builder.Append("{TPG_INTERNAL_USE_E}");
            builder.Append("{TOTAL_OTHER_DEBT_DISB_AMOUNT}");
            builder.Append("{HELD_DISBURSEMENT}");
            builder.Append("{CANCEL_DATE}");
            builder.Append("{IRS_FUNDED_AMOUNT}");
            builder.Append("{STATE_FUNDED_AMOUNT}");
            builder.Append("{ADJUSTMENT_INDICATOR}");
            builder.Append("{TRANSMITTER_FEE_DISB_TOTAL}");
            builder.Append("{MASTER_EFIN_FEE_DISB_TOTAL}");
            builder.Append("{SITE_FEE_DISB_TOTAL}");
            builder.Append("{STATE_OF_ADJUSTMENT}");
            builder.Append("{TPG_INTERNAL_USE_E_1}");
            builder.Append("{TPG_INTERNAL_USE_E_2}");
            builder.Append("{DISBURSEMENT_TIME}");
            builder.Append("{FILLER0}");
            builder.Append("{APR}");
            builder.Append("{BANK_FEE}");
            builder.Append("{PRIMARY_LAST_NAME}");
            builder.Append("{ACCOUNT_HANDLING_FEE}");
            builder.Append("{AMOUNT_PREVIOUSLY_PAID}");
            builder.Append("{DECEASED_INDICATOR}");
            builder.Append("{TRANSMITTER_GUID}");
            builder.Append("{STATE_BANK_FEE}");
            builder.Append("{FEE_ADVANCE_INDICATOR_PRO_ONLY}");
            builder.Append("{TOTAL_POS_FEES}");
            builder.Append("{PROCESSING_FEE_PRO_ONLY}");
            builder.Append("{FILLER1}");
            builder.Append("{FILLER2}");
            builder.Append("{RECORD_DATA}");
            builder.Append("{ADDINT}");
            builder.Append("{ADDDTE}");
            builder.Append("{UPDINT}");
            builder.Append("{UPDDTE}");
            builder.Append("{NOTES}");
            // For {A}{B}{C}, the first Replace gives {A], [B], [C}, the second [A], [B], [C}, and
            // the third [A], [B], [C]. The order matters: replacing single braces first would
            // leave no }{ pair for the first pattern to match.
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            // Appended only after the Replace chain, so braces inside the values that follow are
            // never rewritten into brackets.
            builder.Append(") VALUES (");
            // Every value, numbers included, is wrapped in single quotes and followed by a comma
            // and space; the separator after the last value is trimmed below.
            builder.Append($"'{Inttpgarecord.IntTpgARecordID.ToString()}', ");
            // Apostrophes are doubled, so it's becomes 'it''s'; a null property makes the ?.
            // expression null, which interpolation renders as nothing, so null is stored as an
            // empty string.
            builder.Append($"'{Inttpgarecord.ProcessStatus?.Replace("'", "''")}', ");
            // DateTime values use a fixed pattern with a T separator and no fractional seconds, so
            // any sub-second part is dropped on insert.
            builder.Append($"'{Inttpgarecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{Inttpgarecord.OfficeID.ToString()}', ");
           
            builder.Append($"'{Inttpgarecord.Type?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.SubType?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.PrimarySSN?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.SecondarySSN?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.MasterEfin?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.EFIN?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.OfficeIdent?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.AckRefundAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.DisbNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.BankPrintedCheckBpc?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.BpcDisbAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.BpcSeqNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.BpcDisbDate?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.BpcStopDate?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.SitePrintedCheckSpc?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.SpcDisbAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.SpcSeqNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.SpcDisbDate?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.SpcStopDate?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.DirectDepositDd?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.DDDisbAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.DDDisbDate?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.DDRetDate?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.DDRtn?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.DDDan?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.DDAccountType?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.BankIndicator?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.FeeInterceptCollectedAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.FeeInterceptToCollectAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.MasterAdvancePaid?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.AdvancePlusInterest?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.BankTransferBt?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.BTDisbAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.BTDisbDate?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.BTRetDate?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.CashCardCc?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.CCDisbAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.CCDisbDate?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.CCRetDate?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.CCNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.DisbursementFeeProOnly?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.BalDueMinusBaseBankFee?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.TotalXcolDebtDisbAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.DebtDisbursementIndicator?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.BalanceDueToTaxpayer?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.ProductIndicator?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.TotalPreparerDebtDisbAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.TpgInternalUseE?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.TotalOtherDebtDisbAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.HeldDisbursement?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.CancelDate?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.IrsFundedAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.StateFundedAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.AdjustmentIndicator?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.TransmitterFeeDisbTotal?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.MasterEfinFeeDisbTotal?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.SiteFeeDisbTotal?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.StateOfAdjustment?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.TpgInternalUseE1?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.TpgInternalUseE2?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.DisbursementTime?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.Filler0?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.APR?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.BankFee?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.PrimaryLastName?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.AccountHandlingFee?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.AmountPreviouslyPaid?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.DeceasedIndicator?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.TransmitterGuid?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.StateBankFee?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.FeeAdvanceIndicatorProOnly?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.TotalPosFees?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.ProcessingFeeProOnly?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.Filler1?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.Filler2?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.RecordData?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.AddInt?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{Inttpgarecord.UpdateInt?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgarecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{Inttpgarecord.Notes?.Replace("'", "''")}', ");
            // Removes the final comma and space left by the last value, so the value list closes
            // with a bare parenthesis.
            builder.Length -= 2;
            builder.Append(")");

            string sql = builder.ToString();

            ExecuteNonQuery(sql);
            // The caller receives null rather than the inserted record; reading it back takes a
            // Get with the same ID.
            return null;
        }

        /// <summary>
        /// Inserts each item with its own INSERT statement, in list order; a null list throws at
        /// the foreach before any insert runs.
        /// </summary>
        public int Add(List<IntTpgARecord> list)
        {
            foreach (IntTpgARecord obj in list)
            {
                Add(obj);   
            }
            // The count is the number of items passed in, read after every Add call has returned.
            return list.Count;
        }

        /// <summary>
        /// Updates one column of one row. The column name is bracketed with any ] doubled, so a]b
        /// becomes [a]]b]; the value is always sent as a quoted string with apostrophes doubled,
        /// and a null value becomes ''. For example UpdateField(7, "NOTES", "x") runs UPDATE
        /// [INT_TPG_A_RECORD] SET [NOTES] = 'x' WHERE [INT_TPG_A_RECORDID] = 7.
        /// </summary>
        public void UpdateField(int intTpgARecordID, string fieldName, string value)
        {
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[INT_TPG_A_RECORDID] = {intTpgARecordID}";
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Unpacks a ChangeRequest into its FieldName and Data; a null change throws a
        /// NullReferenceException before any SQL is built.
        /// </summary>
        public void UpdateField(int intTpgARecordID, ChangeRequest change)
        {
            UpdateField(intTpgARecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Issues one UPDATE per name in FieldUpdates, in that order; no transaction is opened
        /// here, so if a later statement fails the earlier ones stay applied. An empty FieldUpdates
        /// sends nothing.
        /// </summary>
        public void Update(int intTpgARecordID, BatchUpdateModel<IntTpgARecord> update)
        {
            foreach (string field in update.FieldUpdates)
            {
                // The value for each field is looked up on the model by its name through GetValue
                // and passed on as the string that UpdateField quotes.
                UpdateField(intTpgARecordID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Deletes by key with the integer formatted into the text; when no row has that ID the
        /// statement affects zero rows and nothing here reports it.
        /// </summary>
        public void Delete(int intTpgARecordID)
        {
            string sql = @"DELETE FROM [INT_TPG_A_RECORD] WHERE ";
            sql += $"[INT_TPG_A_RECORDID] = {intTpgARecordID}";
            ExecuteNonQuery(sql);
        }
    }
}
