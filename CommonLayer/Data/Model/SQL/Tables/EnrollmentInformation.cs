/*
 * Holds one office's enrollment record in a single wide row: business identity and location, the
 * EFIN owner, a business owner and an office control person, shipping details, prior-year and
 * projected volumes, fees, the preparation fee bank account, a security question, agreement
 * answers and stamps, and audit fields. Each property with a Column attribute is bound to the
 * upper-case column named there; the few without one map by property name. Most values are
 * strings, counts are int, amounts are float, and the agreement stamps and audit dates are
 * DateTime.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ENROLLMENT_INFORMATION] table
    /// </summary>
    public class EnrollmentInformation : BaseTableModel
    {
        /// <summary>
        /// Row identifier, mapped to ENROLLMENT_INFORMATIONID; OfficeID below links the row to an
        /// office and, having no attribute, maps by its own name.
        /// </summary>
        [Column("ENROLLMENT_INFORMATIONID")]
        public int EnrollmentInformationID { get; set; }
        public int OfficeID { get; set; }
        [Column("BUSINESS_NAME")]
        public string BusinessName { get; set; }
        /// <summary>
        /// Identifying numbers such as this one and the EFIN fields are strings, so any leading
        /// zeros or separators are kept exactly as entered.
        /// </summary>
        [Column("TAX_OFFICE_EMPLOYER_IDENTIFICATION_NUMBER")]
        public string TaxOfficeEmployerIdentificationNumber { get; set; }
        [Column("DOING_BUSINESS_AS")]
        public string DoingBusinessAs { get; set; }
        [Column("BUSINESS_PHYSICAL_LOCATION_ADDRESS")]
        public string BusinessPhysicalLocationAddress { get; set; }
        /// <summary>
        /// The business location is split into address, zip, city and state columns, and the EFIN
        /// owner, business owner and office control person groups repeat the same split.
        /// </summary>
        [Column("BUSINESS_PHYSICAL_LOCATION_ZIP_CODE")]
        public string BusinessPhysicalLocationZipCode { get; set; }
        [Column("BUSINESS_PHYSICAL_LOCATION_CITY")]
        public string BusinessPhysicalLocationCity { get; set; }
        [Column("BUSINESS_PHYSICAL_LOCATION_STATE")]
        public string BusinessPhysicalLocationState { get; set; }
        [Column("BUSINESS_TYPE")]
        public string BusinessType { get; set; }
        /// <summary>
        /// Although it holds a number of years, this is a string, as are the other Years fields
        /// further down, so callers must parse them before doing arithmetic.
        /// </summary>
        [Column("YEARS_IN_BUSINESS")]
        public string YearsInBusiness { get; set; }
        [Column("WEBSITE_ADDRESS")]
        public string WebsiteAddress { get; set; }
        [Column("BUSINESS_EFIN")]
        public string BusinessEfin { get; set; }
        [Column("MASTER_EFIN")]
        public string MasterEfin { get; set; }
        /// <summary>
        /// ServiceBureauID is the only int in this block; the surrounding EFIN fields for the
        /// business, master, service bureau and super service bureau stay strings.
        /// </summary>
        [Column("SERVICE_BUREAU_ID")]
        public int ServiceBureauID { get; set; }
        [Column("SERVICE_BUREAU_EFIN")]
        public string ServiceBureauEfin { get; set; }
        [Column("SUPER_SERVICE_BUREAU_EFIN")]
        public string SuperServiceBureauEfin { get; set; }
        /// <summary>
        /// The EFIN owner group starts here and runs through EFINOwnerPtin: name parts, birth date,
        /// SSN, email and phone numbers, address, and an ID with type, number, issuing state and
        /// expiration.
        /// </summary>
        [Column("EFIN_OWNER")]
        public string EFINOwner { get; set; }
        [Column("EFIN_OWNER_NAME_PREFIX")]
        public string EFINOwnerNamePrefix { get; set; }
        [Column("EFIN_OWNER_FIRST_NAME")]
        public string EFINOwnerFirstName { get; set; }
        [Column("EFIN_OWNER_MIDDLE_INITIAL")]
        public string EFINOwnerMiddleInitial { get; set; }
        [Column("EFIN_OWNER_LAST_NAME")]
        public string EFINOwnerLastName { get; set; }
        /// <summary>
        /// Dates of birth and ID expiration dates in every person group are strings, so the model
        /// enforces no date format; DateTime appears only in the two agreement stamps and the audit
        /// dates.
        /// </summary>
        [Column("EFIN_OWNER_DATE_OF_BIRTH")]
        public string EFINOwnerDateOfBirth { get; set; }
        [Column("EFIN_OWNER_SSN")]
        public string EFINOwnerSSN { get; set; }
        [Column("EFIN_OWNER_EMAIL_ADDRESS")]
        public string EFINOwnerEmailAddress { get; set; }
        [Column("EFIN_OWNER_CELL_PHONE")]
        public string EFINOwnerCellPhone { get; set; }
        [Column("EFIN_OWNER_HOME_PHONE")]
        public string EFINOwnerHomePhone { get; set; }
        /// <summary>
        /// This column uses the EFIN_OWNERS_ prefix while its neighbours use EFIN_OWNER_; each
        /// attribute string must match the table column exactly, so such differences have to be
        /// kept.
        /// </summary>
        [Column("EFIN_OWNERS_OFFICE_PHONE_NUMBER")]
        public string EFINOwnersOfficePhoneNumber { get; set; }
        [Column("EFIN_OWNER_ADDRESS")]
        public string EFINOwnerAddress { get; set; }
        [Column("EFIN_OWNER_ZIP_CODE")]
        public string EFINOwnerZipCode { get; set; }
        [Column("EFIN_OWNER_CITY")]
        public string EFINOwnerCity { get; set; }
        [Column("EFIN_OWNER_STATE")]
        public string EFINOwnerState { get; set; }
        [Column("EFIN_OWNER_ID_TYPE")]
        public string EFINOwnerIDType { get; set; }
        [Column("EFIN_OWNER_ID_NUMBER")]
        public string EFINOwnerIDNumber { get; set; }
        [Column("EFIN_OWNER_ID_ISSUE_STATE")]
        public string EFINOwnerIDIssueState { get; set; }
        [Column("EFIN_OWNER_ID_EXPIRATION_DATE")]
        public string EFINOwnerIDExpirationDate { get; set; }
        [Column("EFIN_OWNER_PTIN")]
        public string EFINOwnerPtin { get; set; }
        /// <summary>
        /// The count of business principles is a string and heads the business owner group, which
        /// runs through BusinesOwnerPtin and adds a country and a percent ownership field that the
        /// EFIN owner group lacks.
        /// </summary>
        [Column("NUMBER_OF_BUSINESS_PRINCIPLES")]
        public string NumberOfBusinessPrinciples { get; set; }
        [Column("BUSINESS_OWNER_NAME_PREFIX")]
        public string BusinessOwnerNamePrefix { get; set; }
        /// <summary>
        /// Column names in this group mix the BUSINESS_OWNER_ and BUSINESS_OWNERS_ prefixes; the
        /// Column attribute, not the property name, decides which column each property reads.
        /// </summary>
        [Column("BUSINESS_OWNERS_FIRST_NAME")]
        public string BusinessOwnersFirstName { get; set; }
        [Column("BUSINESS_OWNER_MIDDLE_NAME")]
        public string BusinessOwnerMiddleName { get; set; }
        [Column("BUSINESS_OWNERS_LAST_NAME")]
        public string BusinessOwnersLastName { get; set; }
        [Column("BUSINESS_OWNERS_DATE_OF_BIRTH")]
        public string BusinessOwnersDateOfBirth { get; set; }
        [Column("BUSINESS_OWNERS_SSN")]
        public string BusinessOwnersSSN { get; set; }
        [Column("BUSINESS_OWNERS_EMAIL_ADDRESS")]
        public string BusinessOwnersEmailAddress { get; set; }
        [Column("BUSINESS_OWNER_CELLPHONE")]
        public string BusinessOwnerCellphone { get; set; }
        [Column("BUSINESS_OWNER_HOME_PHONE")]
        public string BusinessOwnerHomePhone { get; set; }
        /// <summary>
        /// Percent ownership is a string, so the model stores a value as given and does not check
        /// it as a number.
        /// </summary>
        [Column("BUSINESS_OWNER_PERCENT_OWNERSHIP")]
        public string BusinessOwnerPercentOwnership { get; set; }
        [Column("BUSINESS_OWNER_ADDRESS")]
        public string BusinessOwnerAddress { get; set; }
        [Column("BUSINESS_OWNERS_ZIP_CODE")]
        public string BusinessOwnersZipCode { get; set; }
        [Column("BUSINESS_OWNERS_CITY")]
        public string BusinessOwnersCity { get; set; }
        [Column("BUSINESS_OWNERS_STATE")]
        public string BusinessOwnersState { get; set; }
        [Column("BUSINESS_OWNER_COUNTRY")]
        public string BusinessOwnerCountry { get; set; }
        [Column("BUSINESS_OWNER_ID_TYPE")]
        public string BusinessOwnerIdType { get; set; }
        [Column("BUSINESS_OWNER_ID_NUMBER")]
        public string BusinessOwnerIdNumber { get; set; }
        [Column("BUSINESS_OWNER_ID_ISSUE_STATE")]
        public string BusinessOwnerIdIssueState { get; set; }
        [Column("BUSINESS_OWNER_ID_EXPIRATION_DATE")]
        public string BusinessOwnerIdExpirationDate { get; set; }
        /// <summary>
        /// BusinesOwnerPtin maps to BUSINES_OWNER_PTIN exactly as written; the attribute fixes the
        /// column, so renaming the property keeps the mapping, while editing the string points it
        /// at a different column.
        /// </summary>
        [Column("BUSINES_OWNER_PTIN")]
        public string BusinesOwnerPtin { get; set; }
        /// <summary>
        /// The office control person group mirrors the business owner fields, with a job title in
        /// place of percent ownership, and runs through OfficeControlPersonJobTitle.
        /// </summary>
        [Column("OFFICE_CONTROL_PERSON_NAME_PREFIX")]
        public string OfficeControlPersonNamePrefix { get; set; }
        [Column("OFFICE_CONTROL_PERSON_FIRST_NAME")]
        public string OfficeControlPersonFirstName { get; set; }
        [Column("OFFICE_CONTROL_PERSON_MIDDLE_NAME")]
        public string OfficeControlPersonMiddleName { get; set; }
        [Column("OFFICE_CONTROL_PERSON_LAST_NAME")]
        public string OfficeControlPersonLastName { get; set; }
        [Column("OFFICE_CONTROL_PERSON_DATE_OF_BIRTH")]
        public string OfficeControlPersonDateOfBirth { get; set; }
        [Column("OFFICE_CONTROL_PERSON_SSN")]
        public string OfficeControlPersonSsn { get; set; }
        [Column("OFFICE_CONTROL_PERSON_EMAIL_ADDRESS")]
        public string OfficeControlPersonEmailAddress { get; set; }
        [Column("OFFICE_CONTROL_PERSON_CELL_PHONE")]
        public string OfficeControlPersonCellPhone { get; set; }
        [Column("OFFICE_CONTROL_PERSON_HOME_PHONE")]
        public string OfficeControlPersonHomePhone { get; set; }
        [Column("OFFICE_CONTROL_PERSON_ADDRESS")]
        public string OfficeControlPersonAddress { get; set; }
        [Column("OFFICE_CONTROL_PERSON_ZIP")]
        public string OfficeControlPersonZip { get; set; }
        [Column("OFFICE_CONTROL_PERSON_CITY")]
        public string OfficeControlPersonCity { get; set; }
        [Column("OFFICE_CONTROL_PERSON_STATE")]
        public string OfficeControlPersonState { get; set; }
        [Column("OFFICE_CONTROL_PERSON_COUNTRY")]
        public string OfficeControlPersonCountry { get; set; }
        [Column("OFFICE_CONTROL_PERSON_ID_TYPE")]
        public string OfficeControlPersonIdType { get; set; }
        [Column("OFFICE_CONTROL_PERSON_ID_NUMBER")]
        public string OfficeControlPersonIdNumber { get; set; }
        [Column("OFFICE_CONTROL_PERSON_ID_ISSUE_STATE")]
        public string OfficeControlPersonIdIssueState { get; set; }
        [Column("OFFICE_CONTROL_PERSON_ID_EXPIRATION_DATE")]
        public string OfficeControlPersonIdExpirationDate { get; set; }
        [Column("OFFICE_CONTROL_PERSON_PTIN")]
        public string OfficeControlPersonPtin { get; set; }
        [Column("OFFICE_CONTROL_PERSON_JOB_TITLE")]
        public string OfficeControlPersonJobTitle { get; set; }
        /// <summary>
        /// Office size and type fields are strings; NumberOfPersonnelInOffice holds a count but is
        /// not an int.
        /// </summary>
        [Column("NUMBER_OF_PERSONNEL_IN_OFFICE")]
        public string NumberOfPersonnelInOffice { get; set; }
        [Column("OFFICE_TYPE")]
        public string OfficeType { get; set; }
        [Column("OFFICE_LOCATION_TYPE")]
        public string OfficeLocationType { get; set; }
        /// <summary>
        /// ShipTo is followed by a two-line shipping address with zip, city and state, unlike the
        /// person groups, which each use a single address column.
        /// </summary>
        [Column("SHIP_TO")]
        public string ShipTo { get; set; }
        [Column("SHIPPING_ADDRESS_LINE1")]
        public string ShippingAddressLine1 { get; set; }
        [Column("SHIPPING_ADDRESS_LINE2")]
        public string ShippingAddressLine2 { get; set; }
        [Column("SHIPPING_ADDRESS_ZIPCODE")]
        public string ShippingAddressZipcode { get; set; }
        [Column("SHIPPING_ADDRESS_CITY")]
        public string ShippingAddressCity { get; set; }
        [Column("SHIPPING_ADDRESS_STATE")]
        public string ShippingAddressState { get; set; }
        /// <summary>
        /// The next four properties record bank-product choices as strings; the two without Column
        /// attributes map by property name.
        /// </summary>
        [Column("PATHWARD_EPS")]
        public string PathwardEps { get; set; }
        [Column("PATHWARD_RA")]
        public string PathwardRa { get; set; }
        public string Refundo { get; set; }
        public string TPG { get; set; }
        /// <summary>
        /// Prior-year provider fields start here; the actual counts below are int, so an unset
        /// count reads as 0, and the funding rate and total preparation fee are float.
        /// </summary>
        [Column("PRIOR_YEAR_BANK_PRODUCT_PROVIDER")]
        public string PriorYearBankProductProvider { get; set; }
        [Column("PRIOR_YEAR_BANK_PRODUCT_PROVIDER_REFUSED_FOR_RENEWAL")]
        public string PriorYearBankProductProviderRefusedForRenewal { get; set; }
        /// <summary>
        /// These four counts are separate ints; the model stores each one as given and derives none
        /// of them from another.
        /// </summary>
        [Column("PRIOR_YEAR_ACTUAL_NUMBER_OF_RETURNS")]
        public int PriorYearActualNumberOfReturns { get; set; }
        [Column("PRIOR_YEAR_ACTUAL_NUMBER_OF_BANK_PRODUCTS")]
        public int PriorYearActualNumberOfBankProducts { get; set; }
        [Column("PRIOR_YEAR_ACTUAL_NUMBER_OF_BANK_PRODUCTS_FUNDED")]
        public int PriorYearActualNumberOfBankProductsFunded { get; set; }
        [Column("PRIOR_YEAR_ACTUAL_NUMBER_OF_ADVANCES")]
        public int PriorYearActualNumberOfAdvances { get; set; }
        /// <summary>
        /// The model computes no rate from the counts above; this float is stored as given.
        /// </summary>
        [Column("PRIOR_YEAR_FUNDING_RATE_PERCENTAGE")]
        public float PriorYearFundingRatePercentage { get; set; }
        [Column("PRIOR_BANK_VOLUME_SOURCE")]
        public string PriorBankVolumeSource { get; set; }
        [Column("PRIOR_RETURN_VOLUME_SOURCE")]
        public string PriorReturnVolumeSource { get; set; }
        [Column("PRIOR_YEAR_TOTAL_PREP_FEE_AMOUNT_PAID")]
        public float PriorYearTotalPrepFeeAmountPaid { get; set; }
        [Column("PRIOR_YEAR_EFIN")]
        public string PriorYearEfin { get; set; }
        /// <summary>
        /// The projection for this year is the only forward-looking count here and is kept as an
        /// int beside the prior-year figures.
        /// </summary>
        [Column("PROJECTED_NUMBER_OF_BANK_PRODUCTS_FOR_THIS_YEAR")]
        public int ProjectedNumberOfBankProductsForThisYear { get; set; }
        /// <summary>
        /// Answers about earlier software and years of experience are strings, so each keeps the
        /// caller's wording.
        /// </summary>
        [Column("NEW_THIS_YEAR_TO_SOFTWARE_COMPANY_PROVIDER")]
        public string NewThisYearToSoftwareCompanyProvider { get; set; }
        [Column("PRIOR_YEAR_SOFTWARE_COMPANY")]
        public string PriorYearSoftwareCompany { get; set; }
        [Column("YEARS_AT_CURRENT_ADDRESS")]
        public string YearsAtCurrentAddress { get; set; }
        [Column("YEARS_DOING_BANK_PRODUCTS")]
        public string YearsDoingBankProducts { get; set; }
        [Column("YEARS_DOING_EFILE")]
        public string YearsDoingEfile { get; set; }
        /// <summary>
        /// Software purchase assistance is spread over a string answer, a float amount and an
        /// agreement stamp that is a string, unlike the two DateTime agreement stamps near the end.
        /// </summary>
        [Column("SOFTWARE_PURCHASE_ASSISTANCE")]
        public string SoftwarePurchaseAssistance { get; set; }
        [Column("SOFTWARE_PURCHASE_ASSISTANCE_AMOUNT_REQUESTED")]
        public float SoftwarePurchaseAssistanceAmountRequested { get; set; }
        [Column("SOFTWARE_PURCHASE_ASSISTANCE_AGREEMENT_DATE_TIME_STAMP")]
        public string SoftwarePurchaseAssistanceAgreementDateTimeStamp { get; set; }
        [Column("COMPUTER_DEVICE_ID")]
        public string ComputerDeviceId { get; set; }
        /// <summary>
        /// Bank details for preparation fees: the bank name, the name on the account, the account
        /// and routing numbers kept as strings so leading zeros survive, and the account type.
        /// </summary>
        [Column("PREPARATION_FEE_BANK_NAME")]
        public string PreparationFeeBankName { get; set; }
        [Column("PREPARATION_FEE_BANK_ACCOUNT_PERSONS_BUSINESS_NAME_ON_ACCOUNT")]
        public string PreparationFeeBankAccountPersonsBusinessNameOnAccount { get; set; }
        [Column("PREPARATION_FEE_BANK_ACCOUNT_NUMBER")]
        public string PreparationFeeBankAccountNumber { get; set; }
        [Column("PREPARATION_FEE_ROUTING_NUMBER")]
        public string PreparationFeeRoutingNumber { get; set; }
        [Column("PREPARATION_FEE_BANK_ACCOUNT_TYPE")]
        public string PreparationFeeBankAccountType { get; set; }
        [Column("CREATE_SECURITY_QUESTION")]
        public string CreateSecurityQuestion { get; set; }
        [Column("CREATE_SECURITY_ANSWER")]
        public string CreateSecurityAnswer { get; set; }
        /// <summary>
        /// Fee amounts are float; EroShareOfServiceBureauFee is stored on its own and is not
        /// computed from ServiceBureauFee by the model.
        /// </summary>
        [Column("SERVICE_BUREAU_FEE")]
        public float ServiceBureauFee { get; set; }
        [Column("ERO_SHARE_OF_SERVICE_BUREAU_FEE")]
        public float EroShareOfServiceBureauFee { get; set; }
        [Column("TECHNOLOGY_FEE")]
        public float TechnologyFee { get; set; }
        [Column("TRANSMISSION_FEE")]
        public float TransmissionFee { get; set; }
        [Column("SOFTWARE_FEE")]
        public float SoftwareFee { get; set; }
        /// <summary>
        /// Check printing preference, mailing address type and check stock are strings;
        /// RequestedNumberOfChecksNeeded is an int and HoldShipmentDate is a date held as a string.
        /// </summary>
        [Column("CHECK_PRINTING_PREFERENCE_TPG_ONLY")]
        public string CheckPrintingPreferenceTpgOnly { get; set; }
        [Column("CHECK_MAILING_ADDRESS_TYPE")]
        public string CheckMailingAddressType { get; set; }
        [Column("BANK_CHECK_STOCK_REFUNDO_ONLY")]
        public string BankCheckStockRefundoOnly { get; set; }
        [Column("REQUESTED_NUMBER_OF_CHECKS_NEEDED")]
        public int RequestedNumberOfChecksNeeded { get; set; }
        [Column("HOLD_SHIPMENT_DATE")]
        public string HoldShipmentDate { get; set; }
        /// <summary>
        /// Terms, compliance and offer answers from here through AuditProPreparationFee are all
        /// strings.
        /// </summary>
        [Column("TERMS_AGREEMENT_CREDIT_REPORT_PERMISSION")]
        public string TermsAgreementCreditReportPermission { get; set; }
        [Column("PREVIOUS_VIOLATIONS_AND_FINES")]
        public string PreviousViolationsAndFines { get; set; }
        [Column("COMPLIANCE_WITH_STATE_LOCAL_LAWS")]
        public string ComplianceWithStateLocalLaws { get; set; }
        [Column("EFIN_VERIFICATION_STATUS")]
        public string EfinVerificationStatus { get; set; }
        [Column("SHARED_EFIN")]
        public string SharedEfin { get; set; }
        [Column("TAX_PREPARATION_LICENSING")]
        public string TaxPreparationLicensing { get; set; }
        /// <summary>
        /// This property is named in upper snake case and has no Column attribute, so its name is
        /// itself the column name.
        /// </summary>
        public string ADVERTISING_MARKETING_APPROVAL { get; set; }
        [Column("MULTI_OFFICE")]
        public string MultiOffice { get; set; }
        [Column("SPANISH_MATERIAL")]
        public string SpanishMaterial { get; set; }
        [Column("OFFER_PRE_IRS_ACKNOWLEDGEMENT_ADVANCES")]
        public string OfferPreIrsAcknowledgementAdvances { get; set; }
        [Column("OFFER_POST_IRS_ACKNOWLEDGEMENT_ADVANCES")]
        public string OfferPostIrsAcknowledgementAdvances { get; set; }
        [Column("OFFER_DEBIT_CARD_DISBURSEMENT_PROGRAM")]
        public string OfferDebitCardDisbursementProgram { get; set; }
        [Column("LOAN_INDICATOR")]
        public string LoanIndicator { get; set; }
        [Column("AUDIT_PRO_PREPARATION_FEE")]
        public string AuditProPreparationFee { get; set; }
        /// <summary>
        /// The two agreement stamps are non-nullable DateTime, so a row built without them holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        [Column("TERMS_SERVICE_AGREEMENT_TIME_DATE_STAMP")]
        public DateTime TermsServiceAgreementTimeDateStamp { get; set; }
        [Column("ERO_FEE_AGREEMENT_TIME_DATE_STAMP")]
        public DateTime EroFeeAgreementTimeDateStamp { get; set; }
        /// <summary>
        /// Audit fields: AddInt maps by its own name, while AddDate, UpdateInt and UpdateDate use
        /// the ADDDTE, UPDINT and UPDDTE columns.
        /// </summary>
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        /// <summary>
        /// Notes and Comments are separate free-text columns, both mapped by property name.
        /// </summary>
        public string Notes { get; set; }
        public string Comments { get; set; }
    }
}
