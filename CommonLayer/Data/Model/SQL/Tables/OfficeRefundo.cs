/*
 * Maps one row of the OFFICE_REFUNDO table onto a flat set of properties with no behavior,
 * deriving from BaseTableModel. Each Column attribute from
 * System.ComponentModel.DataAnnotations.Schema ties a property to a differently spelled column. A
 * property without the attribute binds under its own name for any mapper that honors the
 * attribute, so renaming such a property changes the column it targets. Numbers and dates use
 * non-nullable value types, so a fresh instance holds 0, 0f or DateTime.MinValue until it is
 * assigned, and none of them can hold a database NULL. Many flag-like fields are plain strings, so
 * the type does not limit which values they accept.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [OFFICE_REFUNDO] table
    /// </summary>
    public class OfficeRefundo : BaseTableModel
    {
        /// <summary>
        /// The attribute is required because the property name lacks the underscore. Without it the
        /// property would bind to OfficeRefundoID, which does not match OFFICE_REFUNDOID.
        /// </summary>
        [Column("OFFICE_REFUNDOID")]
        public int OfficeRefundoID { get; set; }
        /// <summary>
        /// OfficeID, Status and Type have no attribute and bind by property name. Status is an int,
        /// so an unset instance reads 0, and that cannot be told apart from a stored 0.
        /// </summary>
        public int OfficeID { get; set; }
        public int Status { get; set; }
        public string Type { get; set; }
        [Column("SUB_TYPE")]
        public string SubType { get; set; }
        [Column("MASTER_EFIN")]
        public string MasterEfin { get; set; }
        [Column("TAX_OFFICE_EFIN")]
        public string TaxOfficeEfin { get; set; }
        [Column("TRANSMITTER_TRACKING_ID")]
        public string TransmitterTrackingID { get; set; }
        [Column("EFIN_OWNER_FIRST_NAME")]
        public string EfinOwnerFirstName { get; set; }
        [Column("EFIN_OWNER_LAST_NAME")]
        public string EfinOwnerLastName { get; set; }
        [Column("EFIN_OWNER_SSN")]
        public string EfinOwnerSSN { get; set; }
        /// <summary>
        /// Date of birth is kept as a string, so this class enforces no date format or range.
        /// Whatever text the source supplies is stored as is.
        /// </summary>
        [Column("EFIN_OWNER_DOB")]
        public string EfinOwnerDOB { get; set; }
        [Column("EFIN_OWNER_EMAIL_ADDRESS")]
        public string EfinOwnerEmailAddress { get; set; }
        [Column("EFIN_OWNER_PHONE_NUMBER")]
        public string EfinOwnerPhoneNumber { get; set; }
        [Column("EFIN_OWNER_STREET_ADDRESS")]
        public string EfinOwnerStreetAddress { get; set; }
        [Column("EFIN_OWNER_STREET_ADDRESS2")]
        public string EfinOwnerStreetAddress2 { get; set; }
        [Column("EFIN_OWNER_CITY_ADDRESS")]
        public string EfinOwnerCityAddress { get; set; }
        [Column("EFIN_OWNER_STATE_CODE")]
        public string EfinOwnerStateCode { get; set; }
        [Column("EFIN_OWNER_ZIP_CODE")]
        public string EfinOwnerZipCode { get; set; }
        [Column("OFFICE_EMAIL_ADDRESS")]
        public string OfficeEmailAddress { get; set; }
        [Column("OFFICE_NAME")]
        public string OfficeName { get; set; }
        [Column("OFFICE_STREET_ADDRESS")]
        public string OfficeStreetAddress { get; set; }
        [Column("OFFICE_STREET_ADDRESS2")]
        public string OfficeStreetAddress2 { get; set; }
        [Column("OFFICE_CITY_ADDRESS")]
        public string OfficeCityAddress { get; set; }
        [Column("OFFICE_STATE_CODE")]
        public string OfficeStateCode { get; set; }
        [Column("OFFICE_ZIP_CODE")]
        public string OfficeZipCode { get; set; }
        [Column("OFFICE_MAIN_PHONE_NUMBER")]
        public string OfficeMainPhoneNumber { get; set; }
        [Column("OFFICE_MAIN_CONTACT_FIRST_NAME")]
        public string OfficeMainContactFirstName { get; set; }
        [Column("OFFICE_MAIN_CONTACT_LAST_NAME")]
        public string OfficeMainContactLastName { get; set; }
        [Column("OFFICE_MAIN_CONTACT_EMAIL_ADDRESS")]
        public string OfficeMainContactEmailAddress { get; set; }
        [Column("OFFICE_MAIN_CONTACT_FIRST_NAME2")]
        public string OfficeMainContactFirstName2 { get; set; }
        [Column("OFFICE_MAIN_CONTACT_LAST_NAME2")]
        public string OfficeMainContactLastName2 { get; set; }
        [Column("OFFICE_MAIN_CONTACT_EMAIL_ADDRESS2")]
        public string OfficeMainContactEmailAddress2 { get; set; }
        [Column("OFFICE_FAX_NUMBER")]
        public string OfficeFaxNumber { get; set; }
        [Column("PREPARATION_FEE_RTN")]
        public string PreparationFeeRtn { get; set; }
        [Column("PREPARATION_FEE_BANK_DAN")]
        public string PreparationFeeBankDan { get; set; }
        [Column("PREPARATION_FEE_BANK_ACCOUNT_TYPE")]
        public string PreparationFeeBankAccountType { get; set; }
        /// <summary>
        /// This count is a non-nullable int, so an instance that was never filled reports 0 checks
        /// rather than an absent value.
        /// </summary>
        [Column("REQUESTED_NUMBER_OF_CHECKS_NEEDED")]
        public int RequestedNumberOfChecksNeeded { get; set; }
        [Column("OWNER_NAME")]
        public string OwnerName { get; set; }
        [Column("OWNER_TYPE")]
        public string OwnerType { get; set; }
        [Column("OWNER_SSN")]
        public string OwnerSSN { get; set; }
        [Column("IRS_TRANSMITTING_OFFICE_INDICATOR")]
        public string IrsTransmittingOfficeIndicator { get; set; }
        [Column("COMPLIANCE_WITH_STATE_LOCAL_LAWS")]
        public string ComplianceWithStateLocalLaws { get; set; }
        [Column("YEARS_IN_BUSINESS")]
        public int YearsInBusiness { get; set; }
        [Column("SELF_STATED_NUMBER_OF_BANK_PRODUCTS_LAST_YEAR")]
        public int SelfStatedNumberOfBankProductsLastYear { get; set; }
        [Column("PREVIOUS_BANK_PRODUCT_FACILITATOR")]
        public string PreviousBankProductFacilitator { get; set; }
        [Column("CARD_PROGRAM")]
        public string CardProgram { get; set; }
        [Column("AUDIT_ASSISTANCE_COUNT_LAST_YEAR")]
        public int AuditAssistanceCountLastYear { get; set; }
        [Column("PREAUTHORIZED_DEBIT")]
        public string PreauthorizedDebit { get; set; }
        [Column("TERMS_AGREEMENT_CREDIT_REPORT_PERMISSION")]
        public string TermsAgreementCreditReportPermission { get; set; }
        [Column("MULTI_OFFICE")]
        public string MultiOffice { get; set; }
        [Column("BANK_CHECK_STOCK")]
        public string BankCheckStock { get; set; }
        [Column("TAX_PREPARATION_LICENSING")]
        public string TaxPreparationLicensing { get; set; }
        [Column("SERVICE_BUREAU_EFIN")]
        public string ServiceBureauEfin { get; set; }
        [Column("PREVIOUS_VIOLATIONS_AND_FINES")]
        public string PreviousViolationsAndFines { get; set; }
        /// <summary>
        /// This property is spelled exactly like its column and has no attribute, so it binds by
        /// its own name. Renaming it to match the Pascal-case names around it would need a Column
        /// attribute to keep the same mapping.
        /// </summary>
        public string ADVERTISING_MARKETING_APPROVAL { get; set; }
        [Column("WEBSITE_ADDRESS")]
        public string WebsiteAddress { get; set; }
        [Column("TAX_OFFICE_EIN")]
        public string TaxOfficeEIN { get; set; }
        /// <summary>
        /// Fee amounts are single-precision floats, which hold about seven significant digits and
        /// store most decimal fractions only approximately. For example, 0.1f is really
        /// 0.100000001490116, so equality tests and long sums of fees can be off by small amounts.
        /// </summary>
        [Column("ERO_ADDON_FEE")]
        public float EroAddonFee { get; set; }
        [Column("ERO_FEE")]
        public float EroFee { get; set; }
        [Column("SERVICE_BUREAU_FEE_DEFAULT")]
        public float ServiceBureauFeeDefault { get; set; }
        [Column("TRANSMITTER_FEE_DEFAULT")]
        public float TransmitterFeeDefault { get; set; }
        [Column("PROD_AP")]
        public string ProdAP { get; set; }
        [Column("PROD_BP")]
        public string ProdBP { get; set; }
        [Column("PROD_PP")]
        public string ProdPP { get; set; }
        [Column("SPA_INDICATOR")]
        public string SpaIndicator { get; set; }
        /// <summary>
        /// The requested amount is a float like the fees, while its matching agreement stamp below
        /// is a string rather than a DateTime.
        /// </summary>
        [Column("SPA_AMOUNT_REQ")]
        public float SpaAmountReq { get; set; }
        /// <summary>
        /// Because this is a string, its date format is whatever the writer stored, and nothing
        /// here parses or checks it.
        /// </summary>
        [Column("SPA_AGREEMENT_DT_STAMP")]
        public string SpaAgreementDtStamp { get; set; }
        [Column("REFERRAL_CODE")]
        public string ReferralCode { get; set; }
        /// <summary>
        /// The numeric suffix groups each EFIN, type and amount into one split entry. There are
        /// three fixed slots (1 to 3) per split kind, so a fourth split has no column in this row.
        /// </summary>
        [Column("SPLIT_TP_FEE_EFIN1")]
        public string SplitTpFeeEfin1 { get; set; }
        [Column("SPLIT_TP_FEE_TYPE1")]
        public string SplitTpFeeType1 { get; set; }
        [Column("SPLIT_TP_FEE_AMOUNT1")]
        public float SplitTpFeeAmount1 { get; set; }
        [Column("SPLIT_TP_FEE_EFIN2")]
        public string SplitTpFeeEfin2 { get; set; }
        [Column("SPLIT_TP_FEE_TYPE2")]
        public string SplitTpFeeType2 { get; set; }
        [Column("SPLIT_TP_FEE_AMOUNT2")]
        public float SplitTpFeeAmount2 { get; set; }
        [Column("SPLIT_TP_FEE_EFIN3")]
        public string SplitTpFeeEfin3 { get; set; }
        [Column("SPLIT_TP_FEE_TYPE3")]
        public string SplitTpFeeType3 { get; set; }
        [Column("SPLIT_TP_FEE_AMOUNT3")]
        public float SplitTpFeeAmount3 { get; set; }
        /// <summary>
        /// The service-bureau splits follow the same three-slot layout as the TP splits above, each
        /// with its own EFIN, type and float amount.
        /// </summary>
        [Column("SPLIT_SB_FEE_EFIN1")]
        public string SplitSbFeeEfin1 { get; set; }
        [Column("SPLIT_SB_FEE_TYPE1")]
        public string SplitSbFeeType1 { get; set; }
        [Column("SPLIT_SB_FEE_AMOUNT1")]
        public float SplitSbFeeAmount1 { get; set; }
        [Column("SPLIT_SB_FEE_EFIN2")]
        public string SplitSbFeeEfin2 { get; set; }
        [Column("SPLIT_SB_FEE_TYPE2")]
        public string SplitSbFeeType2 { get; set; }
        [Column("SPLIT_SB_FEE_AMOUNT2")]
        public float SplitSbFeeAmount2 { get; set; }
        [Column("SPLIT_SB_FEE_EFIN3")]
        public string SplitSbFeeEfin3 { get; set; }
        [Column("SPLIT_SB_FEE_TYPE3")]
        public string SplitSbFeeType3 { get; set; }
        [Column("SPLIT_SB_FEE_AMOUNT3")]
        public float SplitSbFeeAmount3 { get; set; }
        [Column("ACTUAL_NUMBER_OF_BANK_PRODUCTS_LAST_YEAR")]
        public int ActualNumberOfBankProductsLastYear { get; set; }
        /// <summary>
        /// The funding rate is an int, so only whole numbers can be stored in this property.
        /// </summary>
        [Column("FUNDING_RATE_LAST_YEAR")]
        public int FundingRateLastYear { get; set; }
        [Column("FEDERAL_EFILE_COUNT_LAST_YEAR")]
        public int FederalEfileCountLastYear { get; set; }
        /// <summary>
        /// The mailing address is a separate set of columns from the office street address above.
        /// Filling one set does not fill the other.
        /// </summary>
        [Column("OFFICE_MAILING_STREET_ADDRESS")]
        public string OfficeMailingStreetAddress { get; set; }
        [Column("OFFICE_MAILING_STREET_ADDRESS2")]
        public string OfficeMailingStreetAddress2 { get; set; }
        [Column("OFFICE_MAILING_CITY_ADDRESS")]
        public string OfficeMailingCityAddress { get; set; }
        [Column("OFFICE_MAILING_STATE_CODE")]
        public string OfficeMailingStateCode { get; set; }
        [Column("OFFICE_MAILING_ZIP_CODE")]
        public string OfficeMailingZipCode { get; set; }
        [Column("DP_FEE")]
        public float DPFee { get; set; }
        [Column("EFIN_VERIFICATION_STATUS")]
        public string EfinVerificationStatus { get; set; }
        [Column("AUDIT_PRO_PREP_FEE")]
        public float AuditProPrepFee { get; set; }
        public string DBA { get; set; }
        /// <summary>
        /// The SBFEE column binds to ServiceBureauFEE as a float here. Officercb maps an SBFee
        /// column as a string, so copying between the two needs a conversion.
        /// </summary>
        [Column("SBFEE")]
        public float ServiceBureauFEE { get; set; }
        [Column("RT_APPROVAL_STATUS")]
        public string RTApprovalStatus { get; set; }
        [Column("ADVANCE_APPROVAL_STATUS")]
        public string AdvanceApprovalStatus { get; set; }
        [Column("CARD_DISBURSEMENT")]
        public string CardDisbursement { get; set; }
        [Column("DIRECT_DEPOSIT_DISBURSEMENT")]
        public string DirectDepositDisbursement { get; set; }
        [Column("PAPER_CHECK_DISBURSEMENT")]
        public string PaperCheckDisbursement { get; set; }
        /// <summary>
        /// The enrollment request and response are kept as raw JSON text. This class neither parses
        /// nor validates them.
        /// </summary>
        [Column("JSON_ENROLLMENT_REQUEST")]
        public string JsonEnrollmentRequest { get; set; }
        [Column("JSON_ENROLLMENT_RESPONSE")]
        public string JsonEnrollmentResponse { get; set; }
        /// <summary>
        /// AddInt binds by its own name, while its counterpart UpdateInt below needs an attribute
        /// to reach UPDINT.
        /// </summary>
        public string AddInt { get; set; }
        /// <summary>
        /// AddDate and UpdateDate are non-nullable, so an instance that was never loaded or set
        /// holds DateTime.MinValue.
        /// </summary>
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// ChangeSb is mapped to CHANGE_SB, like the last property of OfficeTpg.
        /// </summary>
        [Column("CHANGE_SB")]
        public string ChangeSb { get; set; }
    }
}
