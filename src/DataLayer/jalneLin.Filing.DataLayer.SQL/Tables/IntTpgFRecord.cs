/*
 * Maps rows of the INT_TPG_F_RECORD SQL table to IntTpgFRecord models and writes models back,
 * using the query helpers inherited from BaseSQLTable. Reading runs a SELECT into a DataTable
 * through GetData, then ToModel converts each row, so Get and GetPage return identically mapped
 * models. Every write builds its SQL as text, with values embedded as quoted literals, and passes
 * it to ExecuteNonQuery. Single-row changes (UpdateField, Update, Delete) are keyed by
 * INT_TPG_F_RECORDID, and Add writes every column of a new row.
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

    public class IntTpgFRecordDB : BaseSQLTable
    {
        /// <summary>
        /// GetSize and UpdateField use this constant, but the SELECT, INSERT and DELETE strings
        /// repeat the table name as literal text. Keep all of them in step if the name changes.
        /// </summary>
        public const string TABLE_NAME = "INT_TPG_F_RECORD";

        /// <summary>
        /// Copies one DataRow into a new model, reading columns by exact name. Only the key,
        /// OFFICEID and the date columns PROCDTE, ADDDTE and UPDDTE are converted through DbValue
        /// to int or DateTime. The fee, date-like and indicator columns such as FEES_DISB_DATE and
        /// SETTLEMENT_DATE stay strings through Convert.ToString, which maps a database NULL to "".
        /// </summary>
        private IntTpgFRecord ToModel(DataRow row)
        {
            IntTpgFRecord returnVal = new IntTpgFRecord();
            try
            {
                returnVal.IntTpgFRecordID = Convert.ToInt32(DbValue(row["INT_TPG_F_RECORDID"]));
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
                returnVal.FeesDisbDate = Convert.ToString(row["FEES_DISB_DATE"]);
                returnVal.TransmitterFeeDisbursed = Convert.ToString(row["TRANSMITTER_FEE_DISBURSED"]);
                returnVal.MasterEfinFeeDisbursed = Convert.ToString(row["MASTER_EFIN_FEE_DISBURSED"]);
                returnVal.SiteFeeDisbursed = Convert.ToString(row["SITE_FEE_DISBURSED"]);
                returnVal.TransmitterFeeDisbTotal = Convert.ToString(row["TRANSMITTER_FEE_DISB_TOTAL"]);
                returnVal.MasterEfinFeeDisbTotal = Convert.ToString(row["MASTER_EFIN_FEE_DISB_TOTAL"]);
                returnVal.SiteFeeDisbTotal = Convert.ToString(row["SITE_FEE_DISB_TOTAL"]);
                returnVal.TransmitterInctFee = Convert.ToString(row["TRANSMITTER_INCT_FEE"]);
                returnVal.MasterEfinInctFee = Convert.ToString(row["MASTER_EFIN_INCT_FEE"]);
                returnVal.SiteInctFee = Convert.ToString(row["SITE_INCT_FEE"]);
                returnVal.TransmitterEfFee = Convert.ToString(row["TRANSMITTER_EF_FEE"]);
                returnVal.MasterEfinEfFee = Convert.ToString(row["MASTER_EFIN_EF_FEE"]);
                returnVal.SiteEfFee = Convert.ToString(row["SITE_EF_FEE"]);
                returnVal.SitePrepFee = Convert.ToString(row["SITE_PREP_FEE"]);
                returnVal.SiteRtFeePro = Convert.ToString(row["SITE_RT_FEE_PRO"]);
                returnVal.BankFee = Convert.ToString(row["BANK_FEE"]);
                returnVal.StateBankFee = Convert.ToString(row["STATE_BANK_FEE"]);
                returnVal.FeesChangedIndicator = Convert.ToString(row["FEES_CHANGED_INDICATOR"]);
                returnVal.StateFundingIndicator = Convert.ToString(row["STATE_FUNDING_INDICATOR"]);
                returnVal.FederalFundingIndicator = Convert.ToString(row["FEDERAL_FUNDING_INDICATOR"]);
                returnVal.PosFees1 = Convert.ToString(row["POS_FEES_1"]);
                returnVal.PosFees2 = Convert.ToString(row["POS_FEES_2"]);
                returnVal.PosFees3 = Convert.ToString(row["POS_FEES_3"]);
                returnVal.Filler0 = Convert.ToString(row["FILLER0"]);
                returnVal.ProductIndicator = Convert.ToString(row["PRODUCT_INDICATOR"]);
                returnVal.PosProductCode1 = Convert.ToString(row["POS_PRODUCT_CODE_1"]);
                returnVal.PosProductCode2 = Convert.ToString(row["POS_PRODUCT_CODE_2"]);
                returnVal.PosProductCode3 = Convert.ToString(row["POS_PRODUCT_CODE_3"]);
                returnVal.Filler1 = Convert.ToString(row["FILLER1"]);
                returnVal.StateTaxOnProduct = Convert.ToString(row["STATE_TAX_ON_PRODUCT"]);
                returnVal.StateTaxOnPosSales = Convert.ToString(row["STATE_TAX_ON_POS_SALES"]);
                returnVal.PrimaryLastName = Convert.ToString(row["PRIMARY_LAST_NAME"]);
                returnVal.AccountHandlingFee = Convert.ToString(row["ACCOUNT_HANDLING_FEE"]);
                returnVal.DisbursementFeePro = Convert.ToString(row["DISBURSEMENT_FEE_PRO"]);
                returnVal.TransmitterGuid = Convert.ToString(row["TRANSMITTER_GUID"]);
                returnVal.ServiceBureauFeesOnHold = Convert.ToString(row["SERVICE_BUREAU_FEES_ON_HOLD"]);
                returnVal.SiteFeesOnHold = Convert.ToString(row["SITE_FEES_ON_HOLD"]);
                returnVal.EroPosFee1 = Convert.ToString(row["ERO_POS_FEE_1"]);
                returnVal.EroPosFee2 = Convert.ToString(row["ERO_POS_FEE_2"]);
                returnVal.EroPosFee3 = Convert.ToString(row["ERO_POS_FEE_3"]);
                returnVal.TpgInternalUseE1 = Convert.ToString(row["TPG_INTERNAL_USE_E_1"]);
                returnVal.TpgInternalUseD = Convert.ToString(row["TPG_INTERNAL_USE_D"]);
                returnVal.TpgInternalUseE2 = Convert.ToString(row["TPG_INTERNAL_USE_E_2"]);
                returnVal.TpgInternalUseE3 = Convert.ToString(row["TPG_INTERNAL_USE_E_3"]);
                returnVal.ProcessingFeeProOnly = Convert.ToString(row["PROCESSING_FEE_PRO_ONLY"]);
                returnVal.Filler2 = Convert.ToString(row["FILLER2"]);
                returnVal.TpgInternalUseE4 = Convert.ToString(row["TPG_INTERNAL_USE_E_4"]);
                returnVal.SettlementDate = Convert.ToString(row["SETTLEMENT_DATE"]);
                returnVal.AdvanceFee = Convert.ToString(row["ADVANCE_FEE"]);
                returnVal.Filler3 = Convert.ToString(row["FILLER3"]);
                returnVal.RecordData = Convert.ToString(row["RECORD_DATA"]);
                returnVal.AddInt = Convert.ToString(row["ADDINT"]);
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
        /// As an iterator, this defers the SELECT until the caller enumerates the result. Each
        /// DataRow is then mapped and yielded one at a time.
        /// </summary>
        public IEnumerable<IntTpgFRecord> GetPage(int pageSize, int pageNumber)
        {
            string sQuery = "SELECT * FROM [INT_TPG_F_RECORD]";
            DataTable result = this.GetData(sQuery);
            foreach (DataRow row in result.Rows)
            {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// Passes TABLE_NAME to the inherited GetCount and returns its result unchanged.
        /// </summary>
        public long GetSize()
        {
            return this.GetCount(TABLE_NAME);
        }

        public IEnumerable<IntTpgFRecord> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntTpgFRecord filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Fetches one record by key. The int id interpolates as plain digits, so an id of 1005
        /// yields "... WHERE [INT_TPG_F_RECORDID] = 1005".
        /// </summary>
        public IntTpgFRecord Get(int intTpgFRecordID)
        {
            string sQuery = "SELECT * FROM [INT_TPG_F_RECORD] WHERE ";
            sQuery += $"[INT_TPG_F_RECORDID] = {intTpgFRecordID}";
            DataTable result = this.GetData(sQuery);
            // Returns null when no row has this key, so callers must null-check. If more than one
            // row matched, only the first would be mapped.
            if (result.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = result.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Writes one new row as a single INSERT. The column list and the values list are matched
        /// purely by position, with 67 entries in each. Any change to one list must be made at the
        /// same position in the other.
        /// </summary>
        public IntTpgFRecord Add(IntTpgFRecord Inttpgfrecord)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [INT_TPG_F_RECORD] (");
            // Column names go in wrapped in braces and packed together. The Replace chain after
            // the last name then converts the packed run into bracketed names separated by commas.
            sb.Append("{INT_TPG_F_RECORDID}");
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
            sb.Append("{FEES_DISB_DATE}");
            sb.Append("{TRANSMITTER_FEE_DISBURSED}");
            sb.Append("{MASTER_EFIN_FEE_DISBURSED}");
            sb.Append("{SITE_FEE_DISBURSED}");
            sb.Append("{TRANSMITTER_FEE_DISB_TOTAL}");
            sb.Append("{MASTER_EFIN_FEE_DISB_TOTAL}");
            sb.Append("{SITE_FEE_DISB_TOTAL}");
            sb.Append("{TRANSMITTER_INCT_FEE}");
            sb.Append("{MASTER_EFIN_INCT_FEE}");
            sb.Append("{SITE_INCT_FEE}");
            sb.Append("{TRANSMITTER_EF_FEE}");
            sb.Append("{MASTER_EFIN_EF_FEE}");
            sb.Append("{SITE_EF_FEE}");
            sb.Append("{SITE_PREP_FEE}");
            sb.Append("{SITE_RT_FEE_PRO}");
            sb.Append("{BANK_FEE}");
            sb.Append("{STATE_BANK_FEE}");
            sb.Append("{FEES_CHANGED_INDICATOR}");
            sb.Append("{STATE_FUNDING_INDICATOR}");
            sb.Append("{FEDERAL_FUNDING_INDICATOR}");
            sb.Append("{POS_FEES_1}");
            sb.Append("{POS_FEES_2}");
            sb.Append("{POS_FEES_3}");
            sb.Append("{FILLER0}");
            sb.Append("{PRODUCT_INDICATOR}");
            sb.Append("{POS_PRODUCT_CODE_1}");
            sb.Append("{POS_PRODUCT_CODE_2}");
            sb.Append("{POS_PRODUCT_CODE_3}");
            sb.Append("{FILLER1}");
            sb.Append("{STATE_TAX_ON_PRODUCT}");
            sb.Append("{STATE_TAX_ON_POS_SALES}");
            sb.Append("{PRIMARY_LAST_NAME}");
            sb.Append("{ACCOUNT_HANDLING_FEE}");
            sb.Append("{DISBURSEMENT_FEE_PRO}");
            sb.Append("{TRANSMITTER_GUID}");
            sb.Append("{SERVICE_BUREAU_FEES_ON_HOLD}");
            sb.Append("{SITE_FEES_ON_HOLD}");
            sb.Append("{ERO_POS_FEE_1}");
            sb.Append("{ERO_POS_FEE_2}");
            sb.Append("{ERO_POS_FEE_3}");
            sb.Append("{TPG_INTERNAL_USE_E_1}");
            sb.Append("{TPG_INTERNAL_USE_D}");
            sb.Append("{TPG_INTERNAL_USE_E_2}");
            sb.Append("{TPG_INTERNAL_USE_E_3}");
            sb.Append("{PROCESSING_FEE_PRO_ONLY}");
            sb.Append("{FILLER2}");
            sb.Append("{TPG_INTERNAL_USE_E_4}");
            sb.Append("{SETTLEMENT_DATE}");
            sb.Append("{ADVANCE_FEE}");
            sb.Append("{FILLER3}");
            sb.Append("{RECORD_DATA}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // "}{" must be replaced before the lone braces, or the separators would never be
            // inserted. Worked through for three names, "{X}{Y}{Z}" becomes "{X], [Y], [Z}" and
            // then "[X], [Y], [Z]". The builder's "INSERT INTO [...] (" prefix has no braces, so
            // the replacement touches only the column names.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
            // Values are all written as quoted literals, numbers included. An id of 1005 becomes
            // '1005', which the server converts to the column's type.
            sb.Append($"'{Inttpgfrecord.IntTpgFRecordID.ToString()}', ");
            // Embedded single quotes in text are doubled, so can't is written as 'can''t'. A null
            // property interpolates as nothing and is stored as '', an empty string rather than
            // NULL, which ToModel later reads back as "".
            sb.Append($"'{Inttpgfrecord.ProcessStatus?.Replace("'", "''")}', ");
            // The fixed yyyy-MM-ddTHH:mm:ss pattern keeps whole seconds only, so 09:30:15.900 is
            // stored as 09:30:15.
            sb.Append($"'{Inttpgfrecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Inttpgfrecord.OfficeID.ToString()}', "); 
            sb.Append($"'{Inttpgfrecord.Type?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.PrimarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.SecondarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.MasterEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.EFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.OfficeIdent?.Replace("'", "''")}', ");
            // FEES_DISB_DATE and SETTLEMENT_DATE are string properties, so they are quoted as text
            // like the other strings, without the date pattern used for ProcessDate.
            sb.Append($"'{Inttpgfrecord.FeesDisbDate?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.TransmitterFeeDisbursed?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.MasterEfinFeeDisbursed?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.SiteFeeDisbursed?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.TransmitterFeeDisbTotal?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.MasterEfinFeeDisbTotal?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.SiteFeeDisbTotal?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.TransmitterInctFee?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.MasterEfinInctFee?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.SiteInctFee?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.TransmitterEfFee?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.MasterEfinEfFee?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.SiteEfFee?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.SitePrepFee?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.SiteRtFeePro?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.BankFee?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.StateBankFee?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.FeesChangedIndicator?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.StateFundingIndicator?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.FederalFundingIndicator?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.PosFees1?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.PosFees2?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.PosFees3?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.ProductIndicator?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.PosProductCode1?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.PosProductCode2?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.PosProductCode3?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.Filler1?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.StateTaxOnProduct?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.StateTaxOnPosSales?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.PrimaryLastName?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.AccountHandlingFee?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.DisbursementFeePro?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.TransmitterGuid?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.ServiceBureauFeesOnHold?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.SiteFeesOnHold?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.EroPosFee1?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.EroPosFee2?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.EroPosFee3?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.TpgInternalUseE1?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.TpgInternalUseD?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.TpgInternalUseE2?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.TpgInternalUseE3?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.ProcessingFeeProOnly?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.Filler2?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.TpgInternalUseE4?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.SettlementDate?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.AdvanceFee?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.Filler3?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.AddInt?.Replace("'", "''")}', ");
            // The two audit dates get the same seconds-only pattern as ProcessDate.
            sb.Append($"'{Inttpgfrecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Inttpgfrecord.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgfrecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Inttpgfrecord.Notes?.Replace("'", "''")}', ");
            // Each value line appends ", ", so removing the final two characters drops the
            // separator after NOTES before ")" closes the values list. Any new value line must end
            // the same way for this cut to stay correct.
            sb.Length -= 2;
            sb.Append(")");
            string sQuery = sb.ToString();
            this.ExecuteNonQuery(sQuery);
            return null;
        }

        /// <summary>
        /// Calls the single-record Add once per model, in list order, so each model becomes its own
        /// INSERT. The return value is simply list.Count: 0 for an empty list, which also runs no
        /// statements.
        /// </summary>
        public int Add(List<IntTpgFRecord> list)
        { 
            foreach (IntTpgFRecord model in list)
            {
                this.Add(model);
            }
            return list.Count;
        }

        /// <summary>
        /// Updates one column of the row with the given key. The column name goes inside brackets
        /// with ']' doubled, and the value is quoted with "'" doubled. For id 12, field BANK_FEE
        /// and value 3'5, the text is UPDATE [INT_TPG_F_RECORD] SET [BANK_FEE] = '3''5' WHERE
        /// [INT_TPG_F_RECORDID] = 12. A null value is stored as ''.
        /// </summary>
        public void UpdateField(int intTpgFRecordID, string fieldName, string value)
        {
            string sQuery = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sQuery += $"[INT_TPG_F_RECORDID] = {intTpgFRecordID}";
            this.ExecuteNonQuery(sQuery);
        }

        /// <summary>
        /// Forwards the ChangeRequest's FieldName and Data to the string overload, so both paths
        /// produce identical SQL.
        /// </summary>
        public void UpdateField(int intTpgFRecordID, ChangeRequest change)
        {
            this.UpdateField(intTpgFRecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Issues one UPDATE per entry in FieldUpdates, in sequence, reading each value with
        /// update.Item.GetValue(field). The entries must name table columns, because each one
        /// becomes the bracketed column in UpdateField. No entries means no statements.
        /// </summary>
        public void Update(int intTpgFRecordID, BatchUpdateModel<IntTpgFRecord> update)
        {
            foreach (string field in update.FieldUpdates)
            {
                this.UpdateField(intTpgFRecordID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Deletes by key with the same digits-only WHERE text as Get. Nothing is returned, so
        /// whether a row was actually removed is not reported here.
        /// </summary>
        public void Delete(int intTpgFRecordID)
        {
            string sQuery = "DELETE FROM [INT_TPG_F_RECORD] WHERE ";
            sQuery += $"[INT_TPG_F_RECORDID] = {intTpgFRecordID}";
            this.ExecuteNonQuery(sQuery);
        }

    }
}
