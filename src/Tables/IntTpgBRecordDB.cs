/*
 * Maps rows of the INT_TPG_B_RECORD table to IntTpgBRecord model objects and back, writing each
 * SQL statement as text and passing it to the inherited GetData or ExecuteNonQuery. Reads go
 * through ToModel, which copies each column of a DataRow onto a property. The two IDs become ints
 * and the three dates become DateTime values; every other column becomes a string. Writes go the
 * other way: Add lists the columns and then the values in the same order. UpdateField, its
 * ChangeRequest overload and Update each change one column per statement for the row keyed by
 * INT_TPG_B_RECORDID. The class holds no fields besides the table name constant, so calls need no
 * particular order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Transactions;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// All database access goes through members inherited from BaseSQLTable (GetData, GetCount,
    /// ExecuteNonQuery, DbValue); the methods here only compose statement text and map result rows
    /// onto the model.
    /// </summary>
    public class IntTpgBRecordDB : BaseSQLTable
    {
        /// <summary>
        /// Only GetSize and UpdateField use this constant; the other statements spell the table
        /// name inline, so a rename has to touch both forms.
        /// </summary>
        public const string TABLE_NAME = "INT_TPG_B_RECORD";
        
		/// <summary>
		/// Builds one model from a row produced by SELECT *, reading 79 columns by name; a column
		/// missing from the result makes the DataRow indexer throw, and the catch below absorbs it.
		/// </summary>
		private jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgBRecord ToModel(DataRow row)
		{
			jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgBRecord result = new jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgBRecord();
			try
			{
				// The int and DateTime columns pass through DbValue before conversion. The string
				// columns pass the raw value, and Convert.ToString turns a database NULL (DBNull)
				// into an empty string, so NULL and empty text read back the same.
				result.IntTpgBRecordID 	= Convert.ToInt32(DbValue(row["INT_TPG_B_RECORDID"]));
				result.ProcessStatus 	= Convert.ToString(row["PROCSTAT"]);
				result.ProcessDate 	= Convert.ToDateTime(DbValue(row["PROCDTE"]));
				result.OfficeID 	= Convert.ToInt32(DbValue(row["OFFICEID"]));
				result.Type 	= Convert.ToString(row["TYPE"]);
				result.SubType 	= Convert.ToString(row["SUBTYPE"]);
				result.PrimarySSN 	= Convert.ToString(row["PRIMARY_SSN"]);
				result.SecondarySSN 	= Convert.ToString(row["SECONDARY_SSN"]);
				result.MasterEfin 	= Convert.ToString(row["MASTER_EFIN"]);
				result.EFIN 	= Convert.ToString(row["EFIN"]);
				result.OfficeIdent 	= Convert.ToString(row["OFFICE_IDENT"]);
				result.ErrorCode1 	= Convert.ToString(row["ERROR_CODE_1"]);
				result.ErrorCode2 	= Convert.ToString(row["ERROR_CODE_2"]);
				result.ErrorCode3 	= Convert.ToString(row["ERROR_CODE_3"]);
				result.ErrorCode4 	= Convert.ToString(row["ERROR_CODE_4"]);
				result.ErrorCode5 	= Convert.ToString(row["ERROR_CODE_5"]);
				result.ErrorCode6 	= Convert.ToString(row["ERROR_CODE_6"]);
				result.ErrorCode7 	= Convert.ToString(row["ERROR_CODE_7"]);
				result.ErrorCode8 	= Convert.ToString(row["ERROR_CODE_8"]);
				result.ErrorCode9 	= Convert.ToString(row["ERROR_CODE_9"]);
				result.ErrorCode10 	= Convert.ToString(row["ERROR_CODE_10"]);
				result.DisbNumber 	= Convert.ToString(row["DISB_NUMBER"]);
				result.BatchIdent 	= Convert.ToString(row["BATCH_IDENT"]);
				result.TotalDebtAmount 	= Convert.ToString(row["TOTAL_DEBT_AMOUNT"]);
				result.OriginalProductCode 	= Convert.ToString(row["ORIGINAL_PRODUCT_CODE"]);
				result.ZRecordNotSetUpIndicator 	= Convert.ToString(row["Z_RECORD_NOT_SET_UP_INDICATOR"]);
				result.PrimaryLastName 	= Convert.ToString(row["PRIMARY_LAST_NAME"]);
				result.TransmitterUse 	= Convert.ToString(row["TRANSMITTER_USE"]);
				result.TransmitterGuid 	= Convert.ToString(row["TRANSMITTER_GUID"]);
				result.Filler0 	= Convert.ToString(row["FILLER0"]);
				result.FilingYear 	= Convert.ToString(row["FILING_YEAR"]);
				result.EroFcaStatus 	= Convert.ToString(row["ERO_FCA_STATUS"]);
				result.EnrollmentSubStatus 	= Convert.ToString(row["ENROLLMENT_SUB_STATUS"]);
				result.EnrollmentStatus 	= Convert.ToString(row["ENROLLMENT_STATUS"]);
				result.ComplianceFlag 	= Convert.ToString(row["COMPLIANCE_FLAG"]);
				result.ALLOW_CARDS 	= Convert.ToString(row["ALLOW_CARDS"]);
				result.ZRecordUnlocked 	= Convert.ToString(row["Z_RECORD_UNLOCKED"]);
				result.DupePRecord2014SubCode 	= Convert.ToString(row["DUPE_P_RECORD_2014_SUB_CODE"]);
				result.Filler1 	= Convert.ToString(row["FILLER1"]);
				result.TransmitterID 	= Convert.ToString(row["TRANSMITTER_ID"]);
				result.FeePayFlag 	= Convert.ToString(row["FEE_PAY_FLAG"]);
				result.InstantCardOptIn 	= Convert.ToString(row["INSTANT_CARD_OPT_IN"]);
				result.FeeAdvanceOptIn 	= Convert.ToString(row["FEE_ADVANCE_OPT_IN"]);
				result.SpcSeqNumber 	= Convert.ToString(row["SPC_SEQ_NUMBER"]);
				result.FeeInterceptCollectedAmount 	= Convert.ToString(row["FEE_INTERCEPT_COLLECTED_AMOUNT"]);
				result.FeeInterceptToCollectAmount 	= Convert.ToString(row["FEE_INTERCEPT_TO_COLLECT_AMOUNT"]);
				result.TpgInternalUseG 	= Convert.ToString(row["TPG_INTERNAL_USE_G"]);
				result.TpgInternalUseI1 	= Convert.ToString(row["TPG_INTERNAL_USE_I_1"]);
				result.TpgInternalUseI5 	= Convert.ToString(row["TPG_INTERNAL_USE_I_5"]);
				result.TpgInternalUseI6 	= Convert.ToString(row["TPG_INTERNAL_USE_I_6"]);
				result.AckOrigination 	= Convert.ToString(row["ACK_ORIGINATION"]);
				result.TpgInternalUseI8 	= Convert.ToString(row["TPG_INTERNAL_USE_I_8"]);
				result.TpgInternalUseI9 	= Convert.ToString(row["TPG_INTERNAL_USE_I_9"]);
				result.FastCashAdvanceEnrollmentSubStatus 	= Convert.ToString(row["FAST_CASH_ADVANCE_ENROLLMENT_SUB_STATUS"]);
				result.PreseasonAdvanceOwed 	= Convert.ToString(row["PRESEASON_ADVANCE_OWED"]);
				result.AdvancePlusOptIn 	= Convert.ToString(row["ADVANCE_PLUS_OPT_IN"]);
				result.TaxpayerPreAckAdvanceStatus 	= Convert.ToString(row["TAXPAYER_PRE_ACK_ADVANCE_STATUS"]);
				result.TaxpayerFastCashAdvanceStatus 	= Convert.ToString(row["TAXPAYER_FAST_CASH_ADVANCE_STATUS"]);
				result.TaxpayerAdvancePlusStatus 	= Convert.ToString(row["TAXPAYER_ADVANCE_PLUS_STATUS"]);
				result.OtherDebtOwed 	= Convert.ToString(row["OTHER_DEBT_OWED"]);
				result.InseasonAdvanceOwed 	= Convert.ToString(row["INSEASON_ADVANCE_OWED"]);
				result.SoftwarePurchaseAssistanceOwed 	= Convert.ToString(row["SOFTWARE_PURCHASE_ASSISTANCE_OWED"]);
				result.EroTpAdvanceProgram 	= Convert.ToString(row["ERO_TP_ADVANCE_PROGRAM"]);
				result.PreAckAdvanceEligible 	= Convert.ToString(row["PRE_ACK_ADVANCE_ELIGIBLE"]);
				result.SpaStatusIndicator 	= Convert.ToString(row["SPA_STATUS_INDICATOR"]);
				result.ProductNameDesignation 	= Convert.ToString(row["PRODUCT_NAME_DESIGNATION"]);
				result.ErrorTextForErrorCode1 	= Convert.ToString(row["ERROR_TEXT_FOR_ERROR_CODE_1"]);
				result.CurrentProductIndicator 	= Convert.ToString(row["CURRENT_PRODUCT_INDICATOR"]);
				result.TransmitterEntityCustomerId 	= Convert.ToString(row["TRANSMITTER_ENTITY_CUSTOMER_ID"]);
				result.TransmitterTransactionID 	= Convert.ToString(row["TRANSMITTER_TRANSACTION_ID"]);
				result.SsbEfin 	= Convert.ToString(row["SSB_EFIN"]);
				result.SubSsbEfin 	= Convert.ToString(row["SUB_SSB_EFIN"]);
				result.Filler2 	= Convert.ToString(row["FILLER2"]);
				result.RecordData 	= Convert.ToString(row["RECORD_DATA"]);
				result.AddInt 	= Convert.ToString(row["ADDINT"]);
				// AddDate and UpdateDate are read exactly like ProcessDate; nothing in this class
				// sets them to the current time, either here or in Add.
				result.AddDate 	= Convert.ToDateTime(DbValue(row["ADDDTE"]));
				result.UpdateInt 	= Convert.ToString(row["UPDINT"]);
				result.UpdateDate 	= Convert.ToDateTime(DbValue(row["UPDDTE"]));
				result.Notes 	= Convert.ToString(row["NOTES"]);
			}
			catch (Exception exNot)
			{
				// Any failed conversion lands here. The message is written to the console and the
				// object is still returned, with the properties assigned before the failure set
				// and the rest at their defaults. For example, a bad PROCDTE leaves the ID and
				// ProcessStatus filled, but OfficeID and everything after it stay unset.
				Console.WriteLine(exNot.Message);
			}
			return result;
		}
		
        /// <summary>
        /// This is an iterator, so nothing is queried until the caller starts enumerating. At that
        /// point the whole SELECT result is loaded into a DataTable before the first model is
        /// yielded.
        /// </summary>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgBRecord> GetPage(int pageSize, int pageNumber)
        {
			string strSQlStatement = "SELECT * FROM [INT_TPG_B_RECORD]";
            DataTable dt = GetData(strSQlStatement);
            // Rows are mapped one at a time as they are yielded, so a caller that stops early
            // skips mapping the remaining rows, though the DataTable has already been filled.
            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }
        
		/// <summary>
		/// Counts rows through the base class using TABLE_NAME and returns the count as a long.
		/// </summary>
		public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }
        
		/// <summary>
		/// Delegates to GetPage, so the result is whatever GetPage yields, with the same deferred
		/// execution: no query runs until the sequence is enumerated.
		/// </summary>
		public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgBRecord> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntTpgBRecord filter)
        {
            return GetPage(0, 0);
        }
		
        /// <summary>
        /// The int key is written straight into the SQL text, so it needs no quoting. An empty
        /// result gives null, and if several rows shared the key only the first would be mapped.
        /// </summary>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgBRecord Get(int intTpgBRecordID)
        {
			string strSQlStatement = "SELECT * FROM [INT_TPG_B_RECORD] WHERE ";
			strSQlStatement 	  += $"[INT_TPG_B_RECORDID] = {intTpgBRecordID}";
            DataTable dt = GetData(strSQlStatement);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Builds a single INSERT in two halves, a column list and then a VALUES list. The entries
        /// must stay in exactly the same order, 79 of each here. Adding or removing a column means
        /// editing both halves at matching positions, and ToModel for reads.
        /// </summary>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgBRecord Add(jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgBRecord Inttpgbrecord)
        {
            var sb = new StringBuilder("INSERT INTO [INT_TPG_B_RECORD] (");
			// Column names are appended in braces with no separator between them; the Replace
			// chain after the list turns the run into a bracketed, comma-separated list.
			sb.Append("{INT_TPG_B_RECORDID}");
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
			sb.Append("{ERROR_CODE_1}");
			sb.Append("{ERROR_CODE_2}");
			sb.Append("{ERROR_CODE_3}");
			sb.Append("{ERROR_CODE_4}");
			sb.Append("{ERROR_CODE_5}");
			sb.Append("{ERROR_CODE_6}");
			sb.Append("{ERROR_CODE_7}");
			sb.Append("{ERROR_CODE_8}");
			sb.Append("{ERROR_CODE_9}");
			sb.Append("{ERROR_CODE_10}");
			sb.Append("{DISB_NUMBER}");
			sb.Append("{BATCH_IDENT}");
			sb.Append("{TOTAL_DEBT_AMOUNT}");
			sb.Append("{ORIGINAL_PRODUCT_CODE}");
			sb.Append("{Z_RECORD_NOT_SET_UP_INDICATOR}");
			sb.Append("{PRIMARY_LAST_NAME}");
			sb.Append("{TRANSMITTER_USE}");
			sb.Append("{TRANSMITTER_GUID}");
			sb.Append("{FILLER0}");
			sb.Append("{FILING_YEAR}");
			sb.Append("{ERO_FCA_STATUS}");
			sb.Append("{ENROLLMENT_SUB_STATUS}");
			sb.Append("{ENROLLMENT_STATUS}");
			sb.Append("{COMPLIANCE_FLAG}");
			sb.Append("{ALLOW_CARDS}");
			sb.Append("{Z_RECORD_UNLOCKED}");
			sb.Append("{DUPE_P_RECORD_2014_SUB_CODE}");
			sb.Append("{FILLER1}");
			sb.Append("{TRANSMITTER_ID}");
			sb.Append("{FEE_PAY_FLAG}");
			sb.Append("{INSTANT_CARD_OPT_IN}");
			sb.Append("{FEE_ADVANCE_OPT_IN}");
			sb.Append("{SPC_SEQ_NUMBER}");
			sb.Append("{FEE_INTERCEPT_COLLECTED_AMOUNT}");
			sb.Append("{FEE_INTERCEPT_TO_COLLECT_AMOUNT}");
			sb.Append("{TPG_INTERNAL_USE_G}");
			sb.Append("{TPG_INTERNAL_USE_I_1}");
			sb.Append("{TPG_INTERNAL_USE_I_5}");
			sb.Append("{TPG_INTERNAL_USE_I_6}");
			sb.Append("{ACK_ORIGINATION}");
			sb.Append("{TPG_INTERNAL_USE_I_8}");
			sb.Append("{TPG_INTERNAL_USE_I_9}");
			sb.Append("{FAST_CASH_ADVANCE_ENROLLMENT_SUB_STATUS}");
			sb.Append("{PRESEASON_ADVANCE_OWED}");
			sb.Append("{ADVANCE_PLUS_OPT_IN}");
			sb.Append("{TAXPAYER_PRE_ACK_ADVANCE_STATUS}");
			sb.Append("{TAXPAYER_FAST_CASH_ADVANCE_STATUS}");
			sb.Append("{TAXPAYER_ADVANCE_PLUS_STATUS}");
			sb.Append("{OTHER_DEBT_OWED}");
			sb.Append("{INSEASON_ADVANCE_OWED}");
			sb.Append("{SOFTWARE_PURCHASE_ASSISTANCE_OWED}");
			sb.Append("{ERO_TP_ADVANCE_PROGRAM}");
			sb.Append("{PRE_ACK_ADVANCE_ELIGIBLE}");
			sb.Append("{SPA_STATUS_INDICATOR}");
			sb.Append("{PRODUCT_NAME_DESIGNATION}");
			sb.Append("{ERROR_TEXT_FOR_ERROR_CODE_1}");
			sb.Append("{CURRENT_PRODUCT_INDICATOR}");
			sb.Append("{TRANSMITTER_ENTITY_CUSTOMER_ID}");
			sb.Append("{TRANSMITTER_TRANSACTION_ID}");
			sb.Append("{SSB_EFIN}");
			sb.Append("{SUB_SSB_EFIN}");
			sb.Append("{FILLER2}");
			sb.Append("{RECORD_DATA}");
			sb.Append("{ADDINT}");
			sb.Append("{ADDDTE}");
			sb.Append("{UPDINT}");
			sb.Append("{UPDDTE}");
			sb.Append("{NOTES}");
			// Turns {A}{B}{C} into [A], [B], [C]. Replacing }{ first gives {A], [B], [C}; then the
			// remaining outer { and } become [ and ]. The prefix text holds square brackets but no
			// braces, so it is unaffected.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(") VALUES (");			
			// Every value, including the integer key and OfficeID, is written as a quoted literal,
			// which leaves SQL Server to convert the text to each column's type.
			sb.Append($"'{Inttpgbrecord.IntTpgBRecordID.ToString()}', ");
			// Single quotes are doubled, so it's is sent as 'it''s'. A null property
			// short-circuits at ?. and interpolates as nothing, which stores an empty string
			// rather than NULL.
			sb.Append($"'{Inttpgbrecord.ProcessStatus?.Replace("'", "''")}', ");
			// Dates use the fixed pattern yyyy-MM-ddTHH:mm:ss with a literal T. Fractional seconds
			// are not written, so a value read back can differ from the model's by under a second.
			sb.Append($"'{Inttpgbrecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Inttpgbrecord.OfficeID.ToString()}', ");
			sb.Append($"'{Inttpgbrecord.Type?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.SubType?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.PrimarySSN?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.SecondarySSN?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.MasterEfin?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.EFIN?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.OfficeIdent?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ErrorCode1?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ErrorCode2?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ErrorCode3?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ErrorCode4?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ErrorCode5?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ErrorCode6?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ErrorCode7?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ErrorCode8?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ErrorCode9?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ErrorCode10?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.DisbNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.BatchIdent?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.TotalDebtAmount?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.OriginalProductCode?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ZRecordNotSetUpIndicator?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.PrimaryLastName?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.TransmitterUse?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.TransmitterGuid?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.Filler0?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.FilingYear?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.EroFcaStatus?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.EnrollmentSubStatus?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.EnrollmentStatus?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ComplianceFlag?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ALLOW_CARDS?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ZRecordUnlocked?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.DupePRecord2014SubCode?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.Filler1?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.TransmitterID?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.FeePayFlag?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.InstantCardOptIn?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.FeeAdvanceOptIn?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.SpcSeqNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.FeeInterceptCollectedAmount?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.FeeInterceptToCollectAmount?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.TpgInternalUseG?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.TpgInternalUseI1?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.TpgInternalUseI5?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.TpgInternalUseI6?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.AckOrigination?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.TpgInternalUseI8?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.TpgInternalUseI9?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.FastCashAdvanceEnrollmentSubStatus?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.PreseasonAdvanceOwed?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.AdvancePlusOptIn?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.TaxpayerPreAckAdvanceStatus?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.TaxpayerFastCashAdvanceStatus?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.TaxpayerAdvancePlusStatus?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.OtherDebtOwed?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.InseasonAdvanceOwed?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.SoftwarePurchaseAssistanceOwed?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.EroTpAdvanceProgram?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.PreAckAdvanceEligible?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.SpaStatusIndicator?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ProductNameDesignation?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.ErrorTextForErrorCode1?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.CurrentProductIndicator?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.TransmitterEntityCustomerId?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.TransmitterTransactionID?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.SsbEfin?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.SubSsbEfin?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.Filler2?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.RecordData?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.AddInt?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Inttpgbrecord.UpdateInt?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgbrecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Inttpgbrecord.Notes?.Replace("'", "''")}', ");
			// Every value line ends with a comma and a space; cutting the last two characters
			// removes the separator after NOTES before the closing parenthesis is added.
			sb.Length -= 2;
			sb.Append(")");
            string sqlCodeStatement = sb.ToString();
			ExecuteNonQuery(sqlCodeStatement);
            // Callers get null back, not the inserted record.
            return null;
        }
        
		/// <summary>
		/// Sends one INSERT per item, in list order. If one throws, the loop stops and later items
		/// are not sent. The returned number is list.Count, the count of items passed in, not a
		/// count read back from the database. A null list throws at the foreach.
		/// </summary>
		public int Add(List<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgBRecord> list)
        {
            foreach (jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgBRecord item in list)
            {
                Add(item);
            }
            return list.Count;
        }
		
        /// <summary>
        /// Changes one column of one row. The column name is bracket-quoted with any ] doubled, so
        /// A]B becomes [A]]B]. The value is always sent as quoted text with ' doubled, and a null
        /// value is written as an empty string.
        /// </summary>
        public void UpdateField(int intTpgBRecordID, string fieldName, string value)
        {
			string strSQlStatement = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			strSQlStatement 	  += $"[INT_TPG_B_RECORDID] = {intTpgBRecordID}";
			ExecuteNonQuery(strSQlStatement);
        }
        
		/// <summary>
		/// Forwards the ChangeRequest's FieldName and Data to the string overload, so the same
		/// quoting rules apply.
		/// </summary>
		public void UpdateField(int intTpgBRecordID, jalneLin.Filing.CommonLayer.Core.Utility.ChangeRequest change)
        {
            UpdateField(intTpgBRecordID, change.FieldName, change.Data);
        }
		
        /// <summary>
        /// Issues one UPDATE per name in FieldUpdates, in that order, each taking its value from
        /// update.Item through GetValue. A name listed twice is simply written twice.
        /// </summary>
        public void Update(int intTpgBRecordID, jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgBRecord> update)
        {
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(intTpgBRecordID, fieldName, update.Item.GetValue(fieldName));
            }
        }
		
        /// <summary>
        /// Removes rows with the given key; when no row has it, the statement affects no rows.
        /// </summary>
        public void Delete(int intTpgBRecordID)
        {
			string strSQlStatement = "DELETE FROM [INT_TPG_B_RECORD] WHERE ";
			strSQlStatement 	  += $"[INT_TPG_B_RECORDID] = {intTpgBRecordID}";
			ExecuteNonQuery(strSQlStatement);
        }
    }
}
