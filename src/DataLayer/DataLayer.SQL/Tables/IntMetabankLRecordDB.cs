/*
 * Maps rows of the INT_METABANK_L_RECORD table to IntMetabankLRecord models and writes models
 * back. Each SQL statement is built as text and passed to GetData or ExecuteNonQuery from
 * BaseSQLTable. Reads flow through ToModel, which copies one DataRow into a new model column by
 * column. Writes inline every value as a quoted literal: Add produces one INSERT, UpdateField one
 * single-column UPDATE, and Delete one keyed DELETE. The list Add, the ChangeRequest overload and
 * Update each loop or forward into those single-record methods, so apostrophe doubling for text
 * values happens only in Add and the string UpdateField.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Every keyed statement in this class matches on the INT_METABANK_L_RECORDID column, with the
    /// ID interpolated as a plain integer.
    /// </summary>
    public class IntMetabankLRecordDB : BaseSQLTable
    {
        /// <summary>
        /// Only GetSize and UpdateField use this constant; the other statements spell the table
        /// name out literally, so a rename must change both places.
        /// </summary>
        public const string TABLE_NAME = "INT_METABANK_L_RECORD";

        /// <summary>
        /// Looks up each column by name, so column order in the result set does not matter, but
        /// every listed column must exist. Numeric and date columns go through DbValue before
        /// Convert; text columns are converted straight from the row.
        /// </summary>
        private IntMetabankLRecord ToModel(DataRow row)
        {
            IntMetabankLRecord intmetabanklrecord = new IntMetabankLRecord();
            // All assignments share one try block: the first column that fails to convert stops
            // the rest, leaving later properties at their defaults.
            try
            {
        
                intmetabanklrecord.IntMetabankLRecordID = Convert.ToInt32(DbValue(row["INT_METABANK_L_RECORDID"]));
                intmetabanklrecord.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                intmetabanklrecord.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                intmetabanklrecord.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                intmetabanklrecord.ReturnID = Convert.ToInt32(DbValue(row["RETURNID"]));
                intmetabanklrecord.Type = Convert.ToString(row["TYPE"]);
                intmetabanklrecord.SubType = Convert.ToString(row["SUBTYPE"]);
                intmetabanklrecord.Program = Convert.ToString(row["PROGRAM"]);
                intmetabanklrecord.TransmitterApplicationId = Convert.ToString(row["TRANSMITTER_APPLICATION_ID"]);
                intmetabanklrecord.EpsApplicationId = Convert.ToString(row["EPS_APPLICATION_ID"]);
                intmetabanklrecord.EpsRoutingNumber = Convert.ToString(row["EPS_ROUTING_NUMBER"]);
                intmetabanklrecord.EpsAccountNumber = Convert.ToString(row["EPS_ACCOUNT_NUMBER"]);
                intmetabanklrecord.TaxpayerCustomerID = Convert.ToString(row["TAXPAYER_CUSTOMER_ID"]);
                intmetabanklrecord.TaxpayerSsn = Convert.ToString(row["TAXPAYER_SSN"]);
                intmetabanklrecord.SpouseCustomerID = Convert.ToString(row["SPOUSE_CUSTOMER_ID"]);
                intmetabanklrecord.SpouseSsn = Convert.ToString(row["SPOUSE_SSN"]);
                intmetabanklrecord.OfficeEfin = Convert.ToString(row["OFFICE_EFIN"]);
                intmetabanklrecord.ParentOfficeEfin = Convert.ToString(row["PARENT_OFFICE_EFIN"]);
                intmetabanklrecord.CustomerAmount = Convert.ToSingle(DbValue(row["CUSTOMER_AMOUNT"]));
                intmetabanklrecord.DisbursementType = Convert.ToString(row["DISBURSEMENT_TYPE"]);
                intmetabanklrecord.TaxPreparationFeeAmount = Convert.ToSingle(DbValue(row["TAX_PREPARATION_FEE_AMOUNT"]));
                intmetabanklrecord.ServiceBureauFee = Convert.ToSingle(DbValue(row["SERVICE_BUREAU_FEE"]));
                intmetabanklrecord.TransmitterFeeAmount = Convert.ToSingle(DbValue(row["TRANSMITTER_FEE_AMOUNT"]));
                intmetabanklrecord.EpsFeeAmount = Convert.ToSingle(DbValue(row["EPS_FEE_AMOUNT"]));
                intmetabanklrecord.EfileFee = Convert.ToSingle(DbValue(row["EFILE_FEE"]));
                intmetabanklrecord.Ero3Fee = Convert.ToSingle(DbValue(row["ERO3_FEE"]));
                intmetabanklrecord.Ero4Fee = Convert.ToSingle(DbValue(row["ERO4_FEE"]));
                intmetabanklrecord.Status = Convert.ToString(row["STATUS"]);
                intmetabanklrecord.ResponseCode1 = Convert.ToInt32(DbValue(row["RESPONSE_CODE_1"]));
                intmetabanklrecord.ResponseCode2 = Convert.ToInt32(DbValue(row["RESPONSE_CODE_2"]));
                intmetabanklrecord.ResponseCode3 = Convert.ToInt32(DbValue(row["RESPONSE_CODE_3"]));
                intmetabanklrecord.AuditProtectionProgramFee = Convert.ToSingle(DbValue(row["AUDIT_PROTECTION_PROGRAM_FEE"]));
                intmetabanklrecord.AuditProtectionProgramEroAddOnFee = Convert.ToSingle(DbValue(row["AUDIT_PROTECTION_PROGRAM_ERO_ADD_ON_FEE"]));
                intmetabanklrecord.CardOrderConfirmationNumber = Convert.ToString(row["CARD_ORDER_CONFIRMATION_NUMBER"]);
                intmetabanklrecord.AdvanceApprovedAmount = Convert.ToSingle(DbValue(row["ADVANCE_APPROVED_AMOUNT"]));
                intmetabanklrecord.AncillaryProduct2Fee = Convert.ToSingle(DbValue(row["ANCILLARY_PRODUCT2_FEE"]));
                intmetabanklrecord.AncillaryProduct3Fee = Convert.ToSingle(DbValue(row["ANCILLARY_PRODUCT3_FEE"]));
                intmetabanklrecord.AlternateTaxpayerId = Convert.ToString(row["ALTERNATE_TAXPAYER_ID"]);
                intmetabanklrecord.XMLResponse = Convert.ToString(row["XMLRESPONSE"]);
                intmetabanklrecord.AddInt = Convert.ToString(row["ADDINT"]);
                intmetabanklrecord.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                intmetabanklrecord.UpdateInt = Convert.ToString(row["UPDINT"]);
                intmetabanklrecord.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                intmetabanklrecord.Notes = Convert.ToString(row["NOTES"]);
        	} catch(Exception ex) {
                // The exception message is written to the console and not rethrown; the model
                // returned below keeps whatever was set before the failure.
                Console.WriteLine(ex.Message);
            }
            return intmetabanklrecord;
        }

        /// <summary>
        /// An iterator: nothing is queried until enumeration starts, and each new enumeration runs
        /// the SELECT again, converting rows one at a time as they are pulled.
        /// </summary>
        public IEnumerable<IntMetabankLRecord> GetPage(int pageSize, int pageNumber)
        {
            string sql = "SELECT * FROM [INT_METABANK_L_RECORD]";

            // The whole result set is loaded into a DataTable before the first model is yielded.
            DataTable dt = GetData(sql);

            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return base.GetCount(TABLE_NAME);
        }

        public IEnumerable<IntMetabankLRecord> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntMetabankLRecord filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns the record with the given ID, or null when no row matches; if several rows
        /// match, only the first is mapped.
        /// </summary>
        public IntMetabankLRecord Get(int intMetabankLRecordID)
        {
            string sql = "SELECT * FROM [INT_METABANK_L_RECORD] WHERE ";
            sql += $"[INT_METABANK_L_RECORDID] = {intMetabankLRecordID}";
            DataTable dt = GetData(sql);
            // An unknown ID gives null here rather than an exception, so callers must null-check.
            if(dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Builds one INSERT that names every column, the ID column included, so the caller
        /// supplies the key in IntMetabankLRecordID. The column list and the VALUES list are
        /// matched by position; a new column must be added to both at the same place.
        /// </summary>
        public IntMetabankLRecord Add(IntMetabankLRecord Intmetabanklrecord)
        {
            StringBuilder sbSql = new StringBuilder("INSERT INTO [INT_METABANK_L_RECORD] (");
            	// Each name is wrapped in braces with no separator; the Replace below turns the
            	// braces into bracketed, comma-separated names.
            	sbSql.Append("{INT_METABANK_L_RECORDID}");
            	sbSql.Append("{PROCSTAT}");
	sbSql.Append("{PROCDTE}");
	sbSql.Append("{OFFICEID}");
	sbSql.Append("{RETURNID}");
	sbSql.Append("{TYPE}");
	sbSql.Append("{SUBTYPE}");
	sbSql.Append("{PROGRAM}");
	sbSql.Append("{TRANSMITTER_APPLICATION_ID}");
	sbSql.Append("{EPS_APPLICATION_ID}");
	sbSql.Append("{EPS_ROUTING_NUMBER}");
	sbSql.Append("{EPS_ACCOUNT_NUMBER}");
	sbSql.Append("{TAXPAYER_CUSTOMER_ID}");
	sbSql.Append("{TAXPAYER_SSN}");
	sbSql.Append("{SPOUSE_CUSTOMER_ID}");
	sbSql.Append("{SPOUSE_SSN}");
	sbSql.Append("{OFFICE_EFIN}");
	sbSql.Append("{PARENT_OFFICE_EFIN}");
	sbSql.Append("{CUSTOMER_AMOUNT}");
	sbSql.Append("{DISBURSEMENT_TYPE}");
	sbSql.Append("{TAX_PREPARATION_FEE_AMOUNT}");
	sbSql.Append("{SERVICE_BUREAU_FEE}");
	sbSql.Append("{TRANSMITTER_FEE_AMOUNT}");
	sbSql.Append("{EPS_FEE_AMOUNT}");
	sbSql.Append("{EFILE_FEE}");
	sbSql.Append("{ERO3_FEE}");
	sbSql.Append("{ERO4_FEE}");
	sbSql.Append("{STATUS}");
	sbSql.Append("{RESPONSE_CODE_1}");
	sbSql.Append("{RESPONSE_CODE_2}");
	sbSql.Append("{RESPONSE_CODE_3}");
	sbSql.Append("{AUDIT_PROTECTION_PROGRAM_FEE}");
	sbSql.Append("{AUDIT_PROTECTION_PROGRAM_ERO_ADD_ON_FEE}");
	sbSql.Append("{CARD_ORDER_CONFIRMATION_NUMBER}");
	sbSql.Append("{ADVANCE_APPROVED_AMOUNT}");
	sbSql.Append("{ANCILLARY_PRODUCT2_FEE}");
	sbSql.Append("{ANCILLARY_PRODUCT3_FEE}");
	sbSql.Append("{ALTERNATE_TAXPAYER_ID}");
	sbSql.Append("{XMLRESPONSE}");
	sbSql.Append("{ADDINT}");
	sbSql.Append("{ADDDTE}");
	sbSql.Append("{UPDINT}");
	sbSql.Append("{UPDDTE}");
	sbSql.Append("{NOTES}");
	// Example: "{PROCSTAT}{PROCDTE}" becomes "{PROCSTAT], [PROCDTE}" after the first Replace and
	// "[PROCSTAT], [PROCDTE]" after the other two. The table name text has no braces and is
	// untouched. This must run before any values are appended, because it rewrites the whole
	// builder and would also alter braces inside data.
	sbSql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sbSql.Append(") VALUES (");
            	sbSql.Append($"'{Intmetabanklrecord.IntMetabankLRecordID.ToString()}', ");
            	// Apostrophes are doubled so the text stays one literal: O'Neil becomes 'O''Neil'.
            	// A null string leaves nothing between the quotes, so an empty string is inserted
            	// rather than NULL.
            	sbSql.Append($"'{Intmetabanklrecord.ProcessStatus?.Replace("'", "''")}', ");
            	// Dates use a fixed year-month-day order with a T before the time, whatever the
            	// date order of the current culture.
            	sbSql.Append($"'{Intmetabanklrecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            	sbSql.Append($"'{Intmetabanklrecord.OfficeID.ToString()}', ");
	sbSql.Append($"'{Intmetabanklrecord.ReturnID.ToString()}', ");
	sbSql.Append($"'{Intmetabanklrecord.Type?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabanklrecord.SubType?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabanklrecord.Program?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabanklrecord.TransmitterApplicationId?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabanklrecord.EpsApplicationId?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabanklrecord.EpsRoutingNumber?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabanklrecord.EpsAccountNumber?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabanklrecord.TaxpayerCustomerID?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabanklrecord.TaxpayerSsn?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabanklrecord.SpouseCustomerID?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabanklrecord.SpouseSsn?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabanklrecord.OfficeEfin?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabanklrecord.ParentOfficeEfin?.Replace("'", "''")}', ");
	// Floats are formatted with InvariantCulture so the decimal separator is a dot: 12.5f is
	// written '12.5' even under a culture that writes 12,5.
	sbSql.Append($"'{Intmetabanklrecord.CustomerAmount.ToString(CultureInfo.InvariantCulture)}', ");
	sbSql.Append($"'{Intmetabanklrecord.DisbursementType?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabanklrecord.TaxPreparationFeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
	sbSql.Append($"'{Intmetabanklrecord.ServiceBureauFee.ToString(CultureInfo.InvariantCulture)}', ");
	sbSql.Append($"'{Intmetabanklrecord.TransmitterFeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
	sbSql.Append($"'{Intmetabanklrecord.EpsFeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
	sbSql.Append($"'{Intmetabanklrecord.EfileFee.ToString(CultureInfo.InvariantCulture)}', ");
	sbSql.Append($"'{Intmetabanklrecord.Ero3Fee.ToString(CultureInfo.InvariantCulture)}', ");
	sbSql.Append($"'{Intmetabanklrecord.Ero4Fee.ToString(CultureInfo.InvariantCulture)}', ");
	sbSql.Append($"'{Intmetabanklrecord.Status?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabanklrecord.ResponseCode1.ToString()}', ");
	sbSql.Append($"'{Intmetabanklrecord.ResponseCode2.ToString()}', ");
	sbSql.Append($"'{Intmetabanklrecord.ResponseCode3.ToString()}', ");
            sbSql.Append($"'{Intmetabanklrecord.AuditProtectionProgramFee.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabanklrecord.AuditProtectionProgramEroAddOnFee.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabanklrecord.CardOrderConfirmationNumber?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabanklrecord.AdvanceApprovedAmount.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabanklrecord.AncillaryProduct2Fee.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabanklrecord.AncillaryProduct3Fee.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabanklrecord.AlternateTaxpayerId?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabanklrecord.XMLResponse?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabanklrecord.AddInt?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabanklrecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sbSql.Append($"'{Intmetabanklrecord.UpdateInt?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabanklrecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sbSql.Append($"'{Intmetabanklrecord.Notes?.Replace("'", "''")}', ");
            // Drops the ", " left after the last value so the closing parenthesis follows it
            // directly.
            sbSql.Length -= 2;
            sbSql.Append(")");

            string sql = sbSql.ToString();

            ExecuteNonQuery(sql);
            return null;
        }

        /// <summary>
        /// Inserts the items one by one in list order, each as its own statement; an exception from
        /// any item stops the loop with earlier items already sent.
        /// </summary>
        public int Add(List<IntMetabankLRecord> list)
        {
            foreach (IntMetabankLRecord row in list)
            {
                Add(row);
            }
            // Returns the list size, not a count confirmed by the database; an empty list gives 0
            // and a null list throws at the foreach.
            return list.Count;
        }

        /// <summary>
        /// Sets one column of one record to a text value; the field name comes from the caller and
        /// is not checked against the table's columns.
        /// </summary>
        public void UpdateField(int intMetabankLRecordID, string fieldName, string value)
        {
            // The field name is bracket-quoted with any ] doubled, so A]B becomes [A]]B]; the
            // value has its apostrophes doubled as in Add, and a null value becomes ''.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[INT_METABANK_L_RECORDID] = {intMetabankLRecordID}";
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Forwards the ChangeRequest's FieldName and Data to the string overload.
        /// </summary>
        public void UpdateField(int intMetabankLRecordID, ChangeRequest change)
        {
            UpdateField(intMetabankLRecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Sends one UPDATE per name in FieldUpdates, in that order, reading each value from
        /// update.Item through GetValue; an empty FieldUpdates sends nothing.
        /// </summary>
        public void Update(int intMetabankLRecordID, BatchUpdateModel<IntMetabankLRecord> update)
        {
            foreach(var fieldName in update.FieldUpdates)
            {
                UpdateField(intMetabankLRecordID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Removes the row with the given ID; a missing ID is not detected here.
        /// </summary>
        public void Delete(int intMetabankLRecordID)
        {
            string sql = "DELETE FROM [INT_METABANK_L_RECORD] WHERE ";
            sql += $"[INT_METABANK_L_RECORDID] = {intMetabankLRecordID}";
            ExecuteNonQuery(sql);
        }
    }
}
