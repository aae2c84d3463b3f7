/*
 * Maps one row of the EXT_METABANK_BANKAPP table onto a flat object of public read-write
 * auto-properties, with no methods, constructors or checks of its own. Each [Column] attribute
 * from System.ComponentModel.DataAnnotations.Schema names the database column where it differs
 * from the property name. The few properties without an attribute depend on the property name
 * itself matching the column. The int, float and DateTime properties are value types, so they
 * cannot hold null, and a new instance reads 0 or DateTime.MinValue until it is filled. Many
 * dates, amounts and flags are kept as raw strings, with no format or allowed values fixed here.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [EXT_METABANK_BANKAPP] table
    /// </summary>
    public class ExtMetabankBankApp : BaseTableModel
    {
        /// <summary>
        /// The attribute binds this int to the upper-case underscored column name. Since int cannot
        /// be null, an instance built in code holds 0 here until a value is assigned or read from a
        /// row.
        /// </summary>
        [Column("EXT_METABANK_BANKAPPID")]
        public int ExtMetabankBankAppID { get; set; }
        /// <summary>
        /// The table uses short column names such as PROCSTAT and PROCDTE, and the attribute is the
        /// only link between them and the longer property names. Renaming the property is harmless
        /// while the attribute stays; changing the attribute string points the property at a
        /// different column.
        /// </summary>
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        /// <summary>
        /// DateTime is a value type, so this property cannot represent a missing date. An unset
        /// instance reads DateTime.MinValue, which callers cannot tell apart from a stored value of
        /// that same date.
        /// </summary>
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// ReturnID, Type and SubType carry no attribute, so they bind only through their property
        /// names, and renaming any of them changes the column it maps to.
        /// </summary>
        public int ReturnID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        [Column("EPS_PROGRAM")]
        public string EpsProgram { get; set; }
        [Column("TAX_RETURN_TYPE")]
        public string TaxReturnType { get; set; }
        [Column("TRANSMITTER_TAXPAYER_GUID")]
        public string TransmitterTaxpayerGuid { get; set; }
        [Column("TRANSMITTER_LOCATION_ID")]
        public string TransmitterLocationId { get; set; }
        [Column("TRANSMITTER_APPLICATION_ID")]
        public string TransmitterApplicationId { get; set; }
        [Column("FILING_STATUS")]
        public string FilingStatus { get; set; }
        [Column("DISBURSEMENT_TYPE")]
        public string DisbursementType { get; set; }
        /// <summary>
        /// TaxYear also has no attribute and is a string, so the year is kept as text and any
        /// numeric comparison needs parsing first.
        /// </summary>
        public string TaxYear { get; set; }
        /// <summary>
        /// Amounts typed float are single precision, about seven significant digits: 16777217
        /// cannot be held exactly and reads back as 16777216, and cents such as 0.10 are stored as
        /// the nearest binary fraction. An unset float reads 0, the same as a stored zero.
        /// </summary>
        [Column("REFUND_AMOUNT")]
        public float RefundAmount { get; set; }
        [Column("EFILE_FEE")]
        public float EfileFee { get; set; }
        [Column("ERO3_FEE")]
        public float Ero3Fee { get; set; }
        [Column("ERO4_FEE")]
        public float Ero4Fee { get; set; }
        /// <summary>
        /// Unlike the fee amounts around it, this column is a string, so reading it as a number
        /// needs a conversion first.
        /// </summary>
        [Column("ERO4_FEE_PAY_TO_EFIN")]
        public string Ero4FeePayToEfin { get; set; }
        [Column("BANK_ACCOUNT_TYPE")]
        public string BankAccountType { get; set; }
        /// <summary>
        /// Routing and account numbers are strings, so any leading zeros in the stored value
        /// survive, where an integer type would drop them; the same holds for the card number
        /// below.
        /// </summary>
        [Column("BANK_ROUTING_NUMBER")]
        public string BankRoutingNumber { get; set; }
        [Column("BANK_ACCOUNT_NUMBER")]
        public string BankAccountNumber { get; set; }
        [Column("STATE_INCLUDED")]
        public string StateIncluded { get; set; }
        [Column("STATE_REFUND")]
        public float StateRefund { get; set; }
        [Column("OFFICE_EFIN")]
        public string OfficeEfin { get; set; }
        [Column("PARENT_OFFICE_EFIN")]
        public string ParentOfficeEfin { get; set; }
        [Column("TAX_PREPARATION_FEE_AMOUNT")]
        public float TaxPreparationFeeAmount { get; set; }
        [Column("SERVICE_BUREAU_FEE_AMOUNT")]
        public float ServiceBureauFeeAmount { get; set; }
        [Column("TRANSMITTER_FEE_AMOUNT")]
        public float TransmitterFeeAmount { get; set; }
        [Column("EPS_FEE_AMOUNT")]
        public float EpsFeeAmount { get; set; }
        [Column("CARD_NUMBER")]
        public string CardNumber { get; set; }
        [Column("TAXPAYER_FIRSTNAME")]
        public string TaxpayerFirstname { get; set; }
        [Column("TAXPAYER_LASTNAME")]
        public string TaxpayerLastname { get; set; }
        [Column("TAXPAYER_MIDDLENAME")]
        public string TaxpayerMiddlename { get; set; }
        [Column("TAXPAYER_SSN")]
        public string TaxpayerSsn { get; set; }
        /// <summary>
        /// The taxpayer's date of birth and ID issue and expiration dates are DateTime, while the
        /// matching spouse dates further down are strings. Copying values between the two sets
        /// needs an explicit conversion in each direction.
        /// </summary>
        [Column("TAXPAYER_DATE_OF_BIRTH")]
        public DateTime TaxpayerDateOfBirth { get; set; }
        [Column("TAXPAYER_STREET_ADDRESS1")]
        public string TaxpayerStreetAddress1 { get; set; }
        [Column("TAXPAYER_STREET_ADDRESS2")]
        public string TaxpayerStreetAddress2 { get; set; }
        [Column("TAXPAYER_CITY")]
        public string TaxpayerCity { get; set; }
        [Column("TAXPAYER_STATE")]
        public string TaxpayerState { get; set; }
        [Column("TAXPAYER_ZIPCODE")]
        public string TaxpayerZipcode { get; set; }
        [Column("TAXPAYER_ID_NUMBER")]
        public string TaxpayerIdNumber { get; set; }
        [Column("TAXPAYER_ID_TYPE")]
        public string TaxpayerIdType { get; set; }
        /// <summary>
        /// The issue and expiration dates are independent properties, and nothing here checks that
        /// one comes before the other.
        /// </summary>
        [Column("TAXPAYER_ID_ISSUE_DATE")]
        public DateTime TaxpayerIdIssueDate { get; set; }
        [Column("TAXPAYER_ID_EXPIRATION_DATE")]
        public DateTime TaxpayerIdExpirationDate { get; set; }
        [Column("TAXPAYER_ID_ISSUE_STATE")]
        public string TaxpayerIdIssueState { get; set; }
        [Column("TAXPAYER_ID_ISSUE_COUNTRY")]
        public string TaxpayerIdIssueCountry { get; set; }
        [Column("TAXPAYER_EMAILADDRESS")]
        public string TaxpayerEmailaddress { get; set; }
        /// <summary>
        /// The notification, SMS and deceased indicators are strings. This type fixes no set of
        /// allowed values, so their encoding is whatever the row holds.
        /// </summary>
        [Column("TAXPAYER_EMAILADDRESS_ALLOW_NOTIFICATION")]
        public string TaxpayerEmailaddressAllowNotification { get; set; }
        [Column("TAXPAYER_PRIMARY_PHONE")]
        public string TaxpayerPrimaryPhone { get; set; }
        [Column("TAXPAYER_PRIMARY_PHONE_TYPE")]
        public string TaxpayerPrimaryPhoneType { get; set; }
        [Column("TAXPAYER_PRIMARY_PHONE_ALLOW_SMS")]
        public string TaxpayerPrimaryPhoneAllowSms { get; set; }
        [Column("TAXPAYER_SECURITY_QUESTION")]
        public string TaxpayerSecurityQuestion { get; set; }
        [Column("TAXPAYER_SECURITY_ANSWER")]
        public string TaxpayerSecurityAnswer { get; set; }
        [Column("TAXPAYER_PREFERRED_LANGUAGE")]
        public string TaxpayerPreferredLanguage { get; set; }
        [Column("TAXPAYER_SECONDARY_PHONE")]
        public string TaxpayerSecondaryPhone { get; set; }
        [Column("TAXPAYER_SECONDARY_PHONE_TYPE")]
        public string TaxpayerSecondaryPhoneType { get; set; }
        [Column("TAXPAYER_SECONDARY_PHONE_ALLOW_SMS")]
        public string TaxpayerSecondaryPhoneAllowSms { get; set; }
        [Column("TAXPAYER_DECEASED")]
        public string TaxpayerDeceased { get; set; }
        [Column("SPOUSE_FIRSTNAME")]
        public string SpouseFirstname { get; set; }
        [Column("SPOUSE_LASTNAME")]
        public string SpouseLastname { get; set; }
        [Column("SPOUSE_MIDDLENAME")]
        public string SpouseMiddlename { get; set; }
        [Column("SPOUSE_SSN")]
        public string SpouseSsn { get; set; }
        /// <summary>
        /// Spouse dates are strings, so a null, an empty value or text in any format passes through
        /// unparsed; nothing here checks that the value is a date.
        /// </summary>
        [Column("SPOUSE_DATE_OF_BIRTH")]
        public string SpouseDateOfBirth { get; set; }
        [Column("SPOUSE_STREET_ADDRESS1")]
        public string SpouseStreetAddress1 { get; set; }
        [Column("SPOUSE_STREET_ADDRESS2")]
        public string SpouseStreetAddress2 { get; set; }
        [Column("SPOUSE_CITY")]
        public string SpouseCity { get; set; }
        [Column("SPOUSE_STATE")]
        public string SpouseState { get; set; }
        [Column("SPOUSE_ZIPCODE")]
        public string SpouseZipcode { get; set; }
        [Column("SPOUSE_ID_NUMBER")]
        public string SpouseIdNumber { get; set; }
        [Column("SPOUSE_ID_TYPE")]
        public string SpouseIdType { get; set; }
        [Column("SPOUSE_ID_ISSUE_DATE")]
        public string SpouseIdIssueDate { get; set; }
        [Column("SPOUSE_ID_EXPIRATION_DATE")]
        public string SpouseIdExpirationDate { get; set; }
        [Column("SPOUSE_ID_ISSUE_STATE")]
        public string SpouseIdIssueState { get; set; }
        [Column("SPOUSE_ID_ISSUE_COUNTRY")]
        public string SpouseIdIssueCountry { get; set; }
        [Column("SPOUSE_DECEASED")]
        public string SpouseDeceased { get; set; }
        [Column("ALTERNATE_TAXPAYER_ID")]
        public string AlternateTaxpayerId { get; set; }
        /// <summary>
        /// The consent and form indicators are strings and read null on a new instance until they
        /// are assigned.
        /// </summary>
        [Column("CONSENT_TO_USE")]
        public string ConsentToUse { get; set; }
        [Column("CONSENT_TO_DISCLOSE")]
        public string ConsentToDisclose { get; set; }
        [Column("PRODUCT_APPLICATION_FORM")]
        public string ProductApplicationForm { get; set; }
        [Column("FEES_OVER_400_FORM")]
        public string FeesOver400Form { get; set; }
        /// <summary>
        /// The property keeps the column's lower-case 'id' spelling, IrsSubmissionid, unlike the ID
        /// style of ExtMetabankBankAppID.
        /// </summary>
        [Column("IRS_SUBMISSIONID")]
        public string IrsSubmissionid { get; set; }
        /// <summary>
        /// ApplicationDate is typed DateTime, while the IRS_ACKDATE and IRS_SUBMISSION_DATE columns
        /// below are strings.
        /// </summary>
        [Column("APPLICATION_DATE")]
        public DateTime ApplicationDate { get; set; }
        [Column("EPS_ROUTING_NUMBER")]
        public string EpsRoutingNumber { get; set; }
        [Column("EPS_ACCOUNT_NUMBER")]
        public string EpsAccountNumber { get; set; }
        [Column("IRS_ACKDATE")]
        public string IrsAckdate { get; set; }
        [Column("IRS_ACKCODE")]
        public string IrsAckcode { get; set; }
        /// <summary>
        /// The Julian day and the sequence are kept as text, so any leading zeros survive and no
        /// numeric range is enforced.
        /// </summary>
        [Column("IRS_TRANSMISSION_JULIAN_DAY")]
        public string IrsTransmissionJulianDay { get; set; }
        [Column("IRS_TRANSMISSION_SEQUENCE")]
        public string IrsTransmissionSequence { get; set; }
        [Column("TRANSMITTER_ETIN")]
        public string TransmitterEtin { get; set; }
        [Column("TAXPREPARER_PTIN")]
        public string TaxpreparerPtin { get; set; }
        [Column("AUDIT_PROTECTION_PROGRAM")]
        public string AuditProtectionProgram { get; set; }
        [Column("AUDIT_PROTECTION_PROGRAM_FEE")]
        public float AuditProtectionProgramFee { get; set; }
        [Column("AUDIT_PROTECTION_PROGRAM_ERO_ADD_ON_FEE")]
        public float AuditProtectionProgramEroAddOnFee { get; set; }
        /// <summary>
        /// EITC has no attribute and binds by property name, while its amount is mapped explicitly
        /// to EITC_AMOUNT. The two are independent properties, with no consistency check between
        /// them.
        /// </summary>
        public string EITC { get; set; }
        [Column("EITC_AMOUNT")]
        public float EitcAmount { get; set; }
        [Column("ANCILLARY_PRODUCT2_PROVIDER")]
        public string AncillaryProduct2Provider { get; set; }
        /// <summary>
        /// The ancillary product fees are strings rather than float like the other fee columns.
        /// Adding them to those fees needs parsing, and an empty or non-numeric value must be
        /// handled at that step.
        /// </summary>
        [Column("ANCILLARY_PRODUCT2_FEE")]
        public string AncillaryProduct2Fee { get; set; }
        [Column("ANCILLARY_PRODUCT3_PROVIDER")]
        public string AncillaryProduct3Provider { get; set; }
        [Column("ANCILLARY_PRODUCT3_FEE")]
        public string AncillaryProduct3Fee { get; set; }
        /// <summary>
        /// DeviceID and OLF bind by property name because they carry no attribute.
        /// </summary>
        public string DeviceID { get; set; }
        public string OLF { get; set; }
        [Column("THIRD_PARTY_ACCOUNT_NUMBER")]
        public string ThirdPartyAccountNumber { get; set; }
        [Column("IP_ADDRESS")]
        public string IPAddress { get; set; }
        [Column("TAX_RETURN_STARTED")]
        public string TaxReturnStarted { get; set; }
        [Column("TAX_RETURN_COMPLETED")]
        public string TaxReturnCompleted { get; set; }
        [Column("IRS_SUBMISSION_DATE")]
        public string IrsSubmissionDate { get; set; }
        /// <summary>
        /// FraudScore is a string, so ordering or threshold tests on it compare text unless it is
        /// parsed first; compared as text, "9" sorts after "10".
        /// </summary>
        [Column("FRAUD_SCORE")]
        public string FraudScore { get; set; }
        [Column("ADVANCE_APPLICATION_PRE_ACK_INDICATOR")]
        public string AdvanceApplicationPreAckIndicator { get; set; }
        [Column("ADVANCE_APPLICATION_REQUESTED_LOAN_LEVEL")]
        public string AdvanceApplicationRequestedLoanLevel { get; set; }
        /// <summary>
        /// The property says Previous while the column says PRIOR. Only the attribute ties them
        /// together, so searching the code for the column name will not find this property by its
        /// name.
        /// </summary>
        [Column("ADVANCE_APPLICATION_TAXPAYER_PRIOR_EXPERIENCE")]
        public string AdvanceApplicationTaxpayerPreviousExperience { get; set; }
        [Column("ADVANCE_APPLICATION_TAXPAYER_PRIOR_YEAR_CONSENT")]
        public string AdvanceApplicationTaxpayerPriorYearConsent { get; set; }
        /// <summary>
        /// The funding ratio is float, so it has the same single-precision rounding and reads 0
        /// when unset.
        /// </summary>
        [Column("ADVANCE_APPLICATION_PRIOR_YEAR_FUNDING_RATIO")]
        public float AdvanceApplicationPriorYearFundingRatio { get; set; }
        [Column("ADVANCE_APPLICATION_TAXPAYER_ACTIVE_MILITARY")]
        public string AdvanceApplicationTaxpayerActiveMilitary { get; set; }
        [Column("ADVANCE_APPLICATION_SPOUSE_ACTIVE_MILITARY")]
        public string AdvanceApplicationSpouseActiveMilitary { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_RETURN_CARRIED_FORWARD")]
        public string AdvanceApplicationTaxReturnReturnCarriedForward { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_FORM")]
        public string AdvanceApplicationTaxReturnForm { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_TOTAL_TAX")]
        public float AdvanceApplicationTaxReturnTotalTax { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_TOTAL_WITHHOLDING")]
        public float AdvanceApplicationTaxReturnTotalWithholding { get; set; }
        /// <summary>
        /// Each W2S column is one scalar property, so a row holds a single set of these values; the
        /// type offers no collection for more than one.
        /// </summary>
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_W2_OWNER")]
        public string AdvanceApplicationTaxReturnW2sW2Owner { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_NAME")]
        public string AdvanceApplicationTaxReturnW2sEmployerName { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_EIN")]
        public string AdvanceApplicationTaxReturnW2sEIN { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_ADDRESSLINE1")]
        public string AdvanceApplicationTaxReturnW2sEmployerAddressLine1 { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_ADDRESSLINE2")]
        public string AdvanceApplicationTaxReturnW2sEmployerAddressLine2 { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_CITY")]
        public string AdvanceApplicationTaxReturnW2sEmployerCity { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_STATE")]
        public string AdvanceApplicationTaxReturnW2sEmployerState { get; set; }
        /// <summary>
        /// The column ends in ZIP while the property ends in ZipCode, another place where only the
        /// attribute links the two names.
        /// </summary>
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_ZIP")]
        public string AdvanceApplicationTaxReturnW2sEmployerZipCode { get; set; }
        /// <summary>
        /// From here the W2S amounts are float, while the owner, employer name, EIN, address and
        /// use-codes fields above are strings.
        /// </summary>
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_ADVANCED_EIC")]
        public float AdvanceApplicationTaxReturnW2sAdvancedEIC { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_DEPENDENT_CARE_BENEFITS")]
        public float AdvanceApplicationTaxReturnW2sDependentCareBenefits { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_MEDICARE_TAX")]
        public float AdvanceApplicationTaxReturnW2sMedicareTax { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_MEDICARE_WAGES")]
        public float AdvanceApplicationTaxReturnW2sMedicareWages { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_SOCIAL_SECURITY_TAX")]
        public float AdvanceApplicationTaxReturnW2sSocialSecurityTax { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_SOCIAL_SECURITY_TIPS")]
        public float AdvanceApplicationTaxReturnW2sSocialSecurityTips { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_SOCIAL_SECURITY_WAGES")]
        public float AdvanceApplicationTaxReturnW2sSocialSecurityWages { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_TIPS")]
        public float AdvanceApplicationTaxReturnW2sTips { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_WAGES")]
        public float AdvanceApplicationTaxReturnW2sWages { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_WITHHOLDING")]
        public float AdvanceApplicationTaxReturnW2sWithholding { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_USECODES")]
        public string AdvanceApplicationTaxReturnW2sEmployerUseCodes { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_DEPENDENTS_INCLUDED_IN_EIC")]
        public string AdvanceApplicationTaxReturnDependentsIncludedInEIC { get; set; }
        /// <summary>
        /// The dependent names are likewise single strings rather than a list.
        /// </summary>
        [Column("ADVANCE_APPLICATION_TAXRETURN_DEPENDENTS_FIRSTNAME")]
        public string AdvanceApplicationTaxReturnDependentsFirstName { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_DEPENDENTS_LASTNAME")]
        public string AdvanceApplicationTaxReturnDependentsLastName { get; set; }
        /// <summary>
        /// The form columns from here through Form1099R and ScheduleA are strings, with no allowed
        /// values fixed in this type.
        /// </summary>
        [Column("ADVANCE_APPLICATION_TAXRETURN_FORM4136")]
        public string AdvanceApplicationTaxReturnForm4136 { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_FORM4684")]
        public string AdvanceApplicationTaxReturnForm4684 { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_FORM4852")]
        public string AdvanceApplicationTaxReturnForm4852 { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_FORM4868")]
        public string AdvanceApplicationTaxReturnForm4868 { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_FORM8379")]
        public string AdvanceApplicationTaxReturnForm8379 { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_FORM8812")]
        public string AdvanceApplicationTaxReturnForm8812 { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_FORM8839")]
        public string AdvanceApplicationTaxReturnForm8839 { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_FORM8862")]
        public string AdvanceApplicationTaxReturnForm8862 { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_FORM8888")]
        public string AdvanceApplicationTaxReturnForm8888 { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_FORM1310")]
        public string AdvanceApplicationTaxReturnForm1310 { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_FORM1099R")]
        public string AdvanceApplicationTaxReturnForm1099R { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_SCHEDULEA")]
        public string AdvanceApplicationTaxReturnScheduleA { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_SCHEDULEA_AMOUNT")]
        public float AdvanceApplicationTaxReturnScheduleAAmount { get; set; }
        /// <summary>
        /// ScheduleC, ScheduleE and ScheduleF are float, whereas ScheduleA is a string paired with
        /// a separate float amount. Code that treats the schedules the same way must allow for the
        /// different types.
        /// </summary>
        [Column("ADVANCE_APPLICATION_TAXRETURN_SCHEDULEC")]
        public float AdvanceApplicationTaxReturnScheduleC { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_SCHEDULEE")]
        public float AdvanceApplicationTaxReturnScheduleE { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_SCHEDULEF")]
        public float AdvanceApplicationTaxReturnScheduleF { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_ADDITIONAL_CHILD_TAX_CREDIT")]
        public float AdvanceApplicationTaxReturnAdditionalChildTaxCredit { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_EDUCATION_TAX_CREDIT")]
        public float AdvanceApplicationTaxReturnEducationTaxCredit { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_EARNED_INCOME_CREDIT")]
        public float AdvanceApplicationTaxReturnEarnedIncomeCredit { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_RETIREMENT_SAVINGS_CONTRIBUTION_CREDIT")]
        public float AdvanceApplicationTaxReturnRetirementSavingsContributionCredit { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_TOTAL_CHILD_TAX_CREDIT")]
        public float AdvanceApplicationTaxReturnTotalChildTaxCredit { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_TOTAL_CREDITS")]
        public float AdvanceApplicationTaxReturnTotalCredits { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_CASH_CONTRIBUTIONS")]
        public float AdvanceApplicationTaxReturnCashContributions { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_MORTGAGE_INTEREST")]
        public float AdvanceApplicationTaxReturnMortgageInterest { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_NON_CASH_CHARITABLE_CONTRIBUTIONS")]
        public float AdvanceApplicationTaxReturnNonCashCharitableContributions { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_REAL_ESTATE_TAXES")]
        public float AdvanceApplicationTaxReturnRealEstateTaxes { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_TUITION_AND_FEES")]
        public float AdvanceApplicationTaxReturnTuitionAndFees { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_ADJUSTED_GROSS_INCOME")]
        public float AdvanceApplicationTaxReturnAdjustedGrossIncome { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_SOCIAL_SECURITY_INCOME")]
        public float AdvanceApplicationTaxReturnSocialSecurityIncome { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_TAXABLE_INCOME")]
        public float AdvanceApplicationTaxReturnTaxableIncome { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_TOTAL_WAGES")]
        public float AdvanceApplicationTaxReturnTotalWages { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_LINE2439_PAYMENTS")]
        public float AdvanceApplicationTaxReturnLine2439Payments { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_LINE4136_PAYMENTS")]
        public float AdvanceApplicationTaxReturnLine4136Payments { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_LINE8885_PAYMENTS")]
        public float AdvanceApplicationTaxReturnLine8885Payments { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_LINE5695A_PAYMENTS")]
        public float AdvanceApplicationTaxReturnLine5695APayments { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_LINE5695B_PAYMENTS")]
        public float AdvanceApplicationTaxReturnLine5695BPayments { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_ESTIMATED_TAX_PAYMENTS")]
        public float AdvanceApplicationTaxReturnEstimatedTaxPayments { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_RECOVERY_REBATE_CREDIT")]
        public float AdvanceApplicationTaxReturnRecoveryRebateCredit { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_AMERICAN_OPPORTUNITY_CREDIT")]
        public float AdvanceApplicationTaxReturnAmericanOpportunityCredit { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_AMOUNTS_FROM_SCH3_REFUNDABLE_TOTAL_CREDITS")]
        public float AdvanceApplicationTaxReturnAmountsFromSch3RefundableTotalCredits { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_AMOUNTS_FROM_SCH3_NON_REFUNDABLE_TOTAL_CREDITS")]
        public float AdvanceApplicationTaxReturnAmountsFromSch3NonRefundableTotalCredits { get; set; }
        [Column("ADVANCE_APPLICATION_TAXRETURN_ADVANCE_CTC")]
        public float AdvanceApplicationTaxReturnAdvanceCTC { get; set; }
        /// <summary>
        /// The state refund data is one state code with one amount and one applied value, so a row
        /// holds values for a single state code only.
        /// </summary>
        [Column("ADVANCE_APPLICATION_STATEREFUNDS_STATE_CODE")]
        public string AdvanceApplicationStateRefundsStateCode { get; set; }
        [Column("ADVANCE_APPLICATION_STATEREFUNDS_REFUND_AMOUNT")]
        public float AdvanceApplicationStateRefundsRefundAmount { get; set; }
        [Column("ADVANCE_APPLICATION_STATEREFUNDS_ERC_APPLIED")]
        public float AdvanceApplicationStateRefundsERCApplied { get; set; }
        /// <summary>
        /// RECORD_DATA is a plain string, with no length or format constraint declared in this
        /// type.
        /// </summary>
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        /// <summary>
        /// AddInt has no attribute and binds by name, while ADDDTE, UPDINT and UPDDTE are mapped
        /// explicitly. Nothing in this type sets these add and update columns or Notes, so they
        /// stay null or DateTime.MinValue unless the caller fills them.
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
