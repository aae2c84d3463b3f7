/*
 * Reads and writes INT_METABANK_P_RECORD rows as IntMetabankPRecord models through the GetData,
 * GetCount and ExecuteNonQuery helpers of BaseSQLTable. ToModel turns each fetched DataRow into a
 * model for Get and GetPage. Writes are SQL strings with all values inlined as quoted literals:
 * Add emits one INSERT naming every column, UpdateField one single-column UPDATE by ID, and Delete
 * one DELETE by ID. The batch Add, the ChangeRequest UpdateField and Update only iterate or
 * forward into those, so any change to quoting or formatting belongs in the single-record Add and
 * the string UpdateField.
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
    /// <summary>
    /// Every keyed statement here matches on INT_METABANK_P_RECORDID, with the ID written as a bare
    /// integer literal.
    /// </summary>
    public class IntMetabankPRecordDB : BaseSQLTable
    {
        /// <summary>
        /// Only GetSize and UpdateField read this constant; SELECT, INSERT and DELETE repeat the
        /// name as literal text.
        /// </summary>
        public const string TABLE_NAME = "INT_METABANK_P_RECORD";

        /// <summary>
        /// Looks up each column by name and converts it to the model's property type; a column
        /// missing from the result makes the DataRow indexer throw, which the catch below absorbs.
        /// </summary>
        private IntMetabankPRecord ToModel(DataRow row)
        {
            IntMetabankPRecord intmetabankprecord = new IntMetabankPRecord();
            // One try covers every assignment, so a failure stops at that column and later
            // properties, such as the payee fields, stay at their defaults.
            try
            {
        
                intmetabankprecord.IntMetabankPRecordID = Convert.ToInt32(DbValue(row["INT_METABANK_P_RECORDID"]));
                intmetabankprecord.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                intmetabankprecord.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                intmetabankprecord.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                intmetabankprecord.ReturnID = Convert.ToInt32(DbValue(row["RETURNID"]));
                intmetabankprecord.Type = Convert.ToString(row["TYPE"]);
                intmetabankprecord.SubType = Convert.ToString(row["SUBTYPE"]);
                intmetabankprecord.EpsProgram = Convert.ToString(row["EPS_PROGRAM"]);
                intmetabankprecord.OriginalDisbursementType = Convert.ToString(row["ORIGINAL_DISBURSEMENT_TYPE"]);
                // DISBURSEMENT_DATE and EFFECTIVE_DATE pass through DbValue, like PROCDTE, before
                // Convert.ToDateTime.
                intmetabankprecord.DisbursementDate = Convert.ToDateTime(DbValue(row["DISBURSEMENT_DATE"]));
                intmetabankprecord.DisbursementDepositAmount = Convert.ToSingle(DbValue(row["DISBURSEMENT_DEPOSIT_AMOUNT"]));
                intmetabankprecord.EffectiveDate = Convert.ToDateTime(DbValue(row["EFFECTIVE_DATE"]));
                intmetabankprecord.CustomerId = Convert.ToInt32(DbValue(row["CUSTOMER_ID"]));
                intmetabankprecord.SocialSecurityNumber = Convert.ToString(row["SOCIAL_SECURITY_NUMBER"]);
                intmetabankprecord.AuthorizationNumber = Convert.ToInt32(DbValue(row["AUTHORIZATION_NUMBER"]));
                intmetabankprecord.PriorAuthorizationNumber = Convert.ToInt32(DbValue(row["PRIOR_AUTHORIZATION_NUMBER"]));
                intmetabankprecord.CheckAmount = Convert.ToSingle(DbValue(row["CHECK_AMOUNT"]));
                intmetabankprecord.BarCodeData = Convert.ToString(row["BAR_CODE_DATA"]);
                intmetabankprecord.EfileFee = Convert.ToSingle(DbValue(row["EFILE_FEE"]));
                intmetabankprecord.Ero3Fee = Convert.ToSingle(DbValue(row["ERO3_FEE"]));
                intmetabankprecord.Ero4Fee = Convert.ToSingle(DbValue(row["ERO4_FEE"]));
                intmetabankprecord.IvrPhone = Convert.ToString(row["IVR_PHONE"]);
                intmetabankprecord.OfficeEfin = Convert.ToString(row["OFFICE_EFIN"]);
                intmetabankprecord.ParentOfficeEfin = Convert.ToString(row["PARENT_OFFICE_EFIN"]);
                intmetabankprecord.TaxPreparationFeeAmount = Convert.ToSingle(DbValue(row["TAX_PREPARATION_FEE_AMOUNT"]));
                intmetabankprecord.ParentOfficeFeeAmount = Convert.ToSingle(DbValue(row["PARENT_OFFICE_FEE_AMOUNT"]));
                intmetabankprecord.TransmitterFeeAmount = Convert.ToSingle(DbValue(row["TRANSMITTER_FEE_AMOUNT"]));
                intmetabankprecord.EpsFeeAmount = Convert.ToSingle(DbValue(row["EPS_FEE_AMOUNT"]));
                intmetabankprecord.AdvanceICarePaymentAmount = Convert.ToSingle(DbValue(row["ADVANCE_ICARE_PAYMENT_AMOUNT"]));
                intmetabankprecord.PaymentSource = Convert.ToString(row["PAYMENT_SOURCE"]);
                intmetabankprecord.AuditProtectionProgramFee = Convert.ToSingle(DbValue(row["AUDIT_PROTECTION_PROGRAM_FEE"]));
                intmetabankprecord.Correction = Convert.ToString(row["CORRECTION"]);
                intmetabankprecord.PayeeName = Convert.ToString(row["PAYEE_NAME"]);
                intmetabankprecord.PayeeAddressLine1 = Convert.ToString(row["PAYEE_ADDRESS_LINE1"]);
                intmetabankprecord.PayeeAddressLine2 = Convert.ToString(row["PAYEE_ADDRESS_LINE2"]);
                intmetabankprecord.PayeeCity = Convert.ToString(row["PAYEE_CITY"]);
                intmetabankprecord.PayeeState = Convert.ToString(row["PAYEE_STATE"]);
                intmetabankprecord.PayeeZip = Convert.ToString(row["PAYEE_ZIP"]);
                intmetabankprecord.PayeePhoneNumber = Convert.ToString(row["PAYEE_PHONE_NUMBER"]);
                intmetabankprecord.AncillaryProduct2FeeAmount = Convert.ToSingle(DbValue(row["ANCILLARY_PRODUCT_2_FEE_AMOUNT"]));
                intmetabankprecord.AncillaryProduct3FeeAmount = Convert.ToSingle(DbValue(row["ANCILLARY_PRODUCT_3_FEE_AMOUNT"]));
                intmetabankprecord.AlternateTaxpayerId = Convert.ToString(row["ALTERNATE_TAXPAYER_ID"]);
                intmetabankprecord.TotalFeesPaidToEro = Convert.ToSingle(DbValue(row["TOTAL_FEES_PAID_TO_ERO"]));
                intmetabankprecord.CheckPrintingPlatform = Convert.ToString(row["CHECK_PRINTING_PLATFORM"]);
                intmetabankprecord.XMLResponse = Convert.ToString(row["XMLRESPONSE"]);
                intmetabankprecord.AddInt = Convert.ToString(row["ADDINT"]);
                intmetabankprecord.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                intmetabankprecord.UpdateInt = Convert.ToString(row["UPDINT"]);
                intmetabankprecord.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                intmetabankprecord.Notes = Convert.ToString(row["NOTES"]);
        	} catch(Exception ex) {
                // The message goes to the console and the exception is not rethrown; the caller
                // receives the model as far as it was filled.
                Console.WriteLine(ex.Message);
            }
            return intmetabankprecord;
        }

        /// <summary>
        /// Deferred execution: the SELECT runs when enumeration begins, and enumerating the result
        /// twice queries the table twice.
        /// </summary>
        public IEnumerable<IntMetabankPRecord> GetPage(int pageSize, int pageNumber)
        {
            string sql = "SELECT * FROM [INT_METABANK_P_RECORD]";

            DataTable dt = GetData(sql);

            foreach (DataRow row in dt.Rows)
            {
                // Models are created lazily, one per row as the caller pulls it, from a DataTable
                // that is already fully loaded.
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            // Delegates counting to the base class, passing this table's name.
            return base.GetCount(TABLE_NAME);
        }

        public IEnumerable<IntMetabankPRecord> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntMetabankPRecord filter)
        {
            return GetPage(0, 0);
        }

        public IntMetabankPRecord Get(int intMetabankPRecordID)
        {
            string sql = "SELECT * FROM [INT_METABANK_P_RECORD] WHERE ";
            sql += $"[INT_METABANK_P_RECORDID] = {intMetabankPRecordID}";
            DataTable dt = GetData(sql);
            // Zero rows means the ID is absent; null is returned instead of an exception.
            if(dt.Rows.Count == 0)
            {
                return null;
            }
            // Any further matching rows are ignored.
            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Writes one row with every column named explicitly, the ID included, so the key must
        /// already be set on the model. Column names and values are matched by position; keep both
        /// lists in the same order when editing either.
        /// </summary>
        public IntMetabankPRecord Add(IntMetabankPRecord Intmetabankprecord)
        {
            StringBuilder sbSql = new StringBuilder("INSERT INTO [INT_METABANK_P_RECORD] (");
            	// Names are appended as {NAME} with nothing between them, so one pass of Replace
            	// below can insert the separators.
            	sbSql.Append("{INT_METABANK_P_RECORDID}");
            	sbSql.Append("{PROCSTAT}");
	sbSql.Append("{PROCDTE}");
	sbSql.Append("{OFFICEID}");
	sbSql.Append("{RETURNID}");
	sbSql.Append("{TYPE}");
	sbSql.Append("{SUBTYPE}");
	sbSql.Append("{EPS_PROGRAM}");
	sbSql.Append("{ORIGINAL_DISBURSEMENT_TYPE}");
	sbSql.Append("{DISBURSEMENT_DATE}");
	sbSql.Append("{DISBURSEMENT_DEPOSIT_AMOUNT}");
	sbSql.Append("{EFFECTIVE_DATE}");
	sbSql.Append("{CUSTOMER_ID}");
	sbSql.Append("{SOCIAL_SECURITY_NUMBER}");
	sbSql.Append("{AUTHORIZATION_NUMBER}");
	sbSql.Append("{PRIOR_AUTHORIZATION_NUMBER}");
	sbSql.Append("{CHECK_AMOUNT}");
	sbSql.Append("{BAR_CODE_DATA}");
	sbSql.Append("{EFILE_FEE}");
	sbSql.Append("{ERO3_FEE}");
	sbSql.Append("{ERO4_FEE}");
	sbSql.Append("{IVR_PHONE}");
	sbSql.Append("{OFFICE_EFIN}");
	sbSql.Append("{PARENT_OFFICE_EFIN}");
	sbSql.Append("{TAX_PREPARATION_FEE_AMOUNT}");
	sbSql.Append("{PARENT_OFFICE_FEE_AMOUNT}");
	sbSql.Append("{TRANSMITTER_FEE_AMOUNT}");
	sbSql.Append("{EPS_FEE_AMOUNT}");
	sbSql.Append("{ADVANCE_ICARE_PAYMENT_AMOUNT}");
	sbSql.Append("{PAYMENT_SOURCE}");
	sbSql.Append("{AUDIT_PROTECTION_PROGRAM_FEE}");
	sbSql.Append("{CORRECTION}");
	sbSql.Append("{PAYEE_NAME}");
	sbSql.Append("{PAYEE_ADDRESS_LINE1}");
	sbSql.Append("{PAYEE_ADDRESS_LINE2}");
	sbSql.Append("{PAYEE_CITY}");
	sbSql.Append("{PAYEE_STATE}");
	sbSql.Append("{PAYEE_ZIP}");
	sbSql.Append("{PAYEE_PHONE_NUMBER}");
	sbSql.Append("{ANCILLARY_PRODUCT_2_FEE_AMOUNT}");
	sbSql.Append("{ANCILLARY_PRODUCT_3_FEE_AMOUNT}");
	sbSql.Append("{ALTERNATE_TAXPAYER_ID}");
	sbSql.Append("{TOTAL_FEES_PAID_TO_ERO}");
	sbSql.Append("{CHECK_PRINTING_PLATFORM}");
	sbSql.Append("{XMLRESPONSE}");
	sbSql.Append("{ADDINT}");
	sbSql.Append("{ADDDTE}");
	sbSql.Append("{UPDINT}");
	sbSql.Append("{UPDDTE}");
	sbSql.Append("{NOTES}");
	// "}{" becomes "], [" first, then the remaining "{" and "}" become "[" and "]":
	// "{PAYEE_CITY}{PAYEE_STATE}" turns into "[PAYEE_CITY], [PAYEE_STATE]". It works on the whole
	// builder, so it has to run before the VALUES text is added, or braces inside data values
	// would be rewritten too.
	sbSql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sbSql.Append(") VALUES (");
            	// Each value is quoted and followed by ", ", even when it is numeric.
            	sbSql.Append($"'{Intmetabankprecord.IntMetabankPRecordID.ToString()}', ");
            	// Doubling apostrophes keeps the text inside its literal (it's becomes 'it''s'); a
            	// null string becomes '' rather than NULL.
            	sbSql.Append($"'{Intmetabankprecord.ProcessStatus?.Replace("'", "''")}', ");
            	sbSql.Append($"'{Intmetabankprecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            	sbSql.Append($"'{Intmetabankprecord.OfficeID.ToString()}', ");
	sbSql.Append($"'{Intmetabankprecord.ReturnID.ToString()}', ");
	sbSql.Append($"'{Intmetabankprecord.Type?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabankprecord.SubType?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabankprecord.EpsProgram?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabankprecord.OriginalDisbursementType?.Replace("'", "''")}', ");
	// Uses the same yyyy-MM-ddTHH:mm:ss pattern as every other date column in this insert.
	sbSql.Append($"'{Intmetabankprecord.DisbursementDate:yyyy-MM-ddTHH:mm:ss}', ");
	// InvariantCulture keeps the dot as the decimal separator, so 1234.5f is written '1234.5'
	// whatever the thread culture.
	sbSql.Append($"'{Intmetabankprecord.DisbursementDepositAmount.ToString(CultureInfo.InvariantCulture)}', ");
	sbSql.Append($"'{Intmetabankprecord.EffectiveDate:yyyy-MM-ddTHH:mm:ss}', ");
	// Integers use plain ToString with no culture argument.
	sbSql.Append($"'{Intmetabankprecord.CustomerId.ToString()}', ");
	sbSql.Append($"'{Intmetabankprecord.SocialSecurityNumber?.Replace("'", "''")}', ");
	sbSql.Append($"'{Intmetabankprecord.AuthorizationNumber.ToString()}', ");
	sbSql.Append($"'{Intmetabankprecord.PriorAuthorizationNumber.ToString()}', ");
            sbSql.Append($"'{Intmetabankprecord.CheckAmount.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabankprecord.BarCodeData?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.EfileFee.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabankprecord.Ero3Fee.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabankprecord.Ero4Fee.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabankprecord.IvrPhone?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.OfficeEfin?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.ParentOfficeEfin?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.TaxPreparationFeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabankprecord.ParentOfficeFeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabankprecord.TransmitterFeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabankprecord.EpsFeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabankprecord.AdvanceICarePaymentAmount.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabankprecord.PaymentSource?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.AuditProtectionProgramFee.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabankprecord.Correction?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.PayeeName?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.PayeeAddressLine1?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.PayeeAddressLine2?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.PayeeCity?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.PayeeState?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.PayeeZip?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.PayeePhoneNumber?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.AncillaryProduct2FeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabankprecord.AncillaryProduct3FeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabankprecord.AlternateTaxpayerId?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.TotalFeesPaidToEro.ToString(CultureInfo.InvariantCulture)}', ");
            sbSql.Append($"'{Intmetabankprecord.CheckPrintingPlatform?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.XMLResponse?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.AddInt?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sbSql.Append($"'{Intmetabankprecord.UpdateInt?.Replace("'", "''")}', ");
            sbSql.Append($"'{Intmetabankprecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sbSql.Append($"'{Intmetabankprecord.Notes?.Replace("'", "''")}', ");
            // Cuts the final ", " so that 'x', 'y', becomes 'x', 'y' before the closing
            // parenthesis is added.
            sbSql.Length -= 2;
            sbSql.Append(")");

            string sql = sbSql.ToString();

            ExecuteNonQuery(sql);
            return null;
        }

        /// <summary>
        /// Sends one INSERT per item in list order; if one throws, the items before it are already
        /// written and the rest are not.
        /// </summary>
        public int Add(List<IntMetabankPRecord> list)
        {
            foreach (IntMetabankPRecord row in list)
            {
                Add(row);
            }
            // The result is the number of items in the list: 0 for an empty list, while a null
            // list throws before any insert.
            return list.Count;
        }

        /// <summary>
        /// Overwrites one column of the record; the value is always sent as a quoted text literal,
        /// whatever the column's type.
        /// </summary>
        public void UpdateField(int intMetabankPRecordID, string fieldName, string value)
        {
            // A ] in the field name is doubled to stay inside the brackets (Fee]X gives [Fee]]X]);
            // apostrophes in the value are doubled, and a null value becomes ''.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[INT_METABANK_P_RECORDID] = {intMetabankPRecordID}";
            ExecuteNonQuery(sql);
        }

        public void UpdateField(int intMetabankPRecordID, ChangeRequest change)
        {
            // Unpacks the ChangeRequest into field name and data for the string overload.
            UpdateField(intMetabankPRecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Applies the listed fields one at a time, each as its own UPDATE, reading the new value
        /// through update.Item.GetValue; with no listed fields nothing is sent.
        /// </summary>
        public void Update(int intMetabankPRecordID, BatchUpdateModel<IntMetabankPRecord> update)
        {
            foreach(var fieldName in update.FieldUpdates)
            {
                UpdateField(intMetabankPRecordID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Deletes by ID; nothing here checks whether a row existed.
        /// </summary>
        public void Delete(int intMetabankPRecordID)
        {
            string sql = "DELETE FROM [INT_METABANK_P_RECORD] WHERE ";
            sql += $"[INT_METABANK_P_RECORDID] = {intMetabankPRecordID}";
            ExecuteNonQuery(sql);
        }
    }
}
