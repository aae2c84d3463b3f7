/*
 * Maps the EXT_REFUNDO_BANKAPP table to ExtRefundoBankApp models by building SQL text as strings
 * and passing it to GetData, GetCount or ExecuteNonQuery. Reads go through GetPage or Get, which
 * turn each DataRow into a model with ToModel, and Search reuses GetPage. Writes build INSERT,
 * UPDATE or DELETE statements. String values are escaped by doubling single quotes, column names
 * by doubling closing brackets, and integer keys are interpolated directly. The class keeps no
 * state of its own, so its methods can be called in any order. The column names spelled out in
 * ToModel and Add must stay in step with the table and with the model's properties.
 */
using ExtRefundoBankAppFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ExtRefundoBankApp;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Holds no fields, so each call builds its SQL from its own arguments alone and instances can
    /// be created freely.
    /// </summary>
    public class ExtRefundoBankAppDB : BaseSQLTable
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ExtRefundoBankAppDB() : base()
        {

        }
        #endregion
        #region Constants
        /// <summary>
        /// Table Name
        /// </summary>
        public const string TABLE_NAME = "EXT_REFUNDO_BANKAPP";
        #endregion
        #region Methods
        /// <summary>
        /// Converts database row into readable model
        /// </summary>
        /// <param name="row">Data row</param>
        /// <returns>Model ExtRefundoBankApp</returns>
        private ExtRefundoBankApp ToModel(DataRow row)
        {
            // The model is created before the try so that a partly filled model can still be
            // returned if a conversion fails.
            var model = new ExtRefundoBankApp();
            // Any exception inside ends the assignments at that line, for example a column name
            // the DataRow indexer cannot find or a value Convert cannot parse. Properties assigned
            // before that line keep their values, and the rest keep whatever ExtRefundoBankApp
            // starts with.
            try
            {
                // Only the key, RETURNID and the three DateTime columns pass through DbValue
                // before converting. If DbValue hands back null, Convert.ToInt32 gives 0 and
                // Convert.ToDateTime gives DateTime.MinValue.
                model.ExtRefundoBankAppID = Convert.ToInt32(DbValue(row["EXT_REFUNDO_BANKAPPID"]));
                // String columns go straight to Convert.ToString, which turns DBNull into an empty
                // string rather than null. Every read names its column as a string, so a renamed
                // column must also be renamed in Add and in any field name passed to UpdateField.
                model.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                // Convert.ToDateTime throws on DBNull, so whether a NULL date stops the mapping
                // here depends on what DbValue returns for it.
                model.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                model.ReturnID = Convert.ToInt32(DbValue(row["RETURNID"]));
                model.Type = Convert.ToString(row["TYPE"]);
                model.SubType = Convert.ToString(row["SUBTYPE"]);
                model.PrimarySSN = Convert.ToString(row["PRIMARY_SSN"]);
                model.SecondarySSN = Convert.ToString(row["SECONDARY_SSN"]);
                model.MasterEfin = Convert.ToString(row["MASTER_EFIN"]);
                model.TaxOfficeEfin = Convert.ToString(row["TAX_OFFICE_EFIN"]);
                model.OfficeName = Convert.ToString(row["OFFICE_NAME"]);
                model.PreparerTaxIdentificationNumber = Convert.ToString(row["PREPARER_TAX_IDENTIFICATION_NUMBER"]);
                model.FilingStatus = Convert.ToString(row["FILING_STATUS"]);
                model.PrimaryFirstName = Convert.ToString(row["PRIMARY_FIRST_NAME"]);
                model.PrimaryMiddleInitial = Convert.ToString(row["PRIMARY_MIDDLE_INITIAL"]);
                model.PrimaryLastName = Convert.ToString(row["PRIMARY_LAST_NAME"]);
                model.SecondaryFirstName = Convert.ToString(row["SECONDARY_FIRST_NAME"]);
                model.SecondaryMiddleInitial = Convert.ToString(row["SECONDARY_MIDDLE_INITIAL"]);
                model.SecondaryLastName = Convert.ToString(row["SECONDARY_LAST_NAME"]);
                model.PrimarysResidentialAddress = Convert.ToString(row["PRIMARYS_RESIDENTIAL_ADDRESS"]);
                model.PrimarysResidentialCity = Convert.ToString(row["PRIMARYS_RESIDENTIAL_CITY"]);
                model.PrimarysResidentialState = Convert.ToString(row["PRIMARYS_RESIDENTIAL_STATE"]);
                model.PrimarysResidentialZip = Convert.ToString(row["PRIMARYS_RESIDENTIAL_ZIP"]);
                model.PrimaryPhoneNumber = Convert.ToString(row["PRIMARY_PHONE_NUMBER"]);
                model.MobilePhoneNumber = Convert.ToString(row["MOBILE_PHONE_NUMBER"]);
                model.TaxpayerTextMessageOptInIndicator = Convert.ToString(row["TAXPAYER_TEXT_MESSAGE_OPT_IN_INDICATOR"]);
                // Amounts and most dates are kept as text exactly as Convert.ToString renders the
                // stored value, and no numeric or date parsing happens here. For a column of a
                // non-text type, that text follows the current culture's formatting.
                model.RefundAmount = Convert.ToString(row["REFUND_AMOUNT"]);
                model.ApplicationSignatureDate = Convert.ToString(row["APPLICATION_SIGNATURE_DATE"]);
                model.IrsTransmissionDate = Convert.ToString(row["IRS_TRANSMISSION_DATE"]);
                model.IrsAcknowledgementDate = Convert.ToString(row["IRS_ACKNOWLEDGEMENT_DATE"]);
                model.BirthDateOfPrimarySSN = Convert.ToString(row["BIRTH_DATE_OF_PRIMARY_SSN"]);
                model.BirthDateOfSecondarySSN = Convert.ToString(row["BIRTH_DATE_OF_SECONDARY_SSN"]);
                model.IsSignedApplicationOnFile = Convert.ToString(row["IS_SIGNED_APPLICATION_ON_FILE"]);
                model.IrsRejectionCode = Convert.ToString(row["IRS_REJECTION_CODE"]);
                model.IrsTransmissionCode = Convert.ToString(row["IRS_TRANSMISSION_CODE"]);
                model.DisbursementMethod = Convert.ToString(row["DISBURSEMENT_METHOD"]);
                model.DDRtn = Convert.ToString(row["DD_RTN"]);
                model.DDDan = Convert.ToString(row["DD_DAN"]);
                model.DDType = Convert.ToString(row["DD_TYPE"]);
                model.DebitCardRpid = Convert.ToString(row["DEBIT_CARD_RPID"]);
                model.StateRefundAmount = Convert.ToString(row["STATE_REFUND_AMOUNT"]);
                model.StateCode = Convert.ToString(row["STATE_CODE"]);
                model.NowAckFlag = Convert.ToString(row["NOW_ACK_FLAG"]);
                model.PrimarysMailingAddress = Convert.ToString(row["PRIMARYS_MAILING_ADDRESS"]);
                model.PrimarysMailingCity = Convert.ToString(row["PRIMARYS_MAILING_CITY"]);
                model.PrimarysMailingState = Convert.ToString(row["PRIMARYS_MAILING_STATE"]);
                model.PrimarysMailingZip = Convert.ToString(row["PRIMARYS_MAILING_ZIP"]);
                model.PrimaryIdType = Convert.ToString(row["PRIMARY_ID_TYPE"]);
                model.PrimaryFirstIDNumber = Convert.ToString(row["PRIMARY_FIRST_ID_NUMBER"]);
                model.PrimaryFirstIDPlaceOfIssuance = Convert.ToString(row["PRIMARY_FIRST_ID_PLACE_OF_ISSUANCE"]);
                model.PrimaryFirstIDDateOfIssuance = Convert.ToString(row["PRIMARY_FIRST_ID_DATE_OF_ISSUANCE"]);
                model.PrimaryFirstIDExpirationDate = Convert.ToString(row["PRIMARY_FIRST_ID_EXPIRATION_DATE"]);
                model.DebitCardId = Convert.ToString(row["DEBIT_CARD_ID"]);
                model.PrimarysWorkPhoneNumber = Convert.ToString(row["PRIMARYS_WORK_PHONE_NUMBER"]);
                model.SecondaryFirstIdType = Convert.ToString(row["SECONDARY_FIRST_ID_TYPE"]);
                model.SecondaryFirstIdNumber = Convert.ToString(row["SECONDARY_FIRST_ID_NUMBER"]);
                model.SecondaryFirstIdPlaceOfIssuance = Convert.ToString(row["SECONDARY_FIRST_ID_PLACE_OF_ISSUANCE"]);
                model.SecondaryFirstIdDateOfIssuance = Convert.ToString(row["SECONDARY_FIRST_ID_DATE_OF_ISSUANCE"]);
                model.SecondaryFirstIdExpirationDate = Convert.ToString(row["SECONDARY_FIRST_ID_EXPIRATION_DATE"]);
                model.ActiveMilitaryInd = Convert.ToString(row["ACTIVE_MILITARY_IND"]);
                model.EmailAddress = Convert.ToString(row["EMAIL_ADDRESS"]);
                model.PriorYearIdentityProtectionPin = Convert.ToString(row["PRIOR_YEAR_IDENTITY_PROTECTION_PIN"]);
                model.SubmissionID = Convert.ToString(row["SUBMISSION_ID"]);
                model.TaxpayerID = Convert.ToString(row["TAXPAYER_ID"]);
                model.TaxPreparerFee = Convert.ToString(row["TAX_PREPARER_FEE"]);
                model.AuditProFee = Convert.ToString(row["AUDIT_PRO_FEE"]);
                model.AuditProFeeAddOn = Convert.ToString(row["AUDIT_PRO_FEE_ADD_ON"]);
                model.EroAddOnFee = Convert.ToString(row["ERO_ADD_ON_FEE"]);
                model.RefundTransferFee = Convert.ToString(row["REFUND_TRANSFER_FEE"]);
                model.ServiceBureauFee = Convert.ToString(row["SERVICE_BUREAU_FEE"]);
                model.TransmitterFee = Convert.ToString(row["TRANSMITTER_FEE"]);
                model.PPFee = Convert.ToString(row["PP_FEE"]);
                model.PreAuthorizedDebitAmount = Convert.ToString(row["PRE_AUTHORIZED_DEBIT_AMOUNT"]);
                model.PYFundingPermissionGranted = Convert.ToString(row["PY_FUNDING_PERMISSION_GRANTED"]);
                model.PYBankApplication = Convert.ToString(row["PY_BANK_APPLICATION"]);
                model.PYFunded = Convert.ToString(row["PY_FUNDED"]);
                model.PYFilingDate = Convert.ToString(row["PY_FILING_DATE"]);
                model.PYFundingDate = Convert.ToString(row["PY_FUNDING_DATE"]);
                model.IdtheftProtectionFee = Convert.ToString(row["IDTHEFT_PROTECTION_FEE"]);
                model.StateRefundOnly = Convert.ToString(row["STATE_REFUND_ONLY"]);
                model.DocumentPreparationFee = Convert.ToString(row["DOCUMENT_PREPARATION_FEE"]);
                model.AuditMaintenancePro = Convert.ToString(row["AUDIT_MAINTENANCE_PRO"]);
                model.SecurelyId = Convert.ToString(row["SECURELY_ID"]);
                model.SoftwareFee = Convert.ToString(row["SOFTWARE_FEE"]);
                model.AuditProductFee = Convert.ToString(row["AUDIT_PRODUCT_FEE"]);
                model.RecordData = Convert.ToString(row["RECORD_DATA"]);
                model.AddInt = Convert.ToString(row["ADDINT"]);
                // AddDate and UpdateDate are real DateTime values, unlike the text date columns
                // above. Add writes them back in the yyyy-MM-ddTHH:mm:ss pattern.
                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = Convert.ToString(row["UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                // The exception message is only written to the console. The caller gets the model
                // as far as it was filled, with nothing marking where mapping stopped.
                System.Console.WriteLine(ex.Message);
            }
            // Never returns null, even when the very first conversion failed.
            return model;
        }
        /// <summary>
        /// List all records; size and skip options are not applied
        /// </summary>
        /// <param name="pageSize">Rows to load per page</param>
        /// <param name="pageNumber">Page to begin</param>
        /// <returns>List of models</returns>
        public IEnumerable<ExtRefundoBankApp> GetPage(int pageSize, int pageNumber)
        {
            // Selects every column with *, so ToModel relies on the names of the columns, not on
            // their positions.
            string sql = "SELECT * FROM [EXT_REFUNDO_BANKAPP]";
            // Because GetPage is an iterator, GetData runs only when the caller starts
            // enumerating, not when GetPage is called. It runs again on each new enumeration of
            // the same result.
            var data = GetData(sql);
            // GetData has already returned before the first model is built, so its rows are
            // fetched first and then turned into models one at a time as the caller advances.
            foreach (DataRow row in data.Rows)
            {
                // ToModel never returns null, so the sequence holds exactly one model per row,
                // including rows whose mapping stopped early.
                yield return ToModel(row);
            }
        }
        /// <summary>
        /// Get total number of records
        /// </summary>
        /// <returns>Table size</returns>
        public long GetSize()
        {
            // Counts through the TABLE_NAME constant, while the SQL in the other methods spells
            // the table name literally, so a table rename must change both.
            return GetCount(TABLE_NAME);
        }
        /// <summary>
        /// Get list of records; the filter is not applied
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <returns>List of models</returns>
        public IEnumerable<ExtRefundoBankApp> Search(ExtRefundoBankAppFilter filter)
        {
            // The zeros have no effect on which rows come back. The caller gets every row of the
            // table, read lazily when the returned sequence is enumerated.
            return GetPage(0, 0);
        }
        /// <summary>
        /// Get a specific record by its primary key
        /// </summary>
        /// <param name="extRefundoBankAppID">Primary key.</param>
        /// <returns>Model</returns>
        public ExtRefundoBankApp Get(int extRefundoBankAppID)
        {
            string sql = "SELECT * FROM [EXT_REFUNDO_BANKAPP] WHERE ";
            // The key is an int, so the interpolated text holds only digits and an optional minus
            // sign. For example, 42 gives WHERE [EXT_REFUNDO_BANKAPPID] = 42.
            sql += $"[EXT_REFUNDO_BANKAPPID] = {extRefundoBankAppID}";
            var data = GetData(sql);
            // No matching row gives null rather than an empty model, so callers must check the
            // result before using it.
            if (data.Rows.Count == 0) return null;
            // If more than one row matches, only the first row in the returned data is mapped. The
            // query has no ORDER BY, so which row that is is not fixed.
            var row = data.Rows[0];
            return ToModel(row);
        }
        /// <summary>
        /// Adds a new record
        /// </summary>
        /// <param name="Extrefundobankapp">Model containing new record to be added</param>
        /// <returns>Always null</returns>
        public ExtRefundoBankApp Add(ExtRefundoBankApp Extrefundobankapp)
        {
            // The column list and the VALUES list below are built separately and matched only by
            // position. A column added, removed or moved in one list must change the same way in
            // the other, or values land in the wrong columns.
            StringBuilder sb = new StringBuilder("INSERT INTO [EXT_REFUNDO_BANKAPP] (");
            // Each name is wrapped in braces for now. The Replace chain after the last name turns
            // them into bracketed, comma-separated names.
            sb.Append("{EXT_REFUNDO_BANKAPPID}");
            sb.Append("{PROCSTAT}");
            sb.Append("{PROCDTE}");
            sb.Append("{RETURNID}");
            sb.Append("{TYPE}");
            sb.Append("{SUBTYPE}");
            sb.Append("{PRIMARY_SSN}");
            sb.Append("{SECONDARY_SSN}");
            sb.Append("{MASTER_EFIN}");
            sb.Append("{TAX_OFFICE_EFIN}");
            sb.Append("{OFFICE_NAME}");
            sb.Append("{PREPARER_TAX_IDENTIFICATION_NUMBER}");
            sb.Append("{FILING_STATUS}");
            sb.Append("{PRIMARY_FIRST_NAME}");
            sb.Append("{PRIMARY_MIDDLE_INITIAL}");
            sb.Append("{PRIMARY_LAST_NAME}");
            sb.Append("{SECONDARY_FIRST_NAME}");
            sb.Append("{SECONDARY_MIDDLE_INITIAL}");
            sb.Append("{SECONDARY_LAST_NAME}");
            sb.Append("{PRIMARYS_RESIDENTIAL_ADDRESS}");
            sb.Append("{PRIMARYS_RESIDENTIAL_CITY}");
            sb.Append("{PRIMARYS_RESIDENTIAL_STATE}");
            sb.Append("{PRIMARYS_RESIDENTIAL_ZIP}");
            sb.Append("{PRIMARY_PHONE_NUMBER}");
            sb.Append("{MOBILE_PHONE_NUMBER}");
            sb.Append("{TAXPAYER_TEXT_MESSAGE_OPT_IN_INDICATOR}");
            sb.Append("{REFUND_AMOUNT}");
            sb.Append("{APPLICATION_SIGNATURE_DATE}");
            sb.Append("{IRS_TRANSMISSION_DATE}");
            sb.Append("{IRS_ACKNOWLEDGEMENT_DATE}");
            sb.Append("{BIRTH_DATE_OF_PRIMARY_SSN}");
            sb.Append("{BIRTH_DATE_OF_SECONDARY_SSN}");
            sb.Append("{IS_SIGNED_APPLICATION_ON_FILE}");
            sb.Append("{IRS_REJECTION_CODE}");
            sb.Append("{IRS_TRANSMISSION_CODE}");
            sb.Append("{DISBURSEMENT_METHOD}");
            sb.Append("{DD_RTN}");
            sb.Append("{DD_DAN}");
            sb.Append("{DD_TYPE}");
            sb.Append("{DEBIT_CARD_RPID}");
            sb.Append("{STATE_REFUND_AMOUNT}");
            sb.Append("{STATE_CODE}");
            sb.Append("{NOW_ACK_FLAG}");
            sb.Append("{PRIMARYS_MAILING_ADDRESS}");
            sb.Append("{PRIMARYS_MAILING_CITY}");
            sb.Append("{PRIMARYS_MAILING_STATE}");
            sb.Append("{PRIMARYS_MAILING_ZIP}");
            sb.Append("{PRIMARY_ID_TYPE}");
            sb.Append("{PRIMARY_FIRST_ID_NUMBER}");
            sb.Append("{PRIMARY_FIRST_ID_PLACE_OF_ISSUANCE}");
            sb.Append("{PRIMARY_FIRST_ID_DATE_OF_ISSUANCE}");
            sb.Append("{PRIMARY_FIRST_ID_EXPIRATION_DATE}");
            sb.Append("{DEBIT_CARD_ID}");
            sb.Append("{PRIMARYS_WORK_PHONE_NUMBER}");
            sb.Append("{SECONDARY_FIRST_ID_TYPE}");
            sb.Append("{SECONDARY_FIRST_ID_NUMBER}");
            sb.Append("{SECONDARY_FIRST_ID_PLACE_OF_ISSUANCE}");
            sb.Append("{SECONDARY_FIRST_ID_DATE_OF_ISSUANCE}");
            sb.Append("{SECONDARY_FIRST_ID_EXPIRATION_DATE}");
            sb.Append("{ACTIVE_MILITARY_IND}");
            sb.Append("{EMAIL_ADDRESS}");
            sb.Append("{PRIOR_YEAR_IDENTITY_PROTECTION_PIN}");
            sb.Append("{SUBMISSION_ID}");
            sb.Append("{TAXPAYER_ID}");
            sb.Append("{TAX_PREPARER_FEE}");
            sb.Append("{AUDIT_PRO_FEE}");
            sb.Append("{AUDIT_PRO_FEE_ADD_ON}");
            sb.Append("{ERO_ADD_ON_FEE}");
            sb.Append("{REFUND_TRANSFER_FEE}");
            sb.Append("{SERVICE_BUREAU_FEE}");
            sb.Append("{TRANSMITTER_FEE}");
            sb.Append("{PP_FEE}");
            sb.Append("{PRE_AUTHORIZED_DEBIT_AMOUNT}");
            sb.Append("{PY_FUNDING_PERMISSION_GRANTED}");
            sb.Append("{PY_BANK_APPLICATION}");
            sb.Append("{PY_FUNDED}");
            sb.Append("{PY_FILING_DATE}");
            sb.Append("{PY_FUNDING_DATE}");
            sb.Append("{IDTHEFT_PROTECTION_FEE}");
            sb.Append("{STATE_REFUND_ONLY}");
            sb.Append("{DOCUMENT_PREPARATION_FEE}");
            sb.Append("{AUDIT_MAINTENANCE_PRO}");
            sb.Append("{SECURELY_ID}");
            sb.Append("{SOFTWARE_FEE}");
            sb.Append("{AUDIT_PRODUCT_FEE}");
            sb.Append("{RECORD_DATA}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // Traced on two names: {A}{B} becomes {A], [B} after the first Replace, then [A], [B}
            // and finally [A], [B]. The order matters, because replacing { or } first would leave
            // no }{ pairs to become separators.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            // Every value that follows is wrapped in single quotes, integers and dates included,
            // and ends with a comma and a space.
            sb.Append(") VALUES (");
            // The key is written from the model rather than generated here, so whatever
            // ExtRefundoBankAppID the model holds is inserted as given.
            sb.Append($"'{Extrefundobankapp.ExtRefundoBankAppID.ToString()}', ");
            // Doubling single quotes keeps a value inside its literal, so it's is written as
            // 'it''s'. A null property gives an empty string between the quotes, not SQL NULL,
            // because ?. yields null and interpolation renders null as nothing.
            sb.Append($"'{Extrefundobankapp.ProcessStatus?.Replace("'", "''")}', ");
            // The custom pattern has no time zone and no fraction, so any fractional seconds are
            // dropped from the stored value.
            sb.Append($"'{Extrefundobankapp.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Extrefundobankapp.ReturnID.ToString()}', ");
            sb.Append($"'{Extrefundobankapp.Type?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.SecondarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.MasterEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.TaxOfficeEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.OfficeName?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PreparerTaxIdentificationNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.FilingStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimaryFirstName?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimaryMiddleInitial?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimaryLastName?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.SecondaryFirstName?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.SecondaryMiddleInitial?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.SecondaryLastName?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimarysResidentialAddress?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimarysResidentialCity?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimarysResidentialState?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimarysResidentialZip?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimaryPhoneNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.MobilePhoneNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.TaxpayerTextMessageOptInIndicator?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.RefundAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.ApplicationSignatureDate?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.IrsTransmissionDate?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.IrsAcknowledgementDate?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.BirthDateOfPrimarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.BirthDateOfSecondarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.IsSignedApplicationOnFile?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.IrsRejectionCode?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.IrsTransmissionCode?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.DisbursementMethod?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.DDRtn?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.DDDan?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.DDType?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.DebitCardRpid?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.StateRefundAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.StateCode?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.NowAckFlag?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimarysMailingAddress?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimarysMailingCity?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimarysMailingState?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimarysMailingZip?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimaryIdType?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimaryFirstIDNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimaryFirstIDPlaceOfIssuance?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimaryFirstIDDateOfIssuance?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimaryFirstIDExpirationDate?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.DebitCardId?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PrimarysWorkPhoneNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.SecondaryFirstIdType?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.SecondaryFirstIdNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.SecondaryFirstIdPlaceOfIssuance?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.SecondaryFirstIdDateOfIssuance?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.SecondaryFirstIdExpirationDate?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.ActiveMilitaryInd?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.EmailAddress?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PriorYearIdentityProtectionPin?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.SubmissionID?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.TaxpayerID?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.TaxPreparerFee?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.AuditProFee?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.AuditProFeeAddOn?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.EroAddOnFee?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.RefundTransferFee?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.ServiceBureauFee?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.TransmitterFee?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PPFee?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PreAuthorizedDebitAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PYFundingPermissionGranted?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PYBankApplication?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PYFunded?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PYFilingDate?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.PYFundingDate?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.IdtheftProtectionFee?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.StateRefundOnly?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.DocumentPreparationFee?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.AuditMaintenancePro?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.SecurelyId?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.SoftwareFee?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.AuditProductFee?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Extrefundobankapp.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Extrefundobankapp.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            // The last value also gets a trailing comma and space, so every line has the same
            // shape; the pair is removed just below.
            sb.Append($"'{Extrefundobankapp.Notes?.Replace("'", "''")}', ");
            // Shortening the builder by two removes the final ", " after the NOTES value, ready
            // for the closing parenthesis.
            sb.Length -= 2;
            sb.Append(")");
            string sql = sb.ToString();
            // A single statement inserts a single row, and its outcome is not inspected here.
            ExecuteNonQuery(sql);
            // The inserted row is not read back. A caller that needs it must call Get with the key
            // it supplied.
            return null;
        }
        /// <summary>
        /// Adds List of records
        /// </summary>
        /// <param name="list">Model list containing records to be inserted</param>
        /// <returns>Count of records inserted</returns>
        public int Add(List<ExtRefundoBankApp> list)
        {
            // Each model becomes its own INSERT through Add, in list order. An exception from one
            // model stops the loop, and the count is then never returned. A null list throws at
            // the foreach, and an empty list runs nothing and returns 0.
            foreach (var model in list)
            {
                Add(model);
            }
            // The count is the list's length, not a number reported by the database.
            return list.Count;
        }
        /// <summary>
        /// Update a single field using field name and a string value
        /// </summary>
        /// <param name="extRefundoBankAppID">Record id</param>
        /// <param name="fieldName">Field name</param>
        /// <param name="value">New value</param>
        public void UpdateField(int extRefundoBankAppID, string fieldName, string value)
        {
            // The column name is bracket-quoted with any ] doubled, so A]B becomes [A]]B]. The
            // value is always sent as a quoted string literal with its quotes doubled. A null
            // value therefore stores an empty string, and numeric or date columns depend on the
            // database converting the text.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            // The key comes from an int, so the WHERE clause holds only digits. The method does
            // not check whether any row was changed.
            sql += $"[EXT_REFUNDO_BANKAPPID] = {extRefundoBankAppID}";
            ExecuteNonQuery(sql);
        }
        /// <summary>
        /// Update a single field using field name and a ChangeRequest object.
        /// </summary>
        /// <param name="extRefundoBankAppID">Record id</param>
        /// <param name="change">ChangRequest</param>
        public void UpdateField(int extRefundoBankAppID, ChangeRequest change)
        {
            // Forwards FieldName and Data unchanged, so all escaping happens in the string
            // overload. A null change throws before any SQL is built.
            UpdateField(extRefundoBankAppID, change.FieldName, change.Data);
        }
        /// <summary>
        /// Updates multiple fields in one query
        /// </summary>
        /// <param name="extRefundoBankAppID">Record id</param>
        /// <param name="update">Model and field names</param>
        public void Update(int extRefundoBankAppID, BatchUpdateModel<ExtRefundoBankApp> update)
        {
            // Each listed name produces a separate UPDATE statement, executed in list order. An
            // empty list executes nothing, a repeated name writes the same column again, and an
            // exception stops the remaining names.
            foreach(string fieldName in update.FieldUpdates)
            {
                // The model's GetValue result for each name goes through the same quoting as any
                // other string value.
                UpdateField(extRefundoBankAppID, fieldName, update.Item.GetValue(fieldName));
            }
        }
        /// <summary>
        /// Delete a record
        /// </summary>
        /// <param name="extRefundoBankAppID">Record id</param>
        public void Delete(int extRefundoBankAppID)
        {
            // Uses the literal table name. The key is an int, so the WHERE clause holds only its
            // digits.
            string sql = "DELETE FROM [EXT_REFUNDO_BANKAPP] WHERE ";
            sql += $"[EXT_REFUNDO_BANKAPPID] = {extRefundoBankAppID}";
            // Returns nothing, so the caller cannot tell from this method whether a row with that
            // key existed.
            ExecuteNonQuery(sql);
        }
        #endregion
    }
}
