/*
 * Maps the INT_REFUNDO_2_RECORD table to IntRefundo2Record objects by building SQL text as strings
 * and handing it to GetData, GetCount and ExecuteNonQuery, which the class calls on itself. Reads
 * pass each DataRow through ToModel, which copies columns by name into a fresh model. Writes build
 * INSERT, UPDATE and DELETE statements keyed on INT_REFUNDO_2_RECORDID. The list Add and the batch
 * Update only loop over the single-row methods, so they send one statement per record or per
 * field.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using Filter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Declares no instance fields, so calls share nothing here: each method builds a fresh SQL
    /// string and runs it.
    /// </summary>
    public class IntRefundo2RecordDB : BaseSQLTable
    {
        /// <summary>
        /// Only GetSize and UpdateField use this constant; the SELECT, INSERT and DELETE text spell
        /// the table name out, so renaming the table means editing both.
        /// </summary>
        public const string TABLE_NAME = "INT_REFUNDO_2_RECORD";

        /// <summary>
        /// Five columns (the ID, PROCDTE, OFFICEID, ADDDTE and UPDDTE) pass through DbValue before
        /// conversion to int or DateTime. Every other column goes straight to Convert.ToString, so
        /// fee and amount values stay text in the model.
        /// </summary>
        private IntRefundo2Record ToModel(DataRow row)
        {
            IntRefundo2Record item = new IntRefundo2Record();
            // If any assignment throws, such as on a column name missing from the row or a value
            // that will not convert, only the message is written to the console. The item is still
            // returned, with the fields set before the failure filled in and the rest left at
            // their defaults.
            try
            {
	            item.IntRefundo2RecordID = Convert.ToInt32(DbValue(row["INT_REFUNDO_2_RECORDID"]));
	            item.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
	            item.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
	            item.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
	            item.Type = Convert.ToString(row["TYPE"]);
	            item.SubType = Convert.ToString(row["SUBTYPE"]);
	            item.PrimarySSN = Convert.ToString(row["PRIMARY_SSN"]);
	            item.SecondarySSN = Convert.ToString(row["SECONDARY_SSN"]);
	            item.PrimaryTaxpayerFirstName = Convert.ToString(row["PRIMARY_TAXPAYER_FIRST_NAME"]);
	            item.PrimaryTaxpayerLastName = Convert.ToString(row["PRIMARY_TAXPAYER_LAST_NAME"]);
	            item.SecondaryTaxpayerFirstName = Convert.ToString(row["SECONDARY_TAXPAYER_FIRST_NAME"]);
	            item.SecondaryTaxpayerLastName = Convert.ToString(row["SECONDARY_TAXPAYER_LAST_NAME"]);
	            item.Address = Convert.ToString(row["ADDRESS"]);
	            item.City = Convert.ToString(row["CITY"]);
	            item.State = Convert.ToString(row["STATE"]);
	            item.ZipCode = Convert.ToString(row["ZIP"]);
	            item.MasterEfin = Convert.ToString(row["MASTER_EFIN"]);
	            item.TaxOfficeEfin = Convert.ToString(row["TAX_OFFICE_EFIN"]);
	            item.Filler0 = Convert.ToString(row["FILLER0"]);
	            item.DisbursementMethod = Convert.ToString(row["DISBURSEMENT_METHOD"]);
	            item.CustomerDisbursementAmount = Convert.ToString(row["CUSTOMER_DISBURSEMENT_AMOUNT"]);
	            item.CheckAuthorizationNumber = Convert.ToString(row["CHECK_AUTHORIZATION_NUMBER"]);
	            item.SequenceNumber = Convert.ToString(row["SEQUENCE_NUMBER"]);
	            item.Filler1 = Convert.ToString(row["FILLER1"]);
	            item.TransmitterFee = Convert.ToString(row["TRANSMITTER_FEE"]);
	            item.TaxPreparerFee = Convert.ToString(row["TAX_PREPARER_FEE"]);
	            item.ServiceBureauFee = Convert.ToString(row["SERVICE_BUREAU_FEE"]);
	            item.AuditProFee = Convert.ToString(row["AUDIT_PRO_FEE"]);
	            item.PadAmount = Convert.ToString(row["PAD_AMOUNT"]);
	            item.PPAmount = Convert.ToString(row["PP_AMOUNT"]);
	            item.AuditMaintenancePro = Convert.ToString(row["AUDIT_MAINTENANCE_PRO"]);
	            item.SecurelyId = Convert.ToString(row["SECURELY_ID"]);
	            item.IdtheftProtectionFee = Convert.ToString(row["IDTHEFT_PROTECTION_FEE"]);
	            item.RefundTransferFee = Convert.ToString(row["REFUND_TRANSFER_FEE"]);
	            item.DocumentPreparationFee = Convert.ToString(row["DOCUMENT_PREPARATION_FEE"]);
	            item.StatePaymentAmount = Convert.ToString(row["STATE_PAYMENT_AMOUNT"]);
	            item.IrsPaymentAmount = Convert.ToString(row["IRS_PAYMENT_AMOUNT"]);
	            item.TaxpayerID = Convert.ToString(row["TAXPAYER_ID"]);
	            item.EroAddOnFee = Convert.ToString(row["ERO_ADD_ON_FEE"]);
	            item.Filler3 = Convert.ToString(row["FILLER3"]);
	            item.Filler4 = Convert.ToString(row["FILLER4"]);
	            item.Filler5 = Convert.ToString(row["FILLER5"]);
	            item.SoftwareFee = Convert.ToString(row["SOFTWARE_FEE"]);
	            item.AuditProductFee = Convert.ToString(row["AUDIT_PRODUCT_FEE"]);
	            item.RecordData = Convert.ToString(row["RECORD_DATA"]);
	            item.AddInt = Convert.ToString(row["ADDINT"]);
	            item.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
	            item.UpdateInt = Convert.ToString(row["UPDINT"]);
	            item.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
	            item.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return item;
        }

        /// <summary>
        /// Loads the whole table with one SELECT and yields a model per row. Because this is an
        /// iterator, the query runs on the first MoveNext rather than at the call, and it runs
        /// again for every new enumeration of the result.
        /// </summary>
        public IEnumerable<IntRefundo2Record> GetPage(int pageSize, int pageNumber)
        {
            string sql = @"SELECT * FROM [INT_REFUNDO_2_RECORD]";

            DataTable table = this.GetData(sql);
            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return this.GetCount(TABLE_NAME);
        }

        public IEnumerable<IntRefundo2Record> Search(Filter.IntRefundo2Record filter)
        {
            return this.GetPage(0, 0);
        }

        /// <summary>
        /// The int key is formatted straight into the WHERE clause, where it can only render as
        /// digits and an optional minus sign. Returns null when no row matches, and maps only the
        /// first row if several share the ID.
        /// </summary>
        public IntRefundo2Record Get(int intRefundo2RecordID)
        {
            string sql = @"SELECT * FROM [INT_REFUNDO_2_RECORD] WHERE ";
            sql += $"[INT_REFUNDO_2_RECORDID] = {intRefundo2RecordID}";
            DataTable table = this.GetData(sql);
            if (table.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = table.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Writes all fifty columns, including the ID, which the caller must therefore have set.
        /// The column list and the VALUES list are built in separate passes and matched only by
        /// position, so a column added or moved in one list must be changed at the same place in
        /// the other.
        /// </summary>
        public IntRefundo2Record Add(IntRefundo2Record Intrefundo2record)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [INT_REFUNDO_2_RECORD] (");
	            sb.Append("{INT_REFUNDO_2_RECORDID}");
	            sb.Append("{PROCSTAT}");
	            sb.Append("{PROCDTE}");
	            sb.Append("{OFFICEID}");
	            sb.Append("{TYPE}");
	            sb.Append("{SUBTYPE}");
	            sb.Append("{PRIMARY_SSN}");
	            sb.Append("{SECONDARY_SSN}");
	            sb.Append("{PRIMARY_TAXPAYER_FIRST_NAME}");
	            sb.Append("{PRIMARY_TAXPAYER_LAST_NAME}");
	            sb.Append("{SECONDARY_TAXPAYER_FIRST_NAME}");
	            sb.Append("{SECONDARY_TAXPAYER_LAST_NAME}");
	            sb.Append("{ADDRESS}");
	            sb.Append("{CITY}");
	            sb.Append("{STATE}");
	            sb.Append("{ZIP}");
	            sb.Append("{MASTER_EFIN}");
	            sb.Append("{TAX_OFFICE_EFIN}");
	            sb.Append("{FILLER0}");
	            sb.Append("{DISBURSEMENT_METHOD}");
	            sb.Append("{CUSTOMER_DISBURSEMENT_AMOUNT}");
	            sb.Append("{CHECK_AUTHORIZATION_NUMBER}");
	            sb.Append("{SEQUENCE_NUMBER}");
	            sb.Append("{FILLER1}");
	            sb.Append("{TRANSMITTER_FEE}");
	            sb.Append("{TAX_PREPARER_FEE}");
	            sb.Append("{SERVICE_BUREAU_FEE}");
	            sb.Append("{AUDIT_PRO_FEE}");
	            sb.Append("{PAD_AMOUNT}");
	            sb.Append("{PP_AMOUNT}");
	            sb.Append("{AUDIT_MAINTENANCE_PRO}");
	            sb.Append("{SECURELY_ID}");
	            sb.Append("{IDTHEFT_PROTECTION_FEE}");
	            sb.Append("{REFUND_TRANSFER_FEE}");
	            sb.Append("{DOCUMENT_PREPARATION_FEE}");
	            sb.Append("{STATE_PAYMENT_AMOUNT}");
	            sb.Append("{IRS_PAYMENT_AMOUNT}");
	            sb.Append("{TAXPAYER_ID}");
	            sb.Append("{ERO_ADD_ON_FEE}");
	            sb.Append("{FILLER3}");
	            sb.Append("{FILLER4}");
	            sb.Append("{FILLER5}");
	            sb.Append("{SOFTWARE_FEE}");
	            sb.Append("{AUDIT_PRODUCT_FEE}");
	            sb.Append("{RECORD_DATA}");
	            sb.Append("{ADDINT}");
	            sb.Append("{ADDDTE}");
	            sb.Append("{UPDINT}");
	            sb.Append("{UPDDTE}");
	            sb.Append("{NOTES}");
	            // Turns the brace-wrapped names into a bracketed, comma-separated list. For
	            // example, {A}{B}{C} becomes {A], [B], [C} after the first Replace, then [A], [B],
	            // [C]. The "}{" pass has to run first, or the commas never appear. The opening
	            // INSERT text has no braces, so it is left alone.
	            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
            sb.Append($"'{Intrefundo2record.IntRefundo2RecordID.ToString()}', ");
            // Doubling each single quote keeps the literal closed, so it's becomes 'it''s'. A null
            // property makes ?. yield null, which interpolates as nothing, so the column gets ''
            // rather than SQL NULL.
            sb.Append($"'{Intrefundo2record.ProcessStatus?.Replace("'", "''")}', ");
            // Dates are written to whole seconds with a literal T between the date and the time;
            // fractional seconds are dropped.
            sb.Append($"'{Intrefundo2record.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo2record.OfficeID.ToString()}', ");
            sb.Append($"'{Intrefundo2record.Type?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.PrimarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.SecondarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.PrimaryTaxpayerFirstName?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.PrimaryTaxpayerLastName?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.SecondaryTaxpayerFirstName?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.SecondaryTaxpayerLastName?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.Address?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.City?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.State?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.ZipCode?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.MasterEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.TaxOfficeEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.DisbursementMethod?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.CustomerDisbursementAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.CheckAuthorizationNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.SequenceNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.Filler1?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.TransmitterFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.TaxPreparerFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.ServiceBureauFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.AuditProFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.PadAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.PPAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.AuditMaintenancePro?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.SecurelyId?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.IdtheftProtectionFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.RefundTransferFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.DocumentPreparationFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.StatePaymentAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.IrsPaymentAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.TaxpayerID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.EroAddOnFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.Filler3?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.Filler4?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.Filler5?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.SoftwareFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.AuditProductFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo2record.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo2record.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo2record.Notes?.Replace("'", "''")}', ");
            // Trims the ", " left after the last value before the list is closed.
            sb.Length -= 2;
            sb.Append(")");
            string query = sb.ToString();
            this.ExecuteNonQuery(query);
            return null;
        }

        /// <summary>
        /// Inserts the records one statement at a time, in list order, and returns the number
        /// passed in rather than a count reported by the database. Nothing here groups the inserts,
        /// so if one throws, the earlier rows stay and the later ones are never sent.
        /// </summary>
        public int Add(List<IntRefundo2Record> list)
        {
            foreach (IntRefundo2Record IntRefundo2RecordID in list)
            {
                this.Add(IntRefundo2RecordID);
            }
            return list.Count;
        }

        public void UpdateField(int intRefundo2RecordID, string fieldName, string value)
        {
            // Each ] in the column name is doubled so the name stays one bracketed identifier:
            // NOTES]X becomes [NOTES]]X]. The value is quoted and escaped the same way as in Add,
            // so every column, whatever its type, receives a text literal.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[INT_REFUNDO_2_RECORDID] = {intRefundo2RecordID}";
            this.ExecuteNonQuery(sql);
        }

        public void UpdateField(int intRefundo2RecordID, ChangeRequest change)
        {
            this.UpdateField(intRefundo2RecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Sends one UPDATE for each name in FieldUpdates, in that order. The same string is both
        /// the key given to Item.GetValue and the column name in the SQL, so it has to work as
        /// both. An empty FieldUpdates sends nothing.
        /// </summary>
        public void Update(int intRefundo2RecordID, BatchUpdateModel<IntRefundo2Record> update)
        {
            foreach (string field in update.FieldUpdates)
            {
                this.UpdateField(intRefundo2RecordID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int intRefundo2RecordID)
        {
            // Removes every row with the ID; when none exists the statement affects zero rows, and
            // nothing is reported back.
            string sql = @"DELETE FROM [INT_REFUNDO_2_RECORD] WHERE ";
            sql += $"[INT_REFUNDO_2_RECORDID] = {intRefundo2RecordID}";
            this.ExecuteNonQuery(sql);
        }
    }
}
