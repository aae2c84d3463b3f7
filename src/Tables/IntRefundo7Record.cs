/*
 * Reads and writes rows of the INT_REFUNDO_7_RECORD table as IntRefundo7Record models by building
 * SQL text and passing it to the inherited GetData, ExecuteNonQuery and GetCount calls. Reads go
 * through GetPage or Get, and both hand each DataRow to the private ToModel converter; Search
 * simply returns GetPage's result. Writes build INSERT, UPDATE or DELETE statements with every
 * value single-quoted and embedded quotes doubled, and the list and batch methods loop over the
 * single-row ones. The class declares no fields beyond the table name constant, so its methods can
 * be called in any order.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class IntRefundo7RecordDB : BaseSQLTable
    {
        #region Column Names

        /// <summary>
        /// Only GetSize and UpdateField use this constant; the SELECT, INSERT and DELETE statements
        /// spell the table name out literally, so renaming the table means editing those strings as
        /// well.
        /// </summary>
        public const string TABLE_NAME = "INT_REFUNDO_7_RECORD";

        
        #endregion Column Names

        /// <summary>
        /// Copies each column into the matching model property. The ID, office and date columns
        /// pass through DbValue before Convert, while text columns go straight to Convert.ToString,
        /// which turns a DBNull value into an empty string. The row must carry every column named
        /// here, which the SELECT * queries in this class supply.
        /// </summary>
        private IntRefundo7Record ToModel(DataRow row)
        {
            IntRefundo7Record newIntRefundo7Record = new IntRefundo7Record();

            // The assignments run in column order, so if a column lookup or conversion throws,
            // properties set before it keep their values, the rest keep the model's defaults, and
            // the partly filled object is still returned.
            try
            {
                newIntRefundo7Record.IntRefundo7RecordID = Convert.ToInt32(DbValue(row["INT_REFUNDO_7_RECORDID"]));
                newIntRefundo7Record.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                newIntRefundo7Record.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                newIntRefundo7Record.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                newIntRefundo7Record.Type = Convert.ToString(row["TYPE"]);
                newIntRefundo7Record.SubType = Convert.ToString(row["SUBTYPE"]);
                newIntRefundo7Record.PrimarySSN = Convert.ToString(row["PRIMARY_SSN"]);
                newIntRefundo7Record.SecondarySSN = Convert.ToString(row["SECONDARY_SSN"]);
                newIntRefundo7Record.MasterEfin = Convert.ToString(row["MASTER_EFIN"]);
                newIntRefundo7Record.TaxOfficeEfin = Convert.ToString(row["TAX_OFFICE_EFIN"]);
                newIntRefundo7Record.Filler0 = Convert.ToString(row["FILLER0"]);
                newIntRefundo7Record.ProcessingDate = Convert.ToString(row["PROCESSING_DATE"]);
                newIntRefundo7Record.DepositAmount = Convert.ToString(row["DEPOSIT_AMOUNT"]);
                newIntRefundo7Record.TaxPreparerFee = Convert.ToString(row["TAX_PREPARER_FEE"]);
                newIntRefundo7Record.TransmitterFee = Convert.ToString(row["TRANSMITTER_FEE"]);
                newIntRefundo7Record.ServiceBureauFee = Convert.ToString(row["SERVICE_BUREAU_FEE"]);
                newIntRefundo7Record.AuditProFee = Convert.ToString(row["AUDIT_PRO_FEE"]);
                newIntRefundo7Record.RefundTransferFee = Convert.ToString(row["REFUND_TRANSFER_FEE"]);
                newIntRefundo7Record.PPFee = Convert.ToString(row["PP_FEE"]);
                newIntRefundo7Record.AuditMaintenancePro = Convert.ToString(row["AUDIT_MAINTENANCE_PRO"]);
                newIntRefundo7Record.SecurelyId = Convert.ToString(row["SECURELY_ID"]);
                newIntRefundo7Record.PreauthorizedDebitAmount = Convert.ToString(row["PREAUTHORIZED_DEBIT_AMOUNT"]);
                newIntRefundo7Record.YtdDepositAmount = Convert.ToString(row["YTD_DEPOSIT_AMOUNT"]);
                newIntRefundo7Record.YtdTaxPreparerFees = Convert.ToString(row["YTD_TAX_PREPARER_FEES"]);
                newIntRefundo7Record.YtdAuditProtectionFee = Convert.ToString(row["YTD_AUDIT_PROTECTION_FEE"]);
                newIntRefundo7Record.YtdServiceBureauFee = Convert.ToString(row["YTD_SERVICE_BUREAU_FEE"]);
                newIntRefundo7Record.YtdPpFee = Convert.ToString(row["YTD_PP_FEE"]);
                newIntRefundo7Record.YtdTransmitterFee = Convert.ToString(row["YTD_TRANSMITTER_FEE"]);
                newIntRefundo7Record.YtdOtherFees = Convert.ToString(row["YTD_OTHER_FEES"]);
                newIntRefundo7Record.YtdAuditMaintenancePro = Convert.ToString(row["YTD_AUDIT_MAINTENANCE_PRO"]);
                newIntRefundo7Record.YtdSecurelyId = Convert.ToString(row["YTD_SECURELY_ID"]);
                newIntRefundo7Record.YtdRefundTransferFee = Convert.ToString(row["YTD_REFUND_TRANSFER_FEE"]);
                newIntRefundo7Record.YtdPreauthorizedAmount = Convert.ToString(row["YTD_PREAUTHORIZED_AMOUNT"]);
                newIntRefundo7Record.TaxpayerID = Convert.ToString(row["TAXPAYER_ID"]);
                newIntRefundo7Record.FeeAdjustmentCreditDebit = Convert.ToString(row["FEE_ADJUSTMENT_CREDIT_DEBIT"]);
                newIntRefundo7Record.FeeAdjustment = Convert.ToString(row["FEE_ADJUSTMENT"]);
                newIntRefundo7Record.DocumentPreparationFee = Convert.ToString(row["DOCUMENT_PREPARATION_FEE"]);
                newIntRefundo7Record.YtdDocumentPreparationFee = Convert.ToString(row["YTD_DOCUMENT_PREPARATION_FEE"]);
                newIntRefundo7Record.IdtheftProtectionFee = Convert.ToString(row["IDTHEFT_PROTECTION_FEE"]);
                newIntRefundo7Record.YtdIdtheftProtectionFee = Convert.ToString(row["YTD_IDTHEFT_PROTECTION_FEE"]);
                newIntRefundo7Record.EroAddOnFee = Convert.ToString(row["ERO_ADD_ON_FEE"]);
                newIntRefundo7Record.YtdEroAddOnFee = Convert.ToString(row["YTD_ERO_ADD_ON_FEE"]);
                newIntRefundo7Record.SoftwareFee = Convert.ToString(row["SOFTWARE_FEE"]);
                newIntRefundo7Record.YtdSoftwareFee = Convert.ToString(row["YTD_SOFTWARE_FEE"]);
                newIntRefundo7Record.AuditProductFee = Convert.ToString(row["AUDIT_PRODUCT_FEE"]);
                newIntRefundo7Record.YtdAuditProductFee = Convert.ToString(row["YTD_AUDIT_PRODUCT_FEE"]);
                newIntRefundo7Record.RecordData = Convert.ToString(row["RECORD_DATA"]);
                newIntRefundo7Record.AddInt = Convert.ToString(row["ADDINT"]);
                newIntRefundo7Record.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                newIntRefundo7Record.UpdateInt = Convert.ToString(row["UPDINT"]);
                newIntRefundo7Record.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                newIntRefundo7Record.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown; its message goes to the console and execution
                // falls through to the return below.
                Console.WriteLine(ex.Message);
            }
                
            return newIntRefundo7Record;
        }
        /// <summary>
        /// This is an iterator, so the query does not run until the result is first enumerated, and
        /// each fresh enumeration runs it again, loading the whole table into a DataTable before
        /// the first model is yielded.
        /// </summary>
        public IEnumerable<IntRefundo7Record> GetPage(int pageSize, int pageNumber)
        {
            string sql = "SELECT * FROM [INT_REFUNDO_7_RECORD]";

            DataTable dt = GetData(sql);

            // Rows are converted one at a time as the caller advances, so a consumer that stops
            // early skips the remaining ToModel calls but not the query itself.
            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// Returns the total number of IntRefundo7Record.
        /// </summary>
        public long GetSize()
        {
            return this.GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Search supported by filter.
        /// </summary>
        public IEnumerable<IntRefundo7Record> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntRefundo7Record filter)
        {
            // Just going to return everything for now.
            return this.GetPage(0, 0);
        }

        /// <summary>
        /// Get a specific IntRefundo7Record.
        /// </summary>
        public IntRefundo7Record Get(int intRefundo7RecordID)
        {
            // The int ID goes into the WHERE clause as a bare number, for example ID 42 gives
            // WHERE [INT_REFUNDO_7_RECORDID] = 42.
            string sql = "SELECT * FROM [INT_REFUNDO_7_RECORD] WHERE ";

            sql += $"[INT_REFUNDO_7_RECORDID] = {intRefundo7RecordID}";
            
            DataTable dt = GetData(sql);

            // No matching row yields null rather than an empty model, so callers must check for
            // null.
            if (dt.Rows.Count == 0)
            {
                return null;
            }

            // If several rows match, only the first one returned is converted.
            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Add a new IntRefundo7Record.
        /// </summary>
        public IntRefundo7Record Add(IntRefundo7Record Intrefundo7record)
        {
            // The statement is a bracketed column list followed by a VALUES list, and the nth
            // value lands in the nth column. Adding, removing or moving a column means editing
            // both lists (52 entries each) and ToModel together.
            StringBuilder sb = new StringBuilder("INSERT INTO [INT_REFUNDO_7_RECORD] (");

            // Column names are written as back-to-back {NAME} tokens and turned into a bracketed,
            // comma-separated list in one pass below.
            sb.Append("{INT_REFUNDO_7_RECORDID}");
            sb.Append("{PROCSTAT}");
            sb.Append("{PROCDTE}");
            sb.Append("{OFFICEID}");
            sb.Append("{TYPE}");
            sb.Append("{SUBTYPE}");
            sb.Append("{PRIMARY_SSN}");
            sb.Append("{SECONDARY_SSN}");
            sb.Append("{MASTER_EFIN}");
            sb.Append("{TAX_OFFICE_EFIN}");
            sb.Append("{FILLER0}");
            sb.Append("{PROCESSING_DATE}");
            sb.Append("{DEPOSIT_AMOUNT}");
            sb.Append("{TAX_PREPARER_FEE}");
            sb.Append("{TRANSMITTER_FEE}");
            sb.Append("{SERVICE_BUREAU_FEE}");
            sb.Append("{AUDIT_PRO_FEE}");
            sb.Append("{REFUND_TRANSFER_FEE}");
            sb.Append("{PP_FEE}");
            sb.Append("{AUDIT_MAINTENANCE_PRO}");
            sb.Append("{SECURELY_ID}");
            sb.Append("{PREAUTHORIZED_DEBIT_AMOUNT}");
            sb.Append("{YTD_DEPOSIT_AMOUNT}");
            sb.Append("{YTD_TAX_PREPARER_FEES}");
            sb.Append("{YTD_AUDIT_PROTECTION_FEE}");
            sb.Append("{YTD_SERVICE_BUREAU_FEE}");
            sb.Append("{YTD_PP_FEE}");
            sb.Append("{YTD_TRANSMITTER_FEE}");
            sb.Append("{YTD_OTHER_FEES}");
            sb.Append("{YTD_AUDIT_MAINTENANCE_PRO}");
            sb.Append("{YTD_SECURELY_ID}");
            sb.Append("{YTD_REFUND_TRANSFER_FEE}");
            sb.Append("{YTD_PREAUTHORIZED_AMOUNT}");
            sb.Append("{TAXPAYER_ID}");
            sb.Append("{FEE_ADJUSTMENT_CREDIT_DEBIT}");
            sb.Append("{FEE_ADJUSTMENT}");
            sb.Append("{DOCUMENT_PREPARATION_FEE}");
            sb.Append("{YTD_DOCUMENT_PREPARATION_FEE}");
            sb.Append("{IDTHEFT_PROTECTION_FEE}");
            sb.Append("{YTD_IDTHEFT_PROTECTION_FEE}");
            sb.Append("{ERO_ADD_ON_FEE}");
            sb.Append("{YTD_ERO_ADD_ON_FEE}");
            sb.Append("{SOFTWARE_FEE}");
            sb.Append("{YTD_SOFTWARE_FEE}");
            sb.Append("{AUDIT_PRODUCT_FEE}");
            sb.Append("{YTD_AUDIT_PRODUCT_FEE}");
            sb.Append("{RECORD_DATA}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // The "}{" replacement must run first: {A}{B}{C} becomes {A], [B], [C}, and the
            // remaining braces then become brackets, giving [A], [B], [C]. Replacing single braces
            // first would give [A][B][C] with no commas.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");

            // The caller supplies the ID, and it is sent quoted, as '42', like every other value
            // in the list.
            sb.Append($"'{Intrefundo7record.IntRefundo7RecordID.ToString()}', ");
            // Single quotes inside a value are doubled so it stays one literal, e.g. it's becomes
            // 'it''s'. A null property makes ?. yield null, which interpolation renders as
            // nothing, so the column receives '' rather than SQL NULL.
            sb.Append($"'{Intrefundo7record.ProcessStatus?.Replace("'", "''")}', ");
            // Dates are written as year-month-day, a T, then hour:minute:second on a 24-hour
            // clock; fractions of a second are dropped, so a value read back can differ from the
            // model's in its sub-second part.
            sb.Append($"'{Intrefundo7record.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo7record.OfficeID.ToString()}', ");
            sb.Append($"'{Intrefundo7record.Type?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.PrimarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.SecondarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.MasterEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.TaxOfficeEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.ProcessingDate?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.DepositAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.TaxPreparerFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.TransmitterFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.ServiceBureauFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.AuditProFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.RefundTransferFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.PPFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.AuditMaintenancePro?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.SecurelyId?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.PreauthorizedDebitAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdDepositAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdTaxPreparerFees?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdAuditProtectionFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdServiceBureauFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdPpFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdTransmitterFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdOtherFees?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdAuditMaintenancePro?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdSecurelyId?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdRefundTransferFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdPreauthorizedAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.TaxpayerID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.FeeAdjustmentCreditDebit?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.FeeAdjustment?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.DocumentPreparationFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdDocumentPreparationFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.IdtheftProtectionFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdIdtheftProtectionFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.EroAddOnFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdEroAddOnFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.SoftwareFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdSoftwareFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.AuditProductFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.YtdAuditProductFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.AddInt?.Replace("'", "''")}', ");
            // AddDate and UpdateDate are stored exactly as the model holds them; nothing here
            // stamps the current time.
            sb.Append($"'{Intrefundo7record.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo7record.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo7record.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo7record.Notes?.Replace("'", "''")}', ");
            // Every value line ends with ", ", and cutting two characters removes the separator
            // after the last value before the closing parenthesis.
            sb.Length -= 2;
            sb.Append(")");

            string sql = sb.ToString();

            ExecuteNonQuery(sql);

            // The inserted record is not returned; call Get with the same ID to read back the
            // stored form.
            return null;
        }

        /// <summary>
        /// Add a list of IntRefundo7Record.
        /// </summary>
        public int Add(List<IntRefundo7Record> list)
        {
            // Rows are inserted one statement at a time in list order; if one Add throws, the loop
            // stops, earlier rows stay inserted and the count below is never returned.
            foreach (IntRefundo7Record item in list)
            {
                this.Add(item);
            }

            // For now, just assuming all were successful.
            return list.Count;
        }

        /// <summary>
        /// Update one field of a IntRefundo7Record.
        /// </summary>
        public void UpdateField(int intRefundo7RecordID, string fieldName, string value)
        {
            // The caller's column name is bracket-quoted with any ] doubled, so a]b becomes
            // [a]]b]. The value is always written as a quoted string with single quotes doubled,
            // and a null value becomes ''.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";

            // Only the row with this ID is changed; an ID with no row makes the UPDATE affect
            // nothing.
            sql += $"[INT_REFUNDO_7_RECORDID] = {intRefundo7RecordID}";
            
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Update one field of a IntRefundo7Record.
        /// </summary>
        public void UpdateField(int intRefundo7RecordID, ChangeRequest change)
        {
            // Takes the column name and the new text from the ChangeRequest and defers to the
            // string overload.
            UpdateField(intRefundo7RecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Update all fields of a IntRefundo7Record.
        /// </summary>
        public void Update(int intRefundo7RecordID, BatchUpdateModel<IntRefundo7Record> update)
        {
            // Each listed field becomes its own UPDATE, run in FieldUpdates order, with the value
            // read from update.Item through GetValue. An empty list issues no SQL. Because the
            // statements run separately, a throw partway leaves the earlier fields already
            // changed.
            foreach (string field in update.FieldUpdates)
            {
                this.UpdateField(intRefundo7RecordID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Deletes a specifc IntRefundo7Record.
        /// </summary>
        public void Delete(int intRefundo7RecordID)
        {
            string sql = "DELETE FROM [INT_REFUNDO_7_RECORD] WHERE ";
            
            // The ID is written as a bare number; a DELETE that matches no row removes nothing.
            sql += $"[INT_REFUNDO_7_RECORDID] = {intRefundo7RecordID}";
            

            ExecuteNonQuery(sql);
        }
    }
}
