/*
 * Maps one row of the EXT_REFUNDO_BANKAPP table onto a flat object of public read-write
 * auto-properties, with no methods or validation. [Column] attributes give the upper-case database
 * names. ReturnID, Type, SubType, AddInt and Notes have no attribute and bind through their
 * property names. Apart from the ID, ReturnID and the process, add and update dates, every value
 * is a string, including the refund and fee amounts and all other dates. As a result, no numeric
 * or date rule is enforced here.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [EXT_REFUNDO_BANKAPP] table
    /// </summary>
    public class ExtRefundoBankApp : BaseTableModel
    {
        /// <summary>
        /// The ID column maps through the attribute; as an int it reads 0 on a new instance until
        /// it is assigned.
        /// </summary>
        [Column("EXT_REFUNDO_BANKAPPID")]
        public int ExtRefundoBankAppID { get; set; }
        /// <summary>
        /// PROCSTAT and PROCDTE are linked to the longer property names only by the attributes.
        /// ProcessDate is a DateTime and reads DateTime.MinValue when unset.
        /// </summary>
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// ReturnID, Type and SubType have no attribute and bind by name, so renaming them changes
        /// the column they map to.
        /// </summary>
        public int ReturnID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        /// <summary>
        /// SSNs are text, so any leading zeros and formatting characters stored in the column are
        /// kept as they are.
        /// </summary>
        [Column("PRIMARY_SSN")]
        public string PrimarySSN { get; set; }
        [Column("SECONDARY_SSN")]
        public string SecondarySSN { get; set; }
        [Column("MASTER_EFIN")]
        public string MasterEfin { get; set; }
        [Column("TAX_OFFICE_EFIN")]
        public string TaxOfficeEfin { get; set; }
        [Column("OFFICE_NAME")]
        public string OfficeName { get; set; }
        [Column("PREPARER_TAX_IDENTIFICATION_NUMBER")]
        public string PreparerTaxIdentificationNumber { get; set; }
        [Column("FILING_STATUS")]
        public string FilingStatus { get; set; }
        [Column("PRIMARY_FIRST_NAME")]
        public string PrimaryFirstName { get; set; }
        [Column("PRIMARY_MIDDLE_INITIAL")]
        public string PrimaryMiddleInitial { get; set; }
        [Column("PRIMARY_LAST_NAME")]
        public string PrimaryLastName { get; set; }
        [Column("SECONDARY_FIRST_NAME")]
        public string SecondaryFirstName { get; set; }
        [Column("SECONDARY_MIDDLE_INITIAL")]
        public string SecondaryMiddleInitial { get; set; }
        [Column("SECONDARY_LAST_NAME")]
        public string SecondaryLastName { get; set; }
        /// <summary>
        /// Residential and mailing addresses are separate groups of columns, and nothing here
        /// copies one to the other.
        /// </summary>
        [Column("PRIMARYS_RESIDENTIAL_ADDRESS")]
        public string PrimarysResidentialAddress { get; set; }
        [Column("PRIMARYS_RESIDENTIAL_CITY")]
        public string PrimarysResidentialCity { get; set; }
        [Column("PRIMARYS_RESIDENTIAL_STATE")]
        public string PrimarysResidentialState { get; set; }
        [Column("PRIMARYS_RESIDENTIAL_ZIP")]
        public string PrimarysResidentialZip { get; set; }
        [Column("PRIMARY_PHONE_NUMBER")]
        public string PrimaryPhoneNumber { get; set; }
        [Column("MOBILE_PHONE_NUMBER")]
        public string MobilePhoneNumber { get; set; }
        [Column("TAXPAYER_TEXT_MESSAGE_OPT_IN_INDICATOR")]
        public string TaxpayerTextMessageOptInIndicator { get; set; }
        /// <summary>
        /// RefundAmount is a string, so arithmetic needs parsing first, and a null or empty value
        /// must be handled by the caller. Compared as text, "900" ranks above "1000".
        /// </summary>
        [Column("REFUND_AMOUNT")]
        public string RefundAmount { get; set; }
        /// <summary>
        /// The signature, transmission, acknowledgement and birth dates are strings, so no date
        /// format or range is checked in this type.
        /// </summary>
        [Column("APPLICATION_SIGNATURE_DATE")]
        public string ApplicationSignatureDate { get; set; }
        [Column("IRS_TRANSMISSION_DATE")]
        public string IrsTransmissionDate { get; set; }
        [Column("IRS_ACKNOWLEDGEMENT_DATE")]
        public string IrsAcknowledgementDate { get; set; }
        [Column("BIRTH_DATE_OF_PRIMARY_SSN")]
        public string BirthDateOfPrimarySSN { get; set; }
        [Column("BIRTH_DATE_OF_SECONDARY_SSN")]
        public string BirthDateOfSecondarySSN { get; set; }
        [Column("IS_SIGNED_APPLICATION_ON_FILE")]
        public string IsSignedApplicationOnFile { get; set; }
        [Column("IRS_REJECTION_CODE")]
        public string IrsRejectionCode { get; set; }
        [Column("IRS_TRANSMISSION_CODE")]
        public string IrsTransmissionCode { get; set; }
        [Column("DISBURSEMENT_METHOD")]
        public string DisbursementMethod { get; set; }
        /// <summary>
        /// The DD_ columns map to DDRtn, DDDan and DDType; only the attributes carry the column
        /// names.
        /// </summary>
        [Column("DD_RTN")]
        public string DDRtn { get; set; }
        [Column("DD_DAN")]
        public string DDDan { get; set; }
        [Column("DD_TYPE")]
        public string DDType { get; set; }
        [Column("DEBIT_CARD_RPID")]
        public string DebitCardRpid { get; set; }
        [Column("STATE_REFUND_AMOUNT")]
        public string StateRefundAmount { get; set; }
        [Column("STATE_CODE")]
        public string StateCode { get; set; }
        [Column("NOW_ACK_FLAG")]
        public string NowAckFlag { get; set; }
        [Column("PRIMARYS_MAILING_ADDRESS")]
        public string PrimarysMailingAddress { get; set; }
        [Column("PRIMARYS_MAILING_CITY")]
        public string PrimarysMailingCity { get; set; }
        [Column("PRIMARYS_MAILING_STATE")]
        public string PrimarysMailingState { get; set; }
        [Column("PRIMARYS_MAILING_ZIP")]
        public string PrimarysMailingZip { get; set; }
        /// <summary>
        /// The primary's ID type uses PRIMARY_ID_TYPE, while its number and dates use the
        /// PRIMARY_FIRST_ID_ prefix. The secondary's type uses SECONDARY_FIRST_ID_TYPE, so the two
        /// groups are not named in parallel.
        /// </summary>
        [Column("PRIMARY_ID_TYPE")]
        public string PrimaryIdType { get; set; }
        [Column("PRIMARY_FIRST_ID_NUMBER")]
        public string PrimaryFirstIDNumber { get; set; }
        [Column("PRIMARY_FIRST_ID_PLACE_OF_ISSUANCE")]
        public string PrimaryFirstIDPlaceOfIssuance { get; set; }
        [Column("PRIMARY_FIRST_ID_DATE_OF_ISSUANCE")]
        public string PrimaryFirstIDDateOfIssuance { get; set; }
        [Column("PRIMARY_FIRST_ID_EXPIRATION_DATE")]
        public string PrimaryFirstIDExpirationDate { get; set; }
        [Column("DEBIT_CARD_ID")]
        public string DebitCardId { get; set; }
        [Column("PRIMARYS_WORK_PHONE_NUMBER")]
        public string PrimarysWorkPhoneNumber { get; set; }
        [Column("SECONDARY_FIRST_ID_TYPE")]
        public string SecondaryFirstIdType { get; set; }
        [Column("SECONDARY_FIRST_ID_NUMBER")]
        public string SecondaryFirstIdNumber { get; set; }
        [Column("SECONDARY_FIRST_ID_PLACE_OF_ISSUANCE")]
        public string SecondaryFirstIdPlaceOfIssuance { get; set; }
        [Column("SECONDARY_FIRST_ID_DATE_OF_ISSUANCE")]
        public string SecondaryFirstIdDateOfIssuance { get; set; }
        [Column("SECONDARY_FIRST_ID_EXPIRATION_DATE")]
        public string SecondaryFirstIdExpirationDate { get; set; }
        [Column("ACTIVE_MILITARY_IND")]
        public string ActiveMilitaryInd { get; set; }
        [Column("EMAIL_ADDRESS")]
        public string EmailAddress { get; set; }
        [Column("PRIOR_YEAR_IDENTITY_PROTECTION_PIN")]
        public string PriorYearIdentityProtectionPin { get; set; }
        [Column("SUBMISSION_ID")]
        public string SubmissionID { get; set; }
        [Column("TAXPAYER_ID")]
        public string TaxpayerID { get; set; }
        /// <summary>
        /// Every fee column is a string. Totalling fees means parsing each one, and an empty or
        /// non-numeric entry has to be handled at that step.
        /// </summary>
        [Column("TAX_PREPARER_FEE")]
        public string TaxPreparerFee { get; set; }
        [Column("AUDIT_PRO_FEE")]
        public string AuditProFee { get; set; }
        [Column("AUDIT_PRO_FEE_ADD_ON")]
        public string AuditProFeeAddOn { get; set; }
        [Column("ERO_ADD_ON_FEE")]
        public string EroAddOnFee { get; set; }
        [Column("REFUND_TRANSFER_FEE")]
        public string RefundTransferFee { get; set; }
        [Column("SERVICE_BUREAU_FEE")]
        public string ServiceBureauFee { get; set; }
        [Column("TRANSMITTER_FEE")]
        public string TransmitterFee { get; set; }
        [Column("PP_FEE")]
        public string PPFee { get; set; }
        [Column("PRE_AUTHORIZED_DEBIT_AMOUNT")]
        public string PreAuthorizedDebitAmount { get; set; }
        /// <summary>
        /// The PY_ columns are strings too, so flags and dates alike arrive as unparsed text.
        /// </summary>
        [Column("PY_FUNDING_PERMISSION_GRANTED")]
        public string PYFundingPermissionGranted { get; set; }
        [Column("PY_BANK_APPLICATION")]
        public string PYBankApplication { get; set; }
        [Column("PY_FUNDED")]
        public string PYFunded { get; set; }
        [Column("PY_FILING_DATE")]
        public string PYFilingDate { get; set; }
        [Column("PY_FUNDING_DATE")]
        public string PYFundingDate { get; set; }
        [Column("IDTHEFT_PROTECTION_FEE")]
        public string IdtheftProtectionFee { get; set; }
        [Column("STATE_REFUND_ONLY")]
        public string StateRefundOnly { get; set; }
        [Column("DOCUMENT_PREPARATION_FEE")]
        public string DocumentPreparationFee { get; set; }
        [Column("AUDIT_MAINTENANCE_PRO")]
        public string AuditMaintenancePro { get; set; }
        [Column("SECURELY_ID")]
        public string SecurelyId { get; set; }
        [Column("SOFTWARE_FEE")]
        public string SoftwareFee { get; set; }
        [Column("AUDIT_PRODUCT_FEE")]
        public string AuditProductFee { get; set; }
        /// <summary>
        /// RECORD_DATA is a single string, with no length or format declared here.
        /// </summary>
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        /// <summary>
        /// AddInt binds by name, while ADDDTE, UPDINT and UPDDTE bind through attributes. Nothing
        /// in this type fills these or Notes, so they stay null or DateTime.MinValue until the
        /// caller sets them or they are read from a row.
        /// </summary>
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
    }
}
