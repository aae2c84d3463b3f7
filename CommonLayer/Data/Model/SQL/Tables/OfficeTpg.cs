/*
 * Maps one row of the OFFICE_TPG table onto settable properties, deriving from BaseTableModel,
 * with no logic of its own. Column attributes bind the Pascal-case properties to underscored or
 * abbreviated column names. The few properties without an attribute bind under their own names, so
 * a rename silently changes the column they target. Only ids, Status, the fee, and the process,
 * add and update dates are value types. Every other field, including dates of birth, yes/no
 * indicators and amounts, is a string whose format this class does not constrain. The class ends
 * with the same approval, disbursement, audit and CHANGE_SB columns that OfficeRefundo carries.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [OFFICE_TPG] table
    /// </summary>
    public class OfficeTpg : BaseTableModel
    {
        /// <summary>
        /// The attribute is needed because OfficeTpgID and OFFICE_TPGID differ by the underscore.
        /// </summary>
        [Column("OFFICE_TPGID")]
        public int OfficeTpgID { get; set; }
        public int OfficeID { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// PROCSTAT and PROCDTE are abbreviated column names, so the attributes are what let these
        /// readable property names reach them.
        /// </summary>
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        /// <summary>
        /// ProcessDate is a non-nullable DateTime, so an unprocessed row read into this class
        /// cannot show a missing date. An unset instance holds DateTime.MinValue.
        /// </summary>
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        [Column("RECORD_TYPE")]
        public string RecordType { get; set; }
        [Column("RECORD_SUBTYPE")]
        public string RecordSubtype { get; set; }
        /// <summary>
        /// The filing year is a string, not an int, so comparisons on it are textual unless the
        /// caller converts it.
        /// </summary>
        [Column("FILING_YEAR")]
        public string FilingYear { get; set; }
        [Column("ENROLLMENT_REQUEST_IDENTIFIER")]
        public string EnrollmentRequestIdentifier { get; set; }
        [Column("PARTNER_PRODUCT_CODE")]
        public string PartnerProductCode { get; set; }
        [Column("TRANSMITTER_ID")]
        public string TransmitterID { get; set; }
        /// <summary>
        /// The SSB, sub-SSB and SB EFIN columns each pair with a client identifier further down.
        /// All six are separate strings with no link enforced between them.
        /// </summary>
        [Column("SSB_EFIN")]
        public string SsbEfin { get; set; }
        [Column("SUB_SSB_EFIN")]
        public string SubSsbEfin { get; set; }
        [Column("SB_EFIN")]
        public string SbEfin { get; set; }
        /// <summary>
        /// EFIN carries no attribute and binds by its own name.
        /// </summary>
        public string EFIN { get; set; }
        [Column("SSB_CLIENT_IDENTIFIER")]
        public string SsbClientIdentifier { get; set; }
        [Column("SUB_SSB_CLIENT_IDENTIFIER")]
        public string SubSsbClientIdentifier { get; set; }
        [Column("SB_CLIENT_IDENTIFIER")]
        public string SBClientIdentifier { get; set; }
        [Column("EFIN_CLIENT_IDENTIFIER")]
        public string EfinClientIdentifier { get; set; }
        [Column("TRANSMITTER_CUSTOMER_ID")]
        public string TransmitterCustomerId { get; set; }
        [Column("BUSINESS_NAME")]
        public string BusinessName { get; set; }
        [Column("BUSINESS_TYPE")]
        public string BusinessType { get; set; }
        [Column("BUSINESS_TIN")]
        public string BusinessTin { get; set; }
        /// <summary>
        /// Both owner SSN fields are plain strings, so no digit count or separator format is
        /// enforced.
        /// </summary>
        [Column("BUSINESS_OWNERS_SSN")]
        public string BusinessOwnersSSN { get; set; }
        /// <summary>
        /// Dates of birth are strings, like the other date-like fields in this row except
        /// ProcessDate, AddDate and UpdateDate.
        /// </summary>
        [Column("BUSINESS_OWNERS_DATE_OF_BIRTH")]
        public string BusinessOwnersDateOfBirth { get; set; }
        [Column("BUSINESS_OWNERS_FIRST_NAME")]
        public string BusinessOwnersFirstName { get; set; }
        [Column("BUSINESS_OWNERS_LAST_NAME")]
        public string BusinessOwnersLastName { get; set; }
        [Column("BUSINESS_OWNERS_ADDRESS")]
        public string BusinessOwnersAddress { get; set; }
        [Column("BUSINESS_OWNERS_CITY")]
        public string BusinessOwnersCity { get; set; }
        [Column("BUSINESS_OWNERS_STATE")]
        public string BusinessOwnersState { get; set; }
        [Column("BUSINESS_OWNERS_ZIP_CODE")]
        public string BusinessOwnersZipCode { get; set; }
        [Column("BUSINESS_OWNERS_OFFICE_TELEPHONE_NUMBER")]
        public string BusinessOwnersOfficeTelephoneNumber { get; set; }
        [Column("BUSINESS_OWNERS_MOBILE_TELEPHONE_NUMBER")]
        public string BusinessOwnersMobileTelephoneNumber { get; set; }
        [Column("BUSINESS_OWNERS_EMAIL_ADDRESS")]
        public string BusinessOwnersEmailAddress { get; set; }
        [Column("EFIN_OWNERS_SSN")]
        public string EfinOwnersSsn { get; set; }
        [Column("EFIN_OWNERS_DATE_OF_BIRTH")]
        public string EfinOwnersDateOfBirth { get; set; }
        [Column("EFIN_OWNERS_FIRST_NAME")]
        public string EfinOwnersFirstName { get; set; }
        [Column("EFIN_OWNERS_LAST_NAME")]
        public string EfinOwnersLastName { get; set; }
        [Column("EFIN_OWNERS_ADDRESS")]
        public string EfinOwnersAddress { get; set; }
        [Column("EFIN_OWNERS_CITY")]
        public string EfinOwnersCity { get; set; }
        [Column("EFIN_OWNERS_STATE")]
        public string EfinOwnersState { get; set; }
        [Column("EFIN_OWNERS_ZIP_CODE")]
        public string EfinOwnersZipCode { get; set; }
        [Column("EFIN_OWNERS_OFFICE_TELEPHONE_NUMBER")]
        public string EfinOwnersOfficeTelephoneNumber { get; set; }
        [Column("EFIN_OWNERS_MOBILE_TELEPHONE_NUMBER")]
        public string EfinOwnersMobileTelephoneNumber { get; set; }
        [Column("EFIN_OWNERS_EMAIL_ADDRESS")]
        public string EfinOwnersEmailAddress { get; set; }
        [Column("OFFICE_MANAGERS_FIRST_NAME")]
        public string OfficeManagersFirstName { get; set; }
        [Column("OFFICE_MANAGERS_LAST_NAME")]
        public string OfficeManagersLastName { get; set; }
        [Column("OFFICE_MANAGERS_EMAIL_ADDRESS")]
        public string OfficeManagersEmailAddress { get; set; }
        [Column("OFFICE_IDENT")]
        public string OfficeIdent { get; set; }
        [Column("OFFICE_ADDRESS")]
        public string OfficeAddress { get; set; }
        [Column("OFFICE_CITY")]
        public string OfficeCity { get; set; }
        [Column("OFFICE_STATE")]
        public string OfficeState { get; set; }
        [Column("OFFICE_ZIP_CODE")]
        public string OfficeZipCode { get; set; }
        [Column("OFFICE_TELEPHONE_NUMBER")]
        public string OfficeTelephoneNumber { get; set; }
        [Column("SHIPPING_ADDRESS")]
        public string ShippingAddress { get; set; }
        [Column("SHIPPING_CITY")]
        public string ShippingCity { get; set; }
        [Column("SHIPPING_STATE")]
        public string ShippingState { get; set; }
        [Column("SHIPPING_ZIP_CODE")]
        public string ShippingZipCode { get; set; }
        [Column("BANK_NAME")]
        public string BankName { get; set; }
        [Column("NAME_ON_BANK_ACCOUNT")]
        public string NameOnBankAccount { get; set; }
        [Column("BANK_ROUTING_NUMBER")]
        public string BankRoutingNumber { get; set; }
        [Column("BANK_ACCOUNT_NUMBER")]
        public string BankAccountNumber { get; set; }
        [Column("BANK_ACCOUNT_TYPE")]
        public string BankAccountType { get; set; }
        /// <summary>
        /// Flags named Is... are strings rather than bools, so their meaning depends on the exact
        /// text stored. Code that tests them must match that text.
        /// </summary>
        [Column("IS_PRIOR_YEAR_CLIENT")]
        public string IsPriorYearClient { get; set; }
        [Column("PRIOR_YEAR_BANK")]
        public string PriorYearBank { get; set; }
        /// <summary>
        /// Prior-year volume and funded counts are strings, unlike the int counts in OfficeRefundo,
        /// so arithmetic needs parsing first.
        /// </summary>
        [Column("PRIOR_YEAR_BANK_PRODUCTS_VOLUME")]
        public string PriorYearBankProductsVolume { get; set; }
        [Column("PRIOR_YEAR_BANK_PRODUCTS_FUNDED")]
        public string PriorYearBankProductsFunded { get; set; }
        [Column("IS_VOLUME_VERIFIED")]
        public string IsVolumeVerified { get; set; }
        [Column("PRIOR_YEAR_EFIN")]
        public string PriorYearEfin { get; set; }
        [Column("IS_NO_LONGER_TPG_CLIENT")]
        public string IsNoLongerTpgClient { get; set; }
        [Column("ACKNOWLEDGEMENT_ID")]
        public string AcknowledgementID { get; set; }
        [Column("SITE_PRINT_CHECK_CHOICE")]
        public string SitePrintCheckChoice { get; set; }
        [Column("IS_BANK_PRINT_CHECK")]
        public string IsBankPrintCheck { get; set; }
        [Column("SHIPMENT_START_DATE")]
        public string ShipmentStartDate { get; set; }
        [Column("IS_OFFICE_REQUESTING_SPANISH_MATERIALS")]
        public string IsOfficeRequestingSpanishMaterials { get; set; }
        [Column("IS_OFFICE_REQUESTING_SOFTWARE_PURCHASE_ASSISTANCE")]
        public string IsOfficeRequestingSoftwarePurchaseAssistance { get; set; }
        /// <summary>
        /// This amount is a string, while the SBFEE property below is a float, so the two cannot be
        /// added without conversion.
        /// </summary>
        [Column("SOFTWARE_PURCHASE_ASSISTANCE_AMOUNT")]
        public string SoftwarePurchaseAssistanceAmount { get; set; }
        /// <summary>
        /// The agreement date-times are strings, so their format is whatever was written.
        /// </summary>
        [Column("SOFTWARE_PURCHASE_ASSISTANCE_AGREEMENT_DATETIME")]
        public string SoftwarePurchaseAssistanceAgreementDatetime { get; set; }
        [Column("IS_CURRENT_PRODUCT")]
        public string IsCurrentProduct { get; set; }
        [Column("FSA_AGREEMENT_DATE_TIME")]
        public string FsaAgreementDateTime { get; set; }
        [Column("ERO_STATE_LOCATION_SPECIAL_HANDLING_INDICATOR")]
        public string EroStateLocationSpecialHandlingIndicator { get; set; }
        [Column("TRANSACTIONAL_TEXTING_CONSENT")]
        public string TransactionalTextingConsent { get; set; }
        [Column("MARKETING_TEXTING_CONSENT")]
        public string MarketingTextingConsent { get; set; }
        /// <summary>
        /// Filler0 has no attribute and binds by name to a column of the same spelling.
        /// </summary>
        public string Filler0 { get; set; }
        /// <summary>
        /// The SBFEE column maps to a float here, the same as in OfficeRefundo.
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
        /// FileName and RecordData have no attribute and bind under their own names. RecordData
        /// holds its content as a single string.
        /// </summary>
        public string FileName { get; set; }
        public string RecordData { get; set; }
        /// <summary>
        /// The response is kept as raw text, and nothing in this class parses it.
        /// </summary>
        [Column("TPG_RESPONSE")]
        public string TpgResponse { get; set; }
        /// <summary>
        /// AddInt binds by name, while UpdateInt needs an attribute to reach UPDINT.
        /// </summary>
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// CHANGE_SB is mapped with the same property name used in OfficeRefundo.
        /// </summary>
        [Column("CHANGE_SB")]
        public string ChangeSb { get; set; }
    }
}
