/*
 * Holds one wide row of the [OFFICE_METABANK] table that is tied to an office by OfficeID. It
 * carries the processing status, the office and parent-office identifiers, address and contact
 * details, the owner, business owner and control person blocks, bank account fields, fee amounts,
 * prior-year volume answers, shipping and mailing addresses, disbursement and approval flags, and
 * the stored file name, record text and response text. Most properties are strings with a Column
 * attribute naming their upper-case column. The only ints are OfficeMetabankID, OfficeID and
 * Status, the fee amounts are floats, and the DateTimes are ProcessDate, AddDate and UpdateDate.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [OFFICE_METABANK] table
    /// </summary>
    public class OfficeMetabank : BaseTableModel
    {
        [Column("OFFICE_METABANKID")]
        public int OfficeMetabankID { get; set; }
        /// <summary>
        /// Ties this row to an Office row by value only; no navigation property here loads or
        /// enforces that link.
        /// </summary>
        public int OfficeID { get; set; }
        /// <summary>
        /// Status is an int while ProcessStatus in column PROCSTAT is a separate text value, so the
        /// two are set independently and this class derives neither from the other.
        /// </summary>
        public int Status { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        /// <summary>
        /// Non-nullable, so an unassigned process date reads as DateTime.MinValue rather than null.
        /// </summary>
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// RecordType and RecordSubtype are free text; this class does not limit them to any set of
        /// codes.
        /// </summary>
        [Column("RECORD_TYPE")]
        public string RecordType { get; set; }
        [Column("RECORD_SUBTYPE")]
        public string RecordSubtype { get; set; }
        [Column("EPS_PROGRAM")]
        public string EPSProgram { get; set; }
        /// <summary>
        /// This and the next three option properties are strings, not bools, so their values are
        /// compared as text.
        /// </summary>
        [Column("DIRECT_DEPOSIT")]
        public string DirectDeposit { get; set; }
        public string Checks { get; set; }
        public string Cards { get; set; }
        [Column("KYCK_CASH")]
        public string KyckCash { get; set; }
        [Column("LOAN_INDICATOR")]
        public string LoanIndicator { get; set; }
        [Column("PREACK_LOANS")]
        public string PreackLoans { get; set; }
        [Column("GROUPEFIN_GROUPID")]
        public string GroupEFINGroupID { get; set; }
        /// <summary>
        /// Text here while Office.TaxYear is an int, so matching a row to an office's year means
        /// parsing this string before comparing.
        /// </summary>
        public string TaxYear { get; set; }
        /// <summary>
        /// OfficeEfin and ParentOfficeEfin are strings like Office.EFIN, so EFIN values compare as
        /// text without conversion and leading zeros survive.
        /// </summary>
        [Column("OFFICE_EFIN")]
        public string OfficeEfin { get; set; }
        [Column("PARENT_OFFICE_EFIN")]
        public string ParentOfficeEfin { get; set; }
        [Column("TYPE_OF_OFFICE")]
        public string TypeOfOffice { get; set; }
        /// <summary>
        /// The office and parent office numbers are also kept as text, separate from the integer
        /// OfficeID.
        /// </summary>
        [Column("OFFICE_NUMBER")]
        public string OfficeNumber { get; set; }
        [Column("PARENT_OFFICE_NUMBER")]
        public string ParentOfficeNumber { get; set; }
        [Column("BUSINESS_NAME")]
        public string BusinessName { get; set; }
        [Column("TAXID_TYPE")]
        public string TaxidType { get; set; }
        /// <summary>
        /// Unlike TaxidType above, TaxID has no Column attribute, so its column name is TaxID
        /// itself.
        /// </summary>
        public string TaxID { get; set; }
        [Column("OFFICE_STREET_ADDRESS")]
        public string OfficeStreetAddress { get; set; }
        [Column("OFFICE_CITY")]
        public string OfficeCity { get; set; }
        [Column("OFFICE_STATE")]
        public string OfficeState { get; set; }
        [Column("OFFICE_ZIPCODE")]
        public string OfficeZipcode { get; set; }
        /// <summary>
        /// The primary contact is held as separate prefix, name, language, email and job title
        /// strings, with a single name field, unlike the owner blocks below that split the name
        /// into first, last and middle parts.
        /// </summary>
        [Column("PRIMARY_CONTACT_PREFIX")]
        public string PrimaryContactPrefix { get; set; }
        [Column("PRIMARY_CONTACT_NAME")]
        public string PrimaryContactName { get; set; }
        [Column("PRIMARY_CONTACT_PREFERRED_LANGUAGE")]
        public string PrimaryContactPreferredLanguage { get; set; }
        [Column("PRIMARY_CONTACT_EMAIL")]
        public string PrimaryContactEmail { get; set; }
        [Column("PRIMARY_CONTACT_JOBTITLE")]
        public string PrimaryContactJobtitle { get; set; }
        [Column("OFFICE_PHONE_NUMBER")]
        public string OfficePhoneNumber { get; set; }
        [Column("ALTERNATE_OFFICE_PHONE_NUMBER")]
        public string AlternateOfficePhoneNumber { get; set; }
        [Column("OFFICE_FAX_NUMBER")]
        public string OfficeFaxNumber { get; set; }
        [Column("OFFICE_LOCATION_TYPE")]
        public string OfficeLocationType { get; set; }
        [Column("CHECK_MAILING_ADDRESS_TYPE")]
        public string CheckMailingAddressType { get; set; }
        /// <summary>
        /// Counts such as principals and personnel are strings, so any arithmetic on them needs
        /// parsing, and sorting them as text puts "10" before "9".
        /// </summary>
        [Column("NUMBER_OF_PRINCIPALS")]
        public string NumberOfPrincipals { get; set; }
        [Column("NUMBER_OF_PERSONNEL_IN_OFFICE")]
        public string NumberOfPersonnelInOffice { get; set; }
        /// <summary>
        /// The EFIN owner block runs from name prefix to email address, and every field in it is a
        /// string, including the SSN, the date of birth and the ID expiration date.
        /// </summary>
        [Column("EFIN_OWNER_NAME_PREFIX")]
        public string EfinOwnerNamePrefix { get; set; }
        [Column("EFIN_OWNER_FIRSTNAME")]
        public string EfinOwnerFirstname { get; set; }
        [Column("EFIN_OWNER_LASTNAME")]
        public string EfinOwnerLastname { get; set; }
        [Column("EFIN_OWNER_MIDDLE_INITIAL")]
        public string EfinOwnerMiddleInitial { get; set; }
        [Column("EFIN_OWNER_SSN")]
        public string EfinOwnerSSN { get; set; }
        /// <summary>
        /// Because the date of birth is text, its type enforces no date format; parsing and
        /// formatting are left to the code that reads and writes it.
        /// </summary>
        [Column("EFIN_OWNER_DATEOFBIRTH")]
        public string EfinOwnerDateofbirth { get; set; }
        [Column("EFIN_OWNER_HOMEPHONE")]
        public string EfinOwnerHomephone { get; set; }
        [Column("EFIN_OWNER_CELLPHONE")]
        public string EfinOwnerCellphone { get; set; }
        [Column("EFIN_OWNER_ADDRESS")]
        public string EfinOwnerAddress { get; set; }
        [Column("EFIN_OWNER_CITY")]
        public string EfinOwnerCity { get; set; }
        [Column("EFIN_OWNER_STATE")]
        public string EfinOwnerState { get; set; }
        [Column("EFIN_OWNER_ZIP")]
        public string EfinOwnerZip { get; set; }
        [Column("EFIN_OWNER_IDNUMBER")]
        public string EfinOwnerIDNumber { get; set; }
        [Column("EFIN_OWNER_IDTYPE")]
        public string EfinOwnerIDType { get; set; }
        /// <summary>
        /// Like the date of birth, the ID expiration date is free text rather than a DateTime.
        /// </summary>
        [Column("EFIN_OWNER_IDEXPIRATIONDATE")]
        public string EfinOwnerIDExpirationdate { get; set; }
        [Column("EFIN_OWNER_IDISSUESTATE")]
        public string EfinOwnerIDIssuestate { get; set; }
        [Column("EFIN_OWNER_EMAILADDRESS")]
        public string EfinOwnerEmailaddress { get; set; }
        /// <summary>
        /// CUSTOMER_ACCOUNT_NUMBER is mapped by attribute, while DeviceID, the next property, has
        /// none and uses its own name as its column.
        /// </summary>
        [Column("CUSTOMER_ACCOUNT_NUMBER")]
        public string CustomerAccountNumber { get; set; }
        public string DeviceID { get; set; }
        [Column("PARENT_OFFICE_EFIN_OWNERSSN")]
        public string ParentOfficeEfinOwnerssn { get; set; }
        /// <summary>
        /// The bank block holds the account name, routing and account numbers, relationship type
        /// and account type, all as strings, so the numbers keep their leading zeros.
        /// </summary>
        [Column("BANK_ACCOUNT_NAME")]
        public string BankAccountName { get; set; }
        [Column("BANK_ROUTINGNUMBER")]
        public string BankRoutingnumber { get; set; }
        [Column("BANK_ACCOUNTNUMBER")]
        public string BankAccountnumber { get; set; }
        [Column("BANK_RELATIONSHIP_TYPE")]
        public string BankRelationshipType { get; set; }
        [Column("BANK_ACCOUNT_TYPE")]
        public string BankAccountType { get; set; }
        /// <summary>
        /// ServiceBureauFee, TransmitterFee, SoftwarePurchaseFee and
        /// TotalPriorYearPrepFeeAmountPaid are floats, while SoftwarePurchase between them is text,
        /// so the fee amounts can be added without parsing.
        /// </summary>
        [Column("SERVICE_BUREAU_FEE")]
        public float ServiceBureauFee { get; set; }
        [Column("TRANSMITTER_FEE")]
        public float TransmitterFee { get; set; }
        [Column("SOFTWARE_PURCHASE")]
        public string SoftwarePurchase { get; set; }
        [Column("SOFTWARE_PURCHASE_FEE")]
        public float SoftwarePurchaseFee { get; set; }
        [Column("TOTAL_PRIOR_YEAR_PREP_FEE_AMOUNT_PAID")]
        public float TotalPriorYearPrepFeeAmountPaid { get; set; }
        /// <summary>
        /// The prior-year answers from YEARS_IN_BUSINESS through TRANSMITTER_USED_LASTYEAR are all
        /// strings, counts included, so any numeric check must parse them first; int.TryParse
        /// returns false for an empty string.
        /// </summary>
        [Column("YEARS_IN_BUSINESS")]
        public string YearsInBusiness { get; set; }
        [Column("YEARS_AT_CURRENT_ADDRESS")]
        public string YearsAtCurrentAddress { get; set; }
        [Column("YEARS_DOING_BANK_PRODUCTS")]
        public string YearsDoingBankProducts { get; set; }
        [Column("YEARS_DOING_EFILE")]
        public string YearsDoingEfile { get; set; }
        [Column("NUMBER_OF_RALS_LASTYEAR")]
        public string NumberOfRalsLastyear { get; set; }
        [Column("NUMBER_OF_ERCS_ERDS_LASTYEAR")]
        public string NumberOfErcsErdsLastyear { get; set; }
        [Column("PRIOR_BANK_VOLUME_SOURCE")]
        public string PriorBankVolumeSource { get; set; }
        [Column("PROJECTED_NUMBER_OF_BANK_PRODUCTS_FOR_THIS_YEAR")]
        public string ProjectedNumberOfBankProductsForThisYear { get; set; }
        [Column("ACTUAL_NUMBER_OF_RETURNS_LASTYEAR")]
        public string ActualNumberOfReturnsLastYear { get; set; }
        [Column("PRIOR_RETURN_VOLUME_SOURCE")]
        public string PriorReturnVolumeSource { get; set; }
        [Column("PREVIOUS_BANK")]
        public string PreviousBank { get; set; }
        [Column("TRANSMITTER_USED_LASTYEAR")]
        public string TransmitterUsedLastyear { get; set; }
        /// <summary>
        /// The agreement date is text, not DateTime, so it does not default to DateTime.MinValue;
        /// an unassigned value reads as null like any other string here.
        /// </summary>
        [Column("ERO_TERMS_AGREEMENT_DATE")]
        public string EroTermsAgreementDate { get; set; }
        /// <summary>
        /// FundingRatio is also text, so a ratio must be parsed before any arithmetic.
        /// </summary>
        [Column("FUNDING_RATIO")]
        public string FundingRatio { get; set; }
        [Column("REFUSED_FOR_RENEWAL")]
        public string RefusedForRenewal { get; set; }
        [Column("SHARED_EFIN")]
        public string SharedEfin { get; set; }
        [Column("ORGANIZATION_TYPE")]
        public string OrganizationType { get; set; }
        [Column("PRIOR_EFIN")]
        public string PriorEfin { get; set; }
        [Column("NEW_TO_TRANSMITTER")]
        public string NewToTransmitter { get; set; }
        [Column("SECURITY_QUESTION")]
        public string SecurityQuestion { get; set; }
        [Column("SECURITY_ANSWER")]
        public string SecurityAnswer { get; set; }
        [Column("PRIMARY_CONTACT_PTIN")]
        public string PrimaryContactPtin { get; set; }
        [Column("EFIN_OWNER_PTIN")]
        public string EfinOwnerPtin { get; set; }
        /// <summary>
        /// The audit protection program is text while its add-on fee is a float, so the fee holds a
        /// value independently of whatever the program text says.
        /// </summary>
        [Column("AUDIT_PROTECTION_PROGRAM")]
        public string AuditProtectionProgram { get; set; }
        [Column("AUDIT_PROTECTION_PROGRAM_ADDON_FEE")]
        public float AuditProtectionProgramAddonFee { get; set; }
        /// <summary>
        /// Website has no Column attribute and maps to a column of the same name.
        /// </summary>
        public string Website { get; set; }
        [Column("SHIPPING_ADDRESS_LINE1")]
        public string ShippingAddressLine1 { get; set; }
        [Column("SHIPPING_ADDRESS_LINE2")]
        public string ShippingAddressLine2 { get; set; }
        [Column("SHIPPING_ADDRESS_CITY")]
        public string ShippingAddressCity { get; set; }
        [Column("SHIPPING_ADDRESS_STATE")]
        public string ShippingAddressState { get; set; }
        [Column("SHIPPING_ADDRESS_ZIPCODE")]
        public string ShippingAddressZipcode { get; set; }
        [Column("MAILING_ADDRESS_LINE1")]
        public string MailingAddressLine1 { get; set; }
        [Column("MAILING_ADDRESS_LINE2")]
        public string MailingAddressLine2 { get; set; }
        [Column("MAILING_ADDRESS_CITY")]
        public string MailingAddressCity { get; set; }
        [Column("MAILING_ADDRESS_STATE")]
        public string MailingAddressState { get; set; }
        [Column("MAILING_ADDRESS_ZIPCODE")]
        public string MailingAddressZipcode { get; set; }
        [Column("SHIP_TO")]
        public string ShipTo { get; set; }
        [Column("MAIL_TO")]
        public string MailTo { get; set; }
        /// <summary>
        /// The business owner block mirrors the EFIN owner block but adds country and percent
        /// ownership, and keeps a full middle name where the EFIN owner has only a middle initial.
        /// </summary>
        [Column("BUSINESS_OWNER_NAMEPREFIX")]
        public string BusinessOwnerNameprefix { get; set; }
        [Column("BUSINESS_OWNER_FIRSTNAME")]
        public string BusinessOwnerFirstname { get; set; }
        [Column("BUSINESS_OWNER_LASTNAME")]
        public string BusinessOwnerLastname { get; set; }
        [Column("BUSINESS_OWNER_MIDDLENAME")]
        public string BusinessOwnerMiddlename { get; set; }
        [Column("BUSINESS_OWNER_SSN")]
        public string BusinessOwnerSSN { get; set; }
        [Column("BUSINESS_OWNER_DATEOFBIRTH")]
        public string BusinessOwnerDateofbirth { get; set; }
        [Column("BUSINESS_OWNER_HOMEPHONE")]
        public string BusinessOwnerHomephone { get; set; }
        [Column("BUSINESS_OWNER_CELLPHONE")]
        public string BusinessOwnerCellphone { get; set; }
        [Column("BUSINESS_OWNER_ADDRESS")]
        public string BusinessOwnerAddress { get; set; }
        [Column("BUSINESS_OWNER_CITY")]
        public string BusinessOwnerCity { get; set; }
        [Column("BUSINESS_OWNER_STATE")]
        public string BusinessOwnerState { get; set; }
        [Column("BUSINESS_OWNER_ZIP")]
        public string BusinessOwnerZip { get; set; }
        [Column("BUSINESS_OWNER_COUNTRY")]
        public string BusinessOwnerCountry { get; set; }
        [Column("BUSINESS_OWNER_ID_NUMBER")]
        public string BusinessOwnerIdNumber { get; set; }
        [Column("BUSINESS_OWNER_ID_TYPE")]
        public string BusinessOwnerIdType { get; set; }
        [Column("BUSINESS_OWNER_ID_ISSUE_STATE")]
        public string BusinessOwnerIdIssueState { get; set; }
        [Column("BUSINESS_OWNER_ID_EXPIRATION_DATE")]
        public string BusinessOwnerIdExpirationDate { get; set; }
        /// <summary>
        /// Percent ownership is a string, so this class neither checks nor sums values such as "25"
        /// across owners.
        /// </summary>
        [Column("BUSINESS_OWNER_PERCENT_OWNERSHIP")]
        public string BusinessOwnerPercentOwnership { get; set; }
        [Column("BUSINESS_OWNER_EMAIL")]
        public string BusinessOwnerEmail { get; set; }
        /// <summary>
        /// The control person block repeats the business owner fields, drops percent ownership and
        /// email, and adds a job title.
        /// </summary>
        [Column("CONTROL_PERSON_NAMEPREFIX")]
        public string ControlPersonNameprefix { get; set; }
        [Column("CONTROL_PERSON_FIRSTNAME")]
        public string ControlPersonFirstname { get; set; }
        [Column("CONTROL_PERSON_LASTNAME")]
        public string ControlPersonLastname { get; set; }
        [Column("CONTROL_PERSON_MIDDLENAME")]
        public string ControlPersonMiddlename { get; set; }
        [Column("CONTROL_PERSON_SSN")]
        public string ControlPersonSsn { get; set; }
        [Column("CONTROL_PERSON_DATEOFBIRTH")]
        public string ControlPersonDateofbirth { get; set; }
        [Column("CONTROL_PERSON_HOMEPHONE")]
        public string ControlPersonHomephone { get; set; }
        [Column("CONTROL_PERSON_CELLPHONE")]
        public string ControlPersonCellphone { get; set; }
        [Column("CONTROL_PERSON_ADDRESS")]
        public string ControlPersonAddress { get; set; }
        [Column("CONTROL_PERSON_CITY")]
        public string ControlPersonCity { get; set; }
        [Column("CONTROL_PERSON_STATE")]
        public string ControlPersonState { get; set; }
        [Column("CONTROL_PERSON_ZIP")]
        public string ControlPersonZip { get; set; }
        [Column("CONTROL_PERSON_COUNTRY")]
        public string ControlPersonCountry { get; set; }
        [Column("CONTROL_PERSON_ID_NUMBER")]
        public string ControlPersonIdNumber { get; set; }
        [Column("CONTROL_PERSON_ID_TYPE")]
        public string ControlPersonIdType { get; set; }
        [Column("CONTROL_PERSON_ID_ISSUE_STATE")]
        public string ControlPersonIdIssueState { get; set; }
        [Column("CONTROL_PERSON_ID_EXPIRATION_DATE")]
        public string ControlPersonIdExpirationDate { get; set; }
        [Column("CONTROL_PERSON_JOB_TITLE")]
        public string ControlPersonJobTitle { get; set; }
        /// <summary>
        /// The two approval statuses are separate text values, and nothing here ties them to Status
        /// or ProcessStatus.
        /// </summary>
        [Column("RT_APPROVAL_STATUS")]
        public string RTApprovalStatus { get; set; }
        [Column("ADVANCE_APPROVAL_STATUS")]
        public string AdvanceApprovalStatus { get; set; }
        /// <summary>
        /// The card, direct deposit and paper check disbursement columns are a second set of option
        /// strings, separate from DIRECT_DEPOSIT, Checks and Cards near the top of the row.
        /// </summary>
        [Column("CARD_DISBURSEMENT")]
        public string CardDisbursement { get; set; }
        [Column("DIRECT_DEPOSIT_DISBURSEMENT")]
        public string DirectDepositDisbursement { get; set; }
        [Column("PAPER_CHECK_DISBURSEMENT")]
        public string PaperCheckDisbursement { get; set; }
        /// <summary>
        /// FileName and RecordData carry no Column attribute, so they map to columns with exactly
        /// those names.
        /// </summary>
        public string FileName { get; set; }
        public string RecordData { get; set; }
        /// <summary>
        /// The whole response text is kept in one string column.
        /// </summary>
        [Column("METABANK_RESPONSE")]
        public string MetabankResponse { get; set; }
        /// <summary>
        /// The audit fields follow the pattern of the other tables: AddInt maps by its own name,
        /// and the rest map by attribute to ADDDTE, UPDINT and UPDDTE.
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
