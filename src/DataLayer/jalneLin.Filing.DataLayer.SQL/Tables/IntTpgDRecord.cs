/*
 * Translates between rows of the INT_TPG_D_RECORD SQL table and IntTpgDRecord model objects, using
 * the GetData, GetCount and ExecuteNonQuery calls inherited from BaseSQLTable. Reads run a SELECT
 * through GetData into a DataTable, and ToModel turns each DataRow into a model, so Get and
 * GetPage share one column-to-property mapping. Writes are built as literal SQL text with quoted
 * values and passed to ExecuteNonQuery. Add inserts a full row, while UpdateField, Update and
 * Delete each address a single row through its INT_TPG_D_RECORDID key. The class keeps no
 * per-instance state of its own beyond this table name constant.
 */
namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    using System.Data.SqlClient;
    using jalneLin.Filing.CommonLayer.Core.Utility;
    using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    public class IntTpgDRecordDB : BaseSQLTable
    {
        /// <summary>
        /// Only GetSize and UpdateField read this constant. The SELECT, INSERT and DELETE texts
        /// below spell the table name out literally, so renaming the table means editing those
        /// strings as well as this value.
        /// </summary>
        public const string TABLE_NAME = "INT_TPG_D_RECORD";

        /// <summary>
        /// Builds a model from one row by looking up each column by its exact name, so these
        /// strings must match the table's column names. The integer columns and the three date
        /// columns pass through DbValue before Convert.ToInt32 or Convert.ToDateTime. Text columns
        /// go straight to Convert.ToString, which turns a database NULL (DBNull) into an empty
        /// string, so a NULL PRIMARY_LAST_NAME comes back as "" rather than null.
        /// </summary>
        private IntTpgDRecord ToModel(DataRow row)
        {
            IntTpgDRecord returnVal = new IntTpgDRecord();
            try
            {
                returnVal.IntTpgDRecordID = Convert.ToInt32(DbValue(row["INT_TPG_D_RECORDID"]));
                returnVal.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                returnVal.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                returnVal.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                returnVal.Type = Convert.ToString(row["TYPE"]);
                returnVal.SubType = Convert.ToString(row["SUBTYPE"]);
                returnVal.PrimarySSN = Convert.ToString(row["PRIMARY_SSN"]);
                returnVal.SecondarySSN = Convert.ToString(row["SECONDARY_SSN"]);
                returnVal.MasterEfin = Convert.ToString(row["MASTER_EFIN"]);
                returnVal.EFIN = Convert.ToString(row["EFIN"]);
                returnVal.OfficeIdent = Convert.ToString(row["OFFICE_IDENT"]);
                returnVal.Filler0 = Convert.ToString(row["FILLER0"]);
                returnVal.OriginalProductCode = Convert.ToString(row["ORIGINAL_PRODUCT_CODE"]);
                returnVal.TaxpayerUnderReviewIndicator = Convert.ToString(row["TAXPAYER_UNDER_REVIEW_INDICATOR"]);
                returnVal.ZRecordNotSetUpIndicator = Convert.ToString(row["Z_RECORD_NOT_SET_UP_INDICATOR"]);
                returnVal.PrimaryLastName = Convert.ToString(row["PRIMARY_LAST_NAME"]);
                returnVal.TransmitterUse = Convert.ToString(row["TRANSMITTER_USE"]);
                returnVal.EnrollmentSubStatus = Convert.ToString(row["ENROLLMENT_SUB_STATUS"]);
                returnVal.EnrollmentStatus = Convert.ToString(row["ENROLLMENT_STATUS"]);
                returnVal.ComplianceFlag = Convert.ToString(row["COMPLIANCE_FLAG"]);
                returnVal.Filler1 = Convert.ToString(row["FILLER1"]);
                returnVal.TransmitterGuid = Convert.ToString(row["TRANSMITTER_GUID"]);
                returnVal.EroFcaStatus = Convert.ToString(row["ERO_FCA_STATUS"]);
                returnVal.DisbNumber = Convert.ToString(row["DISB_NUMBER"]);
                returnVal.DisbAmount = Convert.ToString(row["DISB_AMOUNT"]);
                returnVal.FastCashAdvanceEnrollmentSubStatus = Convert.ToString(row["FAST_CASH_ADVANCE_ENROLLMENT_SUB_STATUS"]);
                returnVal.PreseasonAdvanceOwed = Convert.ToString(row["PRESEASON_ADVANCE_OWED"]);
                returnVal.FilingYear = Convert.ToString(row["FILING_YEAR"]);
                returnVal.AdvancePlusOptIn = Convert.ToString(row["ADVANCE_PLUS_OPT_IN"]);
                returnVal.Filler2 = Convert.ToString(row["FILLER2"]);
                returnVal.TransmitterID = Convert.ToString(row["TRANSMITTER_ID"]);
                returnVal.SpcSeqNumber = Convert.ToString(row["SPC_SEQ_NUMBER"]);
                returnVal.FeePayFlag = Convert.ToString(row["FEE_PAY_FLAG"]);
                returnVal.InstantCardOptIn = Convert.ToString(row["INSTANT_CARD_OPT_IN"]);
                returnVal.FeeAdvanceOptIn = Convert.ToString(row["FEE_ADVANCE_OPT_IN"]);
                returnVal.FeeInterceptCollectedAmount = Convert.ToString(row["FEE_INTERCEPT_COLLECTED_AMOUNT"]);
                returnVal.FeeInterceptToCollectAmount = Convert.ToString(row["FEE_INTERCEPT_TO_COLLECT_AMOUNT"]);
                returnVal.TpgInternalUseG = Convert.ToString(row["TPG_INTERNAL_USE_G"]);
                returnVal.TpgInternalUseI1 = Convert.ToString(row["TPG_INTERNAL_USE_I_1"]);
                returnVal.TpgInternalUseI5 = Convert.ToString(row["TPG_INTERNAL_USE_I_5"]);
                returnVal.TpgInternalUseI6 = Convert.ToString(row["TPG_INTERNAL_USE_I_6"]);
                returnVal.AckOrigination = Convert.ToString(row["ACK_ORIGINATION"]);
                returnVal.TpgInternalUseI8 = Convert.ToString(row["TPG_INTERNAL_USE_I_8"]);
                returnVal.TpgInternalUseI9 = Convert.ToString(row["TPG_INTERNAL_USE_I_9"]);
                returnVal.TpgInternalUseE1 = Convert.ToString(row["TPG_INTERNAL_USE_E_1"]);
                returnVal.TpgInternalUseE2 = Convert.ToString(row["TPG_INTERNAL_USE_E_2"]);
                returnVal.TpgInternalUseE3 = Convert.ToString(row["TPG_INTERNAL_USE_E_3"]);
                returnVal.RemoteCheckPrinting = Convert.ToString(row["REMOTE_CHECK_PRINTING"]);
                returnVal.TaxpayerPreAckAdvanceStatus = Convert.ToString(row["TAXPAYER_PRE_ACK_ADVANCE_STATUS"]);
                returnVal.TaxpayerFastCashAdvanceStatus = Convert.ToString(row["TAXPAYER_FAST_CASH_ADVANCE_STATUS"]);
                returnVal.TaxpayerAdvancePlusStatus = Convert.ToString(row["TAXPAYER_ADVANCE_PLUS_STATUS"]);
                returnVal.OtherDebtOwed = Convert.ToString(row["OTHER_DEBT_OWED"]);
                returnVal.InseasonAdvanceOwed = Convert.ToString(row["INSEASON_ADVANCE_OWED"]);
                returnVal.SoftwarePurchaseAssistanceOwed = Convert.ToString(row["SOFTWARE_PURCHASE_ASSISTANCE_OWED"]);
                returnVal.Filler3 = Convert.ToString(row["FILLER3"]);
                returnVal.PreAckAdvanceEligible = Convert.ToString(row["PRE_ACK_ADVANCE_ELIGIBLE"]);
                returnVal.SpaStatusIndicator = Convert.ToString(row["SPA_STATUS_INDICATOR"]);
                returnVal.ProductNameDesignation = Convert.ToString(row["PRODUCT_NAME_DESIGNATION"]);
                returnVal.CurrentProductIndicator = Convert.ToString(row["CURRENT_PRODUCT_INDICATOR"]);
                returnVal.TransmitterEntityCustomerId = Convert.ToString(row["TRANSMITTER_ENTITY_CUSTOMER_ID"]);
                returnVal.TransmitterTransactionID = Convert.ToString(row["TRANSMITTER_TRANSACTION_ID"]);
                returnVal.SsbEfin = Convert.ToString(row["SSB_EFIN"]);
                returnVal.SubSsbEfin = Convert.ToString(row["SUB_SSB_EFIN"]);
                returnVal.Filler4 = Convert.ToString(row["FILLER4"]);
                returnVal.RecordData = Convert.ToString(row["RECORD_DATA"]);
                returnVal.AddInt = Convert.ToString(row["ADDINT"]);
                // The audit dates ADDDTE and UPDDTE take the same DbValue-then-ToDateTime path as
                // PROCDTE.
                returnVal.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                returnVal.UpdateInt = Convert.ToString(row["UPDINT"]);
                returnVal.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                returnVal.Notes = Convert.ToString(row["NOTES"]);

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return returnVal;
        }
        
        /// <summary>
        /// This is an iterator method, so the SELECT does not run when GetPage is called. It runs
        /// when the caller first enumerates the result, and then one model is yielded per DataRow
        /// in the order GetData returned them.
        /// </summary>
        public IEnumerable<IntTpgDRecord> GetPage(int pageSize, int pageNumber)
        {
            string sQuery = "SELECT * FROM [INT_TPG_D_RECORD]";
            DataTable result = this.GetData(sQuery);
            foreach (DataRow row in result.Rows)
            {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// Returns whatever count the base class GetCount reports for TABLE_NAME.
        /// </summary>
        public long GetSize()
        {
            return this.GetCount(TABLE_NAME);
        }

        public IEnumerable<IntTpgDRecord> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntTpgDRecord filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Looks up one record by its key. Because the id is an int, the interpolated text holds
        /// only digits and an optional minus sign. For id 42 the query ends in
        /// "[INT_TPG_D_RECORDID] = 42".
        /// </summary>
        public IntTpgDRecord Get(int intTpgDRecordID)
        {
            string sQuery = "SELECT * FROM [INT_TPG_D_RECORD] WHERE ";
            sQuery += $"[INT_TPG_D_RECORDID] = {intTpgDRecordID}";
            DataTable result = this.GetData(sQuery);
            // A missing row yields null rather than an exception, so callers must check the
            // result. If several rows shared the key, only the first one is mapped.
            if (result.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = result.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Inserts one record by writing a column list and a values list as SQL text. The two lists
        /// are positional, holding 70 column names and 70 values in matching order. A column added,
        /// removed or moved in one list must be changed at the same position in the other, or
        /// values land in the wrong columns.
        /// </summary>
        public IntTpgDRecord Add(IntTpgDRecord Inttpgdrecord)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [INT_TPG_D_RECORD] (");
            // Each column name is appended in braces with no separator between names. This lets
            // the single Replace chain below turn the whole run into a bracket-quoted,
            // comma-separated list.
            sb.Append("{INT_TPG_D_RECORDID}");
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
            sb.Append("{FILLER0}");
            sb.Append("{ORIGINAL_PRODUCT_CODE}");
            sb.Append("{TAXPAYER_UNDER_REVIEW_INDICATOR}");
            sb.Append("{Z_RECORD_NOT_SET_UP_INDICATOR}");
            sb.Append("{PRIMARY_LAST_NAME}");
            sb.Append("{TRANSMITTER_USE}");
            sb.Append("{ENROLLMENT_SUB_STATUS}");
            sb.Append("{ENROLLMENT_STATUS}");
            sb.Append("{COMPLIANCE_FLAG}");
            sb.Append("{FILLER1}");
            sb.Append("{TRANSMITTER_GUID}");
            sb.Append("{ERO_FCA_STATUS}");
            sb.Append("{DISB_NUMBER}");
            sb.Append("{DISB_AMOUNT}");
            sb.Append("{FAST_CASH_ADVANCE_ENROLLMENT_SUB_STATUS}");
            sb.Append("{PRESEASON_ADVANCE_OWED}");
            sb.Append("{FILING_YEAR}");
            sb.Append("{ADVANCE_PLUS_OPT_IN}");
            sb.Append("{FILLER2}");
            sb.Append("{TRANSMITTER_ID}");
            sb.Append("{SPC_SEQ_NUMBER}");
            sb.Append("{FEE_PAY_FLAG}");
            sb.Append("{INSTANT_CARD_OPT_IN}");
            sb.Append("{FEE_ADVANCE_OPT_IN}");
            sb.Append("{FEE_INTERCEPT_COLLECTED_AMOUNT}");
            sb.Append("{FEE_INTERCEPT_TO_COLLECT_AMOUNT}");
            sb.Append("{TPG_INTERNAL_USE_G}");
            sb.Append("{TPG_INTERNAL_USE_I_1}");
            sb.Append("{TPG_INTERNAL_USE_I_5}");
            sb.Append("{TPG_INTERNAL_USE_I_6}");
            sb.Append("{ACK_ORIGINATION}");
            sb.Append("{TPG_INTERNAL_USE_I_8}");
            sb.Append("{TPG_INTERNAL_USE_I_9}");
            sb.Append("{TPG_INTERNAL_USE_E_1}");
            sb.Append("{TPG_INTERNAL_USE_E_2}");
            sb.Append("{TPG_INTERNAL_USE_E_3}");
            sb.Append("{REMOTE_CHECK_PRINTING}");
            sb.Append("{TAXPAYER_PRE_ACK_ADVANCE_STATUS}");
            sb.Append("{TAXPAYER_FAST_CASH_ADVANCE_STATUS}");
            sb.Append("{TAXPAYER_ADVANCE_PLUS_STATUS}");
            sb.Append("{OTHER_DEBT_OWED}");
            sb.Append("{INSEASON_ADVANCE_OWED}");
            sb.Append("{SOFTWARE_PURCHASE_ASSISTANCE_OWED}");
            sb.Append("{FILLER3}");
            sb.Append("{PRE_ACK_ADVANCE_ELIGIBLE}");
            sb.Append("{SPA_STATUS_INDICATOR}");
            sb.Append("{PRODUCT_NAME_DESIGNATION}");
            sb.Append("{CURRENT_PRODUCT_INDICATOR}");
            sb.Append("{TRANSMITTER_ENTITY_CUSTOMER_ID}");
            sb.Append("{TRANSMITTER_TRANSACTION_ID}");
            sb.Append("{SSB_EFIN}");
            sb.Append("{SUB_SSB_EFIN}");
            sb.Append("{FILLER4}");
            sb.Append("{RECORD_DATA}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // The order of the three replacements matters. Adjacent "}{" pairs become "], ["
            // first, and only then do the leading "{" and trailing "}" become brackets. For
            // "{A}{B}{C}" this gives "{A], [B], [C}" and then "[A], [B], [C]". Swapping the steps
            // would leave no "}{" pairs to separate. The "INSERT INTO [...] (" prefix contains no
            // braces, so running the replacement over the whole builder does not disturb it.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
            // Every value is emitted as a single-quoted literal followed by ", ", including
            // numbers. An IntTpgDRecordID of 42 is written as '42', and the server must convert it
            // to the column's type.
            sb.Append($"'{Inttpgdrecord.IntTpgDRecordID.ToString()}', ");
            // Text values double each embedded single quote, so it's is written as 'it''s'. A null
            // property makes the ?. chain yield null, which interpolates as nothing and gives '':
            // an empty string, not NULL. This matches ToModel, which reads NULL text back as "".
            sb.Append($"'{Inttpgdrecord.ProcessStatus?.Replace("'", "''")}', ");
            // Dates use the fixed pattern yyyy-MM-ddTHH:mm:ss, so precision stops at whole
            // seconds. A time of 14:07:09.250 is written as 14:07:09, and a value read back can
            // differ from the model's value by up to a second.
            sb.Append($"'{Inttpgdrecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Inttpgdrecord.OfficeID.ToString()}', "); 
            sb.Append($"'{Inttpgdrecord.Type?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.PrimarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.SecondarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.MasterEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.EFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.OfficeIdent?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.OriginalProductCode?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TaxpayerUnderReviewIndicator?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.ZRecordNotSetUpIndicator?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.PrimaryLastName?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TransmitterUse?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.EnrollmentSubStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.EnrollmentStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.ComplianceFlag?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.Filler1?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TransmitterGuid?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.EroFcaStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.DisbNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.DisbAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.FastCashAdvanceEnrollmentSubStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.PreseasonAdvanceOwed?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.FilingYear?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.AdvancePlusOptIn?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.Filler2?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TransmitterID?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.SpcSeqNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.FeePayFlag?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.InstantCardOptIn?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.FeeAdvanceOptIn?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.FeeInterceptCollectedAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.FeeInterceptToCollectAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TpgInternalUseG?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TpgInternalUseI1?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TpgInternalUseI5?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TpgInternalUseI6?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.AckOrigination?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TpgInternalUseI8?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TpgInternalUseI9?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TpgInternalUseE1?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TpgInternalUseE2?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TpgInternalUseE3?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.RemoteCheckPrinting?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TaxpayerPreAckAdvanceStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TaxpayerFastCashAdvanceStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TaxpayerAdvancePlusStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.OtherDebtOwed?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.InseasonAdvanceOwed?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.SoftwarePurchaseAssistanceOwed?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.Filler3?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.PreAckAdvanceEligible?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.SpaStatusIndicator?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.ProductNameDesignation?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.CurrentProductIndicator?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TransmitterEntityCustomerId?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.TransmitterTransactionID?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.SsbEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.SubSsbEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.Filler4?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.AddInt?.Replace("'", "''")}', ");
            // AddDate and UpdateDate use the same pattern and lose their sub-second part in the
            // same way.
            sb.Append($"'{Inttpgdrecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Inttpgdrecord.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgdrecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Inttpgdrecord.Notes?.Replace("'", "''")}', ");
            // Every value line ends with ", ", so cutting two characters removes the separator
            // left after NOTES before the closing parenthesis. A new value line written without
            // that suffix would make this cut remove real text instead.
            sb.Length -= 2;
            sb.Append(")");
            string sQuery = sb.ToString();
            this.ExecuteNonQuery(sQuery);
            return null;
        }

        /// <summary>
        /// Inserts the models one at a time, in list order, each as its own INSERT through the
        /// single-record Add. It returns list.Count, the number of models passed in. An empty list
        /// issues no statements and returns 0.
        /// </summary>
        public int Add(List<IntTpgDRecord> list)
        { 
            foreach (IntTpgDRecord model in list)
            {
                this.Add(model);
            }
            return list.Count;
        }

        /// <summary>
        /// Sets one column of one row from a text value. The column name is bracket-quoted with any
        /// ']' doubled, and the value is single-quoted with any "'" doubled. For id 7, field NOTES
        /// and value it's, the text is UPDATE [INT_TPG_D_RECORD] SET [NOTES] = 'it''s' WHERE
        /// [INT_TPG_D_RECORDID] = 7. A null value becomes '' (an empty string), and numeric or date
        /// columns receive the text for the server to convert.
        /// </summary>
        public void UpdateField(int intTpgDRecordID, string fieldName, string value)
        {
            string sQuery = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sQuery += $"[INT_TPG_D_RECORDID] = {intTpgDRecordID}";
            this.ExecuteNonQuery(sQuery);
        }

        /// <summary>
        /// Unpacks the ChangeRequest into FieldName and Data and delegates to the string overload,
        /// so both entry points build the same statement.
        /// </summary>
        public void UpdateField(int intTpgDRecordID, ChangeRequest change)
        {
            this.UpdateField(intTpgDRecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Runs one separate UPDATE through UpdateField for each name in FieldUpdates, in that
        /// order. Each value comes from update.Item.GetValue(field), so every entry must be a real
        /// column name that UpdateField can place inside brackets. An empty FieldUpdates issues no
        /// statement.
        /// </summary>
        public void Update(int intTpgDRecordID, BatchUpdateModel<IntTpgDRecord> update)
        {
            foreach (string field in update.FieldUpdates)
            {
                this.UpdateField(intTpgDRecordID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Removes the row with the given key, using the same digits-only WHERE clause as Get. The
        /// method returns nothing, so callers cannot tell from it whether a row matched.
        /// </summary>
        public void Delete(int intTpgDRecordID)
        {
            string sQuery = "DELETE FROM [INT_TPG_D_RECORD] WHERE ";
            sQuery += $"[INT_TPG_D_RECORDID] = {intTpgDRecordID}";
            this.ExecuteNonQuery(sQuery);
        }

    }
}
