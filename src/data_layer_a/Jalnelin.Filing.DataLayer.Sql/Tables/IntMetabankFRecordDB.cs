/*
 * Maps rows of the INT_METABANK_F_RECORD table to and from IntMetabankFRecord objects, and reads,
 * inserts, updates and deletes them by building SQL text in each method. Reads call the base
 * class's GetData and pass each DataRow to ToModel, which copies it column by column into a new
 * model. Writes build one statement string and hand it to ExecuteNonQuery. Values are written as
 * quoted literals: strings have single quotes doubled, dates use a fixed yyyy-MM-ddTHH:mm:ss
 * pattern and amounts use invariant-culture text. Get, UpdateField and Delete all match rows on
 * INT_METABANK_F_RECORDID.
 */
using jalneLin.Filing.DataLayer.SQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Globalization;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Holds no state beyond the table-name constant, so each call stands alone. The column names
    /// in ToModel and in Add's column list must match the table, and Add's value list must follow
    /// its column list in the same order, or values land in the wrong columns.
    /// </summary>
    public class IntMetabankFRecordDB : BaseSQLTable
    {
        /// <summary>
        /// Only GetSize and UpdateField use this constant; the SELECT, INSERT and DELETE statements
        /// spell the table name out literally, so a rename has to touch both.
        /// </summary>
        public const string TABLE_NAME = "INT_METABANK_F_RECORD";

        /// <summary>
        /// Builds a model from one DataRow. Numeric and date columns pass through DbValue before
        /// conversion, while string columns go straight to Convert.ToString. If any step throws,
        /// for example because the row lacks a named column, the message goes to the console and
        /// the partly filled model is returned; properties not yet assigned keep their default
        /// values.
        /// </summary>
        private IntMetabankFRecord ToModel(DataRow row)
        {
            var retVal = new IntMetabankFRecord();
            try 
            {
                 retVal.IntMetabankFRecordID = Convert.ToInt32(DbValue(row["INT_METABANK_F_RECORDID"]));
                 retVal.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                 retVal.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                 retVal.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                 retVal.ReturnID = Convert.ToInt32(DbValue(row["RETURNID"]));
                 retVal.Type = Convert.ToString(row["TYPE"]);
                 retVal.SubType = Convert.ToString(row["SUBTYPE"]);
                 retVal.EpsProgram = Convert.ToString(row["EPS_PROGRAM"]);
                 retVal.CustomerId = Convert.ToInt32(DbValue(row["CUSTOMER_ID"]));
                 retVal.SocialSecurityNumber = Convert.ToString(row["SOCIAL_SECURITY_NUMBER"]);
                 retVal.OfficeEfin = Convert.ToString(row["OFFICE_EFIN"]);
                 retVal.ParentOfficeEfin = Convert.ToString(row["PARENT_OFFICE_EFIN"]);
                 retVal.FundingId = Convert.ToInt32(DbValue(row["FUNDING_ID"]));
                 retVal.DepositDate = Convert.ToDateTime(DbValue(row["DEPOSIT_DATE"]));
                 retVal.EffectiveDate = Convert.ToDateTime(DbValue(row["EFFECTIVE_DATE"]));
                 // Amounts are held as float, so they keep only about seven significant digits,
                 // and Add writes them back from these same float properties.
                 retVal.FullDepositAmount = Convert.ToSingle(DbValue(row["FULL_DEPOSIT_AMOUNT"]));
                 retVal.CustomerDepositAmount = Convert.ToSingle(DbValue(row["CUSTOMER_DEPOSIT_AMOUNT"]));
                 retVal.OfficeDepositAmount = Convert.ToSingle(DbValue(row["OFFICE_DEPOSIT_AMOUNT"]));
                 retVal.ParentOfficeDepositAmount = Convert.ToSingle(DbValue(row["PARENT_OFFICE_DEPOSIT_AMOUNT"]));
                 retVal.TransmitterDepositAmount = Convert.ToSingle(DbValue(row["TRANSMITTER_DEPOSIT_AMOUNT"]));
                 retVal.EpsDepositAmount = Convert.ToSingle(DbValue(row["EPS_DEPOSIT_AMOUNT"]));
                 retVal.PaymentSource = Convert.ToString(row["PAYMENT_SOURCE"]);
                 retVal.Jurisdiction = Convert.ToString(row["JURISDICTION"]);
                 retVal.CustomerYtdAmount = Convert.ToSingle(DbValue(row["CUSTOMER_YTD_AMOUNT"]));
                 retVal.EpsFeeYtdAmount = Convert.ToSingle(DbValue(row["EPS_FEE_YTD_AMOUNT"]));
                 retVal.TransmitterFeeYtdAmount = Convert.ToSingle(DbValue(row["TRANSMITTER_FEE_YTD_AMOUNT"]));
                 retVal.ServiceBureauFeeYtdAmount = Convert.ToSingle(DbValue(row["SERVICE_BUREAU_FEE_YTD_AMOUNT"]));
                 retVal.PreparationFeesYtdAmount = Convert.ToSingle(DbValue(row["PREPARATION_FEES_YTD_AMOUNT"]));
                 retVal.TotalFeesPaidYtd = Convert.ToSingle(DbValue(row["TOTAL_FEES_PAID_YTD"]));
                 retVal.AdvanceICarePaymentAmount = Convert.ToSingle(DbValue(row["ADVANCE_ICARE_PAYMENT_AMOUNT"]));
                 retVal.AdvanceICarePaymentAmountYTD = Convert.ToSingle(DbValue(row["ADVANCE_ICARE_PAYMENT_AMOUNT_YTD"]));
                 retVal.ZeroTaxpayerDisbursement = Convert.ToString(row["ZERO_TAXPAYER_DISBURSEMENT"]);
                 retVal.AuditProtectionProgramFee = Convert.ToSingle(DbValue(row["AUDIT_PROTECTION_PROGRAM_FEE"]));
                 retVal.AuditProtectionProgramFeeYtd = Convert.ToSingle(DbValue(row["AUDIT_PROTECTION_PROGRAM_FEE_YTD"]));
                 retVal.AuditProtectionProgramEroAddOnFee = Convert.ToSingle(DbValue(row["AUDIT_PROTECTION_PROGRAM_ERO_ADD_ON_FEE"]));
                 retVal.AuditProtectionProgramEroAddOnFeeYtd = Convert.ToSingle(DbValue(row["AUDIT_PROTECTION_PROGRAM_ERO_ADD_ON_FEE_YTD"]));
                 retVal.RebateEarnedStatus = Convert.ToString(row["REBATE_EARNED_STATUS"]);
                 retVal.EfileFee = Convert.ToSingle(DbValue(row["EFILE_FEE"]));
                 retVal.EfileFeeYtdAmount = Convert.ToSingle(DbValue(row["EFILE_FEE_YTD_AMOUNT"]));
                 retVal.Ero3FeeAmount = Convert.ToSingle(DbValue(row["ERO3_FEE_AMOUNT"]));
                 retVal.Ero3FeeYtdAmount = Convert.ToSingle(DbValue(row["ERO3_FEE_YTD_AMOUNT"]));
                 retVal.Ero4FeeAmount = Convert.ToSingle(DbValue(row["ERO4_FEE_AMOUNT"]));
                 retVal.Ero4FeeYtdAmount = Convert.ToSingle(DbValue(row["ERO4_FEE_YTD_AMOUNT"]));
                 retVal.TotalFeesPaidToEro = Convert.ToSingle(DbValue(row["TOTAL_FEES_PAID_TO_ERO"]));
                 retVal.TotalFeesPaidToEroYtdAmount = Convert.ToSingle(DbValue(row["TOTAL_FEES_PAID_TO_ERO_YTD_AMOUNT"]));
                 retVal.AncillaryProduct2FeeAmount = Convert.ToSingle(DbValue(row["ANCILLARY_PRODUCT2_FEE_AMOUNT"]));
                 retVal.AncillaryProduct2FeeYtdAmount = Convert.ToSingle(DbValue(row["ANCILLARY_PRODUCT2_FEE_YTD_AMOUNT"]));
                 retVal.AncillaryProduct3FeeAmount = Convert.ToSingle(DbValue(row["ANCILLARY_PRODUCT3_FEE_AMOUNT"]));
                 retVal.AncillaryProduct3FeeYtdAmount = Convert.ToSingle(DbValue(row["ANCILLARY_PRODUCT3_FEE_YTD_AMOUNT"]));
                 retVal.AlternateTaxpayerId = Convert.ToString(row["ALTERNATE_TAXPAYER_ID"]);
                 retVal.XMLResponse = Convert.ToString(row["XMLRESPONSE"]);
                 retVal.AddInt = Convert.ToString(row["ADDINT"]);
                 retVal.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                 retVal.UpdateInt = Convert.ToString(row["UPDINT"]);
                 retVal.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                 retVal.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Selects every column of every row and maps each through ToModel. Because this is an
        /// iterator, GetData runs only when the caller starts enumerating, and again on each fresh
        /// enumeration. The whole result is loaded into the DataTable before the first model is
        /// yielded.
        /// </summary>
        public IEnumerable<IntMetabankFRecord> GetPage(int pageSize, int pageNumber)
        {
            string query = @"SELECT * FROM [INT_METABANK_F_RECORD]";

            DataTable dataTable = GetData(query);
            foreach (DataRow row in dataTable.Rows)
                yield return ToModel(row);
        }

        /// <summary>
        /// Delegates the count to the base class's GetCount, passing the table name.
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<IntMetabankFRecord> Search(CommonLayer.Data.Filter.SQL.Tables.IntMetabankFRecord filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns null when no row has the given key. If several rows match, only the first row
        /// returned is mapped.
        /// </summary>
        public IntMetabankFRecord Get(int intMetabankFRecordID)
        {
            string query = @"SELECT * FROM [INT_METABANK_F_RECORD] WHERE ";
                 // The key is an int, so it is interpolated without quotes. An id of 5 gives WHERE
                 // [INT_METABANK_F_RECORDID] = 5.
                 query += $"[INT_METABANK_F_RECORDID] = {intMetabankFRecordID}";

            var dataTable = GetData(query);
            if (dataTable.Rows.Count == 0)
                return null;
            
            var row = dataTable.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Inserts one row holding every column, including the key, which comes from the model's
        /// IntMetabankFRecordID. It returns null after the statement runs, so a caller that needs
        /// the stored row reads it back with Get.
        /// </summary>
        public IntMetabankFRecord Add(IntMetabankFRecord Intmetabankfrecord)
        {
            StringBuilder queryBuilder = new StringBuilder("INSERT INTO [INT_METABANK_F_RECORD] (");
                 queryBuilder.Append("{INT_METABANK_F_RECORDID}");
                 queryBuilder.Append("{PROCSTAT}");
                 queryBuilder.Append("{PROCDTE}");
                 queryBuilder.Append("{OFFICEID}");
                 queryBuilder.Append("{RETURNID}");
                 queryBuilder.Append("{TYPE}");
                 queryBuilder.Append("{SUBTYPE}");
                 queryBuilder.Append("{EPS_PROGRAM}");
                 queryBuilder.Append("{CUSTOMER_ID}");
                 queryBuilder.Append("{SOCIAL_SECURITY_NUMBER}");
                 queryBuilder.Append("{OFFICE_EFIN}");
                 queryBuilder.Append("{PARENT_OFFICE_EFIN}");
                 queryBuilder.Append("{FUNDING_ID}");
                 queryBuilder.Append("{DEPOSIT_DATE}");
                 queryBuilder.Append("{EFFECTIVE_DATE}");
                 queryBuilder.Append("{FULL_DEPOSIT_AMOUNT}");
                 queryBuilder.Append("{CUSTOMER_DEPOSIT_AMOUNT}");
                 queryBuilder.Append("{OFFICE_DEPOSIT_AMOUNT}");
                 queryBuilder.Append("{PARENT_OFFICE_DEPOSIT_AMOUNT}");
                 queryBuilder.Append("{TRANSMITTER_DEPOSIT_AMOUNT}");
                 queryBuilder.Append("{EPS_DEPOSIT_AMOUNT}");
                 queryBuilder.Append("{PAYMENT_SOURCE}");
                 queryBuilder.Append("{JURISDICTION}");
                 queryBuilder.Append("{CUSTOMER_YTD_AMOUNT}");
                 queryBuilder.Append("{EPS_FEE_YTD_AMOUNT}");
                 queryBuilder.Append("{TRANSMITTER_FEE_YTD_AMOUNT}");
                 queryBuilder.Append("{SERVICE_BUREAU_FEE_YTD_AMOUNT}");
                 queryBuilder.Append("{PREPARATION_FEES_YTD_AMOUNT}");
                 queryBuilder.Append("{TOTAL_FEES_PAID_YTD}");
                 queryBuilder.Append("{ADVANCE_ICARE_PAYMENT_AMOUNT}");
                 queryBuilder.Append("{ADVANCE_ICARE_PAYMENT_AMOUNT_YTD}");
                 queryBuilder.Append("{ZERO_TAXPAYER_DISBURSEMENT}");
                 queryBuilder.Append("{AUDIT_PROTECTION_PROGRAM_FEE}");
                 queryBuilder.Append("{AUDIT_PROTECTION_PROGRAM_FEE_YTD}");
                 queryBuilder.Append("{AUDIT_PROTECTION_PROGRAM_ERO_ADD_ON_FEE}");
                 queryBuilder.Append("{AUDIT_PROTECTION_PROGRAM_ERO_ADD_ON_FEE_YTD}");
                 queryBuilder.Append("{REBATE_EARNED_STATUS}");
                 queryBuilder.Append("{EFILE_FEE}");
                 queryBuilder.Append("{EFILE_FEE_YTD_AMOUNT}");
                 queryBuilder.Append("{ERO3_FEE_AMOUNT}");
                 queryBuilder.Append("{ERO3_FEE_YTD_AMOUNT}");
                 queryBuilder.Append("{ERO4_FEE_AMOUNT}");
                 queryBuilder.Append("{ERO4_FEE_YTD_AMOUNT}");
                 queryBuilder.Append("{TOTAL_FEES_PAID_TO_ERO}");
                 queryBuilder.Append("{TOTAL_FEES_PAID_TO_ERO_YTD_AMOUNT}");
                 queryBuilder.Append("{ANCILLARY_PRODUCT2_FEE_AMOUNT}");
                 queryBuilder.Append("{ANCILLARY_PRODUCT2_FEE_YTD_AMOUNT}");
                 queryBuilder.Append("{ANCILLARY_PRODUCT3_FEE_AMOUNT}");
                 queryBuilder.Append("{ANCILLARY_PRODUCT3_FEE_YTD_AMOUNT}");
                 queryBuilder.Append("{ALTERNATE_TAXPAYER_ID}");
                 queryBuilder.Append("{XMLRESPONSE}");
                 queryBuilder.Append("{ADDINT}");
                 queryBuilder.Append("{ADDDTE}");
                 queryBuilder.Append("{UPDINT}");
                 queryBuilder.Append("{UPDDTE}");
                 queryBuilder.Append("{NOTES}");
                 // Turns {PROCSTAT}{PROCDTE} into {PROCSTAT], [PROCDTE} and then into [PROCSTAT],
                 // [PROCDTE]. This runs over the whole builder, so it must come before any values
                 // are appended. A brace inside a value such as Notes or XMLResponse would
                 // otherwise be rewritten too.
                 queryBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
                 // Every value, numeric ones included, is sent as a quoted string literal, and the
                 // database converts it to the column's type.
                 queryBuilder.Append(") VALUES (");
                 queryBuilder.Append($"'{Intmetabankfrecord.IntMetabankFRecordID.ToString()}', ");
                 // Doubling single quotes keeps a value inside its literal, so it's becomes
                 // 'it''s'. A null property interpolates as nothing, so it is stored as the empty
                 // literal '' rather than NULL.
                 queryBuilder.Append($"'{Intmetabankfrecord.ProcessStatus?.Replace("'", "''")}', ");
                 // The fixed pattern has no fractional seconds, so any fraction of a second in the
                 // model's date is dropped when stored.
                 queryBuilder.Append($"'{Intmetabankfrecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
                 // Integer fields use ToString() with no culture argument, unlike the amounts
                 // below.
                 queryBuilder.Append("'" + Intmetabankfrecord.OfficeID.ToString() + "', ");
                 queryBuilder.Append("'" + Intmetabankfrecord.ReturnID.ToString() + "', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.Type?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.SubType?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.EpsProgram?.Replace("'", "''")}', ");
                 queryBuilder.Append("'" + Intmetabankfrecord.CustomerId.ToString() + "', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.SocialSecurityNumber?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.OfficeEfin?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.ParentOfficeEfin?.Replace("'", "''")}', ");
                 queryBuilder.Append("'" + Intmetabankfrecord.FundingId.ToString() + "', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.DepositDate:yyyy-MM-ddTHH:mm:ss}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.EffectiveDate:yyyy-MM-ddTHH:mm:ss}', ");
                 // InvariantCulture keeps '.' as the decimal mark, so 12.5 is written '12.5' even
                 // when the current culture would write 12,5.
                 queryBuilder.Append($"'{Intmetabankfrecord.FullDepositAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.CustomerDepositAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.OfficeDepositAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.ParentOfficeDepositAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.TransmitterDepositAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.EpsDepositAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.PaymentSource?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.Jurisdiction?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.CustomerYtdAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.EpsFeeYtdAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.TransmitterFeeYtdAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.ServiceBureauFeeYtdAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.PreparationFeesYtdAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.TotalFeesPaidYtd.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.AdvanceICarePaymentAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.AdvanceICarePaymentAmountYTD.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.ZeroTaxpayerDisbursement?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.AuditProtectionProgramFee.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.AuditProtectionProgramFeeYtd.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.AuditProtectionProgramEroAddOnFee.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.AuditProtectionProgramEroAddOnFeeYtd.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.RebateEarnedStatus?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.EfileFee.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.EfileFeeYtdAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.Ero3FeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.Ero3FeeYtdAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.Ero4FeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.Ero4FeeYtdAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.TotalFeesPaidToEro.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.TotalFeesPaidToEroYtdAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.AncillaryProduct2FeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.AncillaryProduct2FeeYtdAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.AncillaryProduct3FeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.AncillaryProduct3FeeYtdAmount.ToString(CultureInfo.InvariantCulture)}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.AlternateTaxpayerId?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.XMLResponse?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.AddInt?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.UpdateInt?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
                 queryBuilder.Append($"'{Intmetabankfrecord.Notes?.Replace("'", "''")}', ");
                 // Removes the ", " left after the last value so the list can be closed.
                 queryBuilder.Length -= 2;
                 queryBuilder.Append(")");

            string query = queryBuilder.ToString();

            ExecuteNonQuery(query);
            return null;
        }

        /// <summary>
        /// Inserts each item with its own statement, in list order. The return value is the input
        /// count, not a count read back from the database. An exception from one insert stops the
        /// loop, and the rows already inserted stay.
        /// </summary>
        public int Add(List<IntMetabankFRecord> list)
        {
            foreach (var item in list)
                Add(item);

            return list.Count;
        }

        /// <summary>
        /// Sets one column of the row with the given key. The field name is bracketed with any ]
        /// doubled. The value is always quoted as a string, with single quotes doubled, and a null
        /// value becomes ''.
        /// </summary>
        public void UpdateField(int intMetabankFRecordID, string fieldName, string value)
        {
            // For example, fieldName NOTES and value it's with id 5 give UPDATE
            // [INT_METABANK_F_RECORD] SET [NOTES] = 'it''s' WHERE [INT_METABANK_F_RECORDID] = 5.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
                 query += $"[INT_METABANK_F_RECORDID] = {intMetabankFRecordID}";

            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Unpacks a ChangeRequest into the field name and data for the overload above.
        /// </summary>
        public void UpdateField(int intMetabankFRecordID, ChangeRequest change)
        {
            UpdateField(intMetabankFRecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Runs one UPDATE for each name in FieldUpdates, taking the value from update.Item by that
        /// name. Three listed fields means three separate statements, applied in list order.
        /// </summary>
        public void Update(int intMetabankFRecordID, BatchUpdateModel<IntMetabankFRecord> update)
        {
            foreach (var item in update.FieldUpdates)
                UpdateField(intMetabankFRecordID, item , update.Item.GetValue(item));
        }

        /// <summary>
        /// Removes the row or rows whose key equals the given id. When none match, the statement
        /// changes nothing.
        /// </summary>
        public void Delete(int intMetabankFRecordID)
        {
            string query = @"DELETE FROM [INT_METABANK_F_RECORD] WHERE ";
                 query += $"[INT_METABANK_F_RECORDID] = {intMetabankFRecordID}";

            ExecuteNonQuery(query);
        }

    }

}
