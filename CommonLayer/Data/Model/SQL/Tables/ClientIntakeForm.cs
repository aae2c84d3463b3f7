/*
 * Holds one submitted client intake form as a single flat record. It covers taxpayer and spouse
 * details, the mailing address, filing status questions, four fixed dependent slots, income,
 * deduction and credit questions, refund and payment choices, signatures and the raw request.
 * Almost every property carries [Column] to map its PascalCase name to an upper-case,
 * underscore-separated column. The exceptions are OfficeID, Scholarships, AddInt, Notes, Comments
 * and two properties already named in upper-case form. Most answers are strings; only the dates,
 * three amounts, the months-lived counts and the two IDs use typed fields.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [CLIENT_INTAKE_FORM] table
    /// </summary>
    public class ClientIntakeForm : BaseTableModel
    {
        [Column("CLIENT_INTAKE_FORMID")]
        public int ClientIntakeFormID { get; set; }
        public int OfficeID { get; set; }
        /// <summary>
        /// The taxpayer SSN here is a string, unlike the int SSN in Client, so a value such as
        /// 012345678 keeps its leading zero.
        /// </summary>
        [Column("TAXPAYER_FIRSTNAME")]
        public string TaxpayerFirstname { get; set; }
        [Column("TAXPAYER_MIDDLENAME")]
        public string TaxpayerMiddlename { get; set; }
        [Column("TAXPAYER_LASTNAME")]
        public string TaxpayerLastname { get; set; }
        [Column("TAXPAYER_SSN")]
        public string TaxpayerSsn { get; set; }
        /// <summary>
        /// TaxpayerDob is a non-nullable DateTime, so a form with no birth date reads
        /// DateTime.MinValue rather than null. The same holds for every date on this form.
        /// </summary>
        [Column("TAXPAYER_DOB")]
        public DateTime TaxpayerDob { get; set; }
        [Column("TAXPAYER_SEX")]
        public string TaxpayerSex { get; set; }
        [Column("TAXPAYER_HOMEPHONE")]
        public string TaxpayerHomephone { get; set; }
        [Column("TAXPAYER_WORKPHONE")]
        public string TaxpayerWorkphone { get; set; }
        /// <summary>
        /// Yes/no answers such as TaxpayerUscitizen are strings, and this class accepts any text.
        /// The allowed values are therefore set by whatever fills and reads the form.
        /// </summary>
        [Column("TAXPAYER_USCITIZEN")]
        public string TaxpayerUscitizen { get; set; }
        [Column("TAXPAYER_JOBTITLE")]
        public string TaxpayerJobtitle { get; set; }
        [Column("TAXPAYER_TOTALLY_AND_PERMANENTLY_DISABLED")]
        public string TaxpayerTotallyAndPermanentlyDisabled { get; set; }
        [Column("TAXPAYER_FULL_TIME_STUDENT")]
        public string TaxpayerFullTimeStudent { get; set; }
        [Column("TAXPAYER_LEGALLY_BLIND")]
        public string TaxpayerLegallyBlind { get; set; }
        /// <summary>
        /// The spouse block repeats the taxpayer fields, with two differences. The spouse has a
        /// single daytime phone where the taxpayer has home and work phones, and the spouse job
        /// title column is SPOUSE_JOB_TITLE where the taxpayer's is TAXPAYER_JOBTITLE.
        /// </summary>
        [Column("SPOUSE_FIRSTNAME")]
        public string SpouseFirstname { get; set; }
        [Column("SPOUSE_MIDDLENAME")]
        public string SpouseMiddlename { get; set; }
        [Column("SPOUSE_LASTNAME")]
        public string SpouseLastname { get; set; }
        [Column("SPOUSE_SSN")]
        public string SpouseSsn { get; set; }
        /// <summary>
        /// An unset SpouseDob also reads DateTime.MinValue, so a form with no spouse still carries
        /// a date here. Whether a spouse is present has to be judged from other fields.
        /// </summary>
        [Column("SPOUSE_DOB")]
        public DateTime SpouseDob { get; set; }
        [Column("SPOUSE_SEX")]
        public string SpouseSex { get; set; }
        [Column("SPOUSE_DAYTIMETELEPHONE")]
        public string SpouseDaytimetelephone { get; set; }
        [Column("SPOUSE_USCITIZEN")]
        public string SpouseUscitizen { get; set; }
        [Column("SPOUSE_JOB_TITLE")]
        public string SpouseJobTitle { get; set; }
        [Column("SPOUSE_TOTALLY_AND_PERMANENTLY_DISABLED")]
        public string SpouseTotallyAndPermanentlyDisabled { get; set; }
        [Column("SPOUSE_FULL_TIME_STUDENT")]
        public string SpouseFullTimeStudent { get; set; }
        [Column("SPOUSE_LEGALLY_BLIND")]
        public string SpouseLegallyBlind { get; set; }
        /// <summary>
        /// The mailing address keeps the apartment number separate from the street line.
        /// </summary>
        [Column("MAILING_ADDRESS")]
        public string MailingAddress { get; set; }
        [Column("MAILING_APT_NUM")]
        public string MailingAptNum { get; set; }
        [Column("MAILING_CITY")]
        public string MailingCity { get; set; }
        [Column("MAILING_STATE")]
        public string MailingState { get; set; }
        [Column("MAILING_ZIPCODE")]
        public string MailingZipcode { get; set; }
        [Column("CAN_ANYONE_CLAIM_TAXPAYER_OR_SPOUSE")]
        public string CanAnyoneClaimTaxpayerOrSpouse { get; set; }
        [Column("TAX_RELATED_IDENTITY_THEFT_VICTIM")]
        public string TaxRelatedIdentityTheftVictim { get; set; }
        [Column("ISSUED_PROTECTION_PIN")]
        public string IssuedProtectionPin { get; set; }
        /// <summary>
        /// Filing status is a string. The questions after it on marriage, separation and a spouse's
        /// death are separate columns: the two decree dates are DateTime and the death year is a
        /// string.
        /// </summary>
        [Column("TAXPAYER_FILING_STATUS")]
        public string TaxpayerFilingStatus { get; set; }
        [Column("GOT_MARRIED_IN_DECEMBER_OF_PREVIOUS_TAXYEAR")]
        public string GotMarriedInDecemberOfPreviousTaxyear { get; set; }
        [Column("LIVED_WITH_SPOUSE_LAST_SIX_MONTHS")]
        public string LivedWithSpouseLastSixMonths { get; set; }
        [Column("DATE_OF_FINAL_DECREE")]
        public DateTime DateOfFinalDecree { get; set; }
        [Column("DATE_OF_SEPARATE_MAINTENANCE_DECREE")]
        public DateTime DateOfSeparateMaintenanceDecree { get; set; }
        [Column("YEAR_OF_SPOUSE_DEATHS")]
        public string YearOfSpouseDeaths { get; set; }
        /// <summary>
        /// Dependents take four fixed slots, DEPENDENT_1 to DEPENDENT_4, and each slot has the same
        /// eleven fields in the same order. A fifth dependent has no column, and an empty slot can
        /// be told apart only by its field values.
        /// </summary>
        [Column("DEPENDENT_1_FIRSTNAME")]
        public string Dependent1Firstname { get; set; }
        [Column("DEPENDENT_1_MIDDLENAME")]
        public string Dependent1Middlename { get; set; }
        [Column("DEPENDENT_1_LASTNAME")]
        public string Dependent1Lastname { get; set; }
        [Column("DEPENDENT_1_SSN")]
        public string Dependent1Ssn { get; set; }
        [Column("DEPENDENT_1_DOB")]
        public DateTime Dependent1Dob { get; set; }
        [Column("DEPENDENT_1_RELATIONSHIP_TO_YOU")]
        public string Dependent1RelationshipToYou { get; set; }
        /// <summary>
        /// Months lived in the home is an int with no bound here. An unset slot reads 0, the same
        /// as an answer of zero months, and nothing stops a value above 12.
        /// </summary>
        [Column("DEPENDENT_1_NUMBER_OF_MONTHS_LIVED_IN_YOUR_HOME")]
        public int Dependent1NumberOfMonthsLivedInYourHome { get; set; }
        [Column("DEPENDENT_1_US_CITIZEN")]
        public string Dependent1UsCitizen { get; set; }
        [Column("DEPENDENT_1_SINGLE_OR_MARRIED")]
        public string Dependent1SingleOrMarried { get; set; }
        [Column("DEPENDENT_1_FULL_TIME_STUDENT_LAST_YEAR")]
        public string Dependent1FullTimeStudentLastYear { get; set; }
        [Column("DEPENDENT_1_TOTALLY_AND_PERMANENTLY_DISABLED")]
        public string Dependent1TotallyAndPermanentlyDisabled { get; set; }
        /// <summary>
        /// The second dependent slot has the same eleven fields as the first.
        /// </summary>
        [Column("DEPENDENT_2_FIRSTNAME")]
        public string Dependent2Firstname { get; set; }
        [Column("DEPENDENT_2_MIDDLENAME")]
        public string Dependent2Middlename { get; set; }
        [Column("DEPENDENT_2_LASTNAME")]
        public string Dependent2Lastname { get; set; }
        [Column("DEPENDENT_2_SSN")]
        public string Dependent2Ssn { get; set; }
        [Column("DEPENDENT_2_DOB")]
        public DateTime Dependent2Dob { get; set; }
        [Column("DEPENDENT_2_RELATIONSHIP_TO_YOU")]
        public string Dependent2RelationshipToYou { get; set; }
        [Column("DEPENDENT_2_NUMBER_OF_MONTHS_LIVED_IN_YOUR_HOME")]
        public int Dependent2NumberOfMonthsLivedInYourHome { get; set; }
        [Column("DEPENDENT_2_US_CITIZEN")]
        public string Dependent2UsCitizen { get; set; }
        [Column("DEPENDENT_2_SINGLE_OR_MARRIED")]
        public string Dependent2SingleOrMarried { get; set; }
        [Column("DEPENDENT_2_FULL_TIME_STUDENT_LAST_YEAR")]
        public string Dependent2FullTimeStudentLastYear { get; set; }
        [Column("DEPENDENT_2_TOTALLY_AND_PERMANENTLY_DISABLED")]
        public string Dependent2TotallyAndPermanentlyDisabled { get; set; }
        /// <summary>
        /// The third dependent slot has the same eleven fields as the first.
        /// </summary>
        [Column("DEPENDENT_3_FIRSTNAME")]
        public string Dependent3Firstname { get; set; }
        [Column("DEPENDENT_3_MIDDLENAME")]
        public string Dependent3Middlename { get; set; }
        [Column("DEPENDENT_3_LASTNAME")]
        public string Dependent3Lastname { get; set; }
        [Column("DEPENDENT_3_SSN")]
        public string Dependent3Ssn { get; set; }
        [Column("DEPENDENT_3_DOB")]
        public DateTime Dependent3Dob { get; set; }
        [Column("DEPENDENT_3_RELATIONSHIP_TO_YOU")]
        public string Dependent3RelationshipToYou { get; set; }
        [Column("DEPENDENT_3_NUMBER_OF_MONTHS_LIVED_IN_YOUR_HOME")]
        public int Dependent3NumberOfMonthsLivedInYourHome { get; set; }
        [Column("DEPENDENT_3_US_CITIZEN")]
        public string Dependent3UsCitizen { get; set; }
        [Column("DEPENDENT_3_SINGLE_OR_MARRIED")]
        public string Dependent3SingleOrMarried { get; set; }
        [Column("DEPENDENT_3_FULL_TIME_STUDENT_LAST_YEAR")]
        public string Dependent3FullTimeStudentLastYear { get; set; }
        [Column("DEPENDENT_3_TOTALLY_AND_PERMANENTLY_DISABLED")]
        public string Dependent3TotallyAndPermanentlyDisabled { get; set; }
        /// <summary>
        /// The fourth and last dependent slot has the same eleven fields as the first.
        /// </summary>
        [Column("DEPENDENT_4_FIRSTNAME")]
        public string Dependent4Firstname { get; set; }
        [Column("DEPENDENT_4_MIDDLENAME")]
        public string Dependent4Middlename { get; set; }
        [Column("DEPENDENT_4_LASTNAME")]
        public string Dependent4Lastname { get; set; }
        [Column("DEPENDENT_4_SSN")]
        public string Dependent4Ssn { get; set; }
        [Column("DEPENDENT_4_DOB")]
        public DateTime Dependent4Dob { get; set; }
        [Column("DEPENDENT_4_RELATIONSHIP_TO_YOU")]
        public string Dependent4RelationshipToYou { get; set; }
        [Column("DEPENDENT_4_NUMBER_OF_MONTHS_LIVED_IN_YOUR_HOME")]
        public int Dependent4NumberOfMonthsLivedInYourHome { get; set; }
        [Column("DEPENDENT_4_US_CITIZEN")]
        public string Dependent4UsCitizen { get; set; }
        [Column("DEPENDENT_4_SINGLE_OR_MARRIED")]
        public string Dependent4SingleOrMarried { get; set; }
        [Column("DEPENDENT_4_FULL_TIME_STUDENT_LAST_YEAR")]
        public string Dependent4FullTimeStudentLastYear { get; set; }
        [Column("DEPENDENT_4_TOTALLY_AND_PERMANENTLY_DISABLED")]
        public string Dependent4TotallyAndPermanentlyDisabled { get; set; }
        /// <summary>
        /// Income questions follow one pattern: a string answer column, then string sub-columns
        /// named after the form that applies. In this section, only wages also has a float amount.
        /// </summary>
        [Column("WAGES_OR_SALARY_FROM_JOBS")]
        public string WagesOrSalaryFromJobs { get; set; }
        /// <summary>
        /// The wage amount is a float, so 52345.67 is held as 52345.671875, and a reader that needs
        /// cents has to round.
        /// </summary>
        [Column("WAGES_OR_SALARY_FROM_JOBS_AMOUNT")]
        public float WagesOrSalaryFromJobsAmount { get; set; }
        [Column("TIP_INCOME")]
        public string TipIncome { get; set; }
        /// <summary>
        /// Scholarships is the only income answer here with no [Column] attribute; its two
        /// sub-columns both carry one.
        /// </summary>
        public string Scholarships { get; set; }
        [Column("SCHOLARSHIPS_FORM_W_2")]
        public string ScholarshipsFormW2 { get; set; }
        [Column("SCHOLARSHIPS_FORM_1098_T")]
        public string ScholarshipsForm1098T { get; set; }
        [Column("INTEREST_DIVIDENDS")]
        public string InterestDividends { get; set; }
        [Column("INTEREST_DIVIDENDS_FORM_1099_INT")]
        public string InterestDividendsForm1099Int { get; set; }
        [Column("INTEREST_DIVIDENDS_FORM_1099_DIV")]
        public string InterestDividendsForm1099Div { get; set; }
        [Column("REFUND_OF_STATE_LOCAL_INCOME_FORM_1099_G")]
        public string RefundOfStateLocalIncomeForm1099G { get; set; }
        /// <summary>
        /// This property is named in upper-case, underscore form and carries no [Column] attribute.
        /// It is a separate property from ALIMONY_OR_SEPRATE_MAINTENANCE_PAYMENTS further down.
        /// </summary>
        public string ALIMONY_INCOME_OR_SEPARATE_MAINTENANCE_PAYMENTS { get; set; }
        [Column("SELF_EMPLOYMENT_INCOME_FORM")]
        public string SelfEmploymentIncomeForm { get; set; }
        [Column("SELF_EMPLOYMENT_INCOME_FORM_1099_MISC")]
        public string SelfEmploymentIncomeForm1099Misc { get; set; }
        [Column("SELF_EMPLOYMENT_INCOME_FORM_1099_NEC")]
        public string SelfEmploymentIncomeForm1099Nec { get; set; }
        /// <summary>
        /// Virtual currency payments have one combined cash-and-check column, plus a separate
        /// column for cash and one for check.
        /// </summary>
        [Column("CASH_CHECK_VIRTUAL_CURRENCY_PAYMENTS")]
        public string CashCheckVirtualCurrencyPayments { get; set; }
        [Column("CASH_VIRTUAL_CURRENCY_PAYMENTS")]
        public string CashVirtualCurrencyPayments { get; set; }
        [Column("CHECK_VIRTUAL_CURRENCY_PAYMENTS")]
        public string CheckVirtualCurrencyPayments { get; set; }
        [Column("INCOME_OR_LOSS_FROM_STOCKS")]
        public string IncomeOrLossFromStocks { get; set; }
        [Column("INCOME_OR_LOSS_FROM_STOCKS_FORM_1099_S")]
        public string IncomeOrLossFromStocksForm1099S { get; set; }
        [Column("INCOME_OR_LOSS_FROM_STOCKS_FORM_1099_B")]
        public string IncomeOrLossFromStocksForm1099B { get; set; }
        [Column("DISABILITY_INCOME")]
        public string DisabilityIncome { get; set; }
        [Column("DISABILITY_INCOME_FORM_1099_R")]
        public string DisabilityIncomeForm1099R { get; set; }
        [Column("DISABILITY_INCOME_FORM_W2")]
        public string DisabilityIncomeFormW2 { get; set; }
        /// <summary>
        /// The retirement, unemployment and rental questions are single string answers with no form
        /// sub-columns.
        /// </summary>
        [Column("RETRIMENT_INCOME_OR_PAYMENTS")]
        public string RetrimentIncomeOrPayments { get; set; }
        [Column("UNEMPLOYMENT_COMPENSATION")]
        public string UnemploymentCompensation { get; set; }
        [Column("SOCIAL_SECURITY_OR_RAILROAD_RETIREMENT")]
        public string SocialSecurityOrRailroadRetirement { get; set; }
        [Column("SOCIAL_SECURITY_OR_RAILROAD_RETIREMENT_FORM_SSA_1099")]
        public string SocialSecurityOrRailroadRetirementFormSsa1099 { get; set; }
        [Column("SOCIAL_SECURITY_OR_RAILROAD_RETIREMENT_FORM_RRB_1099")]
        public string SocialSecurityOrRailroadRetirementFormRrb1099 { get; set; }
        [Column("INCOME_OR_LOSS_FOR_RENTAL_PROPERTY")]
        public string IncomeOrLossForRentalProperty { get; set; }
        /// <summary>
        /// Other income has a free-text _SPECIFY column next to the answer column.
        /// </summary>
        [Column("OTHER_INCOME_GAMBLING_LOTTERY_ETC")]
        public string OtherIncomeGamblingLotteryEtc { get; set; }
        [Column("OTHER_INCOME_GAMBLING_LOTTERY_ETC_SPECIFY")]
        public string OtherIncomeGamblingLotteryEtcSpecify { get; set; }
        /// <summary>
        /// Like the earlier upper-case property, this one has no [Column] attribute. The property
        /// after it is a string whose column name ends in _SSN.
        /// </summary>
        public string ALIMONY_OR_SEPRATE_MAINTENANCE_PAYMENTS { get; set; }
        [Column("HAVE_ALIMONY_OR_SEPRATE_MAINTENANCE_PAYMENTS_SSN")]
        public string HaveAlimonyOrSeprateMaintenancePaymentsSsn { get; set; }
        /// <summary>
        /// Deduction questions use the same answer-plus-sub-column pattern. Retirement
        /// contributions split into IRA, 401K, Roth IRA and other, and
        /// ARE_ANY_OF_THE_FOLLOWING_TRUE splits into four named items.
        /// </summary>
        [Column("CONTRIBUTION_TO_A_RETIREMENT_ACCOUNT")]
        public string ContributionToARetirementAccount { get; set; }
        [Column("CONTRIBUTION_TO_A_RETIREMENT_ACCOUNT_IRA")]
        public string ContributionToARetirementAccountIra { get; set; }
        [Column("CONTRIBUTION_TO_A_RETIREMENT_ACCOUNT_401K")]
        public string ContributionToARetirementAccount401K { get; set; }
        [Column("CONTRIBUTION_TO_A_RETIREMENT_ACCOUNT_ROTH_IRA")]
        public string ContributionToARetirementAccountRothIra { get; set; }
        [Column("CONTRIBUTION_TO_A_RETIREMENT_ACCOUNT_OTHER")]
        public string ContributionToARetirementAccountOther { get; set; }
        [Column("COLLEGE_OR_POST_SECONDARY_EDUCATION")]
        public string CollegeOrPostSecondaryEducation { get; set; }
        [Column("ARE_ANY_OF_THE_FOLLOWING_TRUE")]
        public string AreAnyOfTheFollowingTrue { get; set; }
        [Column("ARE_ANY_OF_THE_FOLLOWING_TRUE_MEDICAL_DENTAL")]
        public string AreAnyOfTheFollowingTrueMedicalDental { get; set; }
        [Column("ARE_ANY_OF_THE_FOLLOWING_TRUE_MORTGAGE_INTEREST")]
        public string AreAnyOfTheFollowingTrueMortgageInterest { get; set; }
        [Column("ARE_ANY_OF_THE_FOLLOWING_TRUE_TAXES")]
        public string AreAnyOfTheFollowingTrueTaxes { get; set; }
        [Column("ARE_ANY_OF_THE_FOLLOWING_TRUE_CHARITABLE_CONTRIBUTIONS")]
        public string AreAnyOfTheFollowingTrueCharitableContributions { get; set; }
        [Column("CHILD_OR_DEPENDENT_CARE_EXPENSES")]
        public string ChildOrDependentCareExpenses { get; set; }
        [Column("SUPPLIES_USED_AS_AN_ELIGIBLE_EDUCATOR")]
        public string SuppliesUsedAsAnEligibleEducator { get; set; }
        [Column("EXPENSES_RELATED_TO_SELF_EMPLOYMENT_INCOME")]
        public string ExpensesRelatedToSelfEmploymentIncome { get; set; }
        [Column("STUDENT_LOAN_INTEREST")]
        public string StudentLoanInterest { get; set; }
        /// <summary>
        /// The health savings account answer has three form sub-columns, and the debt cancellation
        /// answer after it has two.
        /// </summary>
        [Column("HEALTH_SAVINGS_ACCOUNT")]
        public string HealthSavingsAccount { get; set; }
        [Column("HEALTH_SAVINGS_ACCOUNT_FORM_5498_SA")]
        public string HealthSavingsAccountForm5498Sa { get; set; }
        [Column("HEALTH_SAVINGS_ACCOUNT_FORM_1099_SA")]
        public string HealthSavingsAccountForm1099Sa { get; set; }
        [Column("HEALTH_SAVINGS_ACCOUNT_FORM_W2")]
        public string HealthSavingsAccountFormW2 { get; set; }
        [Column("CREDIT_CARD_OR_MORTGAGE_DEBT_CANCELLED")]
        public string CreditCardOrMortgageDebtCancelled { get; set; }
        [Column("CREDIT_CARD_OR_MORTGAGE_DEBT_CANCELLED_FORM_1099_C")]
        public string CreditCardOrMortgageDebtCancelledForm1099C { get; set; }
        [Column("CREDIT_CARD_OR_MORTGAGE_DEBT_CANCELLED_FORM_1099_A")]
        public string CreditCardOrMortgageDebtCancelledForm1099A { get; set; }
        [Column("ADOPT_A_CHILD")]
        public string AdoptAChild { get; set; }
        /// <summary>
        /// Among the credit questions, earned income credit and estimated tax payments each add a
        /// float amount; the other credit questions are single string answers.
        /// </summary>
        [Column("HAVE_EARNED_INCOME_CREDIT")]
        public string HaveEarnedIncomeCredit { get; set; }
        [Column("HAVE_EARNED_INCOME_CREDIT_AMOUNT")]
        public float HaveEarnedIncomeCreditAmount { get; set; }
        [Column("PURCHASE_AND_INSTALL_ENERGY_EFFICIENT")]
        public string PurchaseAndInstallEnergyEfficient { get; set; }
        [Column("RECEIVE_THE_FIRST_TIME_HOMEBUYERS")]
        public string ReceiveTheFirstTimeHomebuyers { get; set; }
        [Column("MAKE_ESTIMATED_TAX_PAYMENTS")]
        public string MakeEstimatedTaxPayments { get; set; }
        [Column("MAKE_ESTIMATED_TAX_PAYMENTS_AMOUNT")]
        public float MakeEstimatedTaxPaymentsAmount { get; set; }
        [Column("FILE_A_FEDERAL_RETURN_LAST_YEAR_WITH_CAPITAL_LOSS_CARRYOVER")]
        public string FileAFederalReturnLastYearWithCapitalLossCarryover { get; set; }
        [Column("HAVE_HEALTH_COVERAGE_THROUGH_THE_MARKETPLACE")]
        public string HaveHealthCoverageThroughTheMarketplace { get; set; }
        [Column("RECEIVE_AN_ECONOMIC_IMPACT_PAYMENT")]
        public string ReceiveAnEconomicImpactPayment { get; set; }
        /// <summary>
        /// The email and the two election campaign fund choices are strings, with one fund choice
        /// each for the taxpayer and the spouse.
        /// </summary>
        [Column("TAXPAYER_EMAIL_ADDRESS")]
        public string TaxpayerEmailAddress { get; set; }
        [Column("TAXPAYER_PRESIDENTIAL_ELECTION_CAMPAIGN_FUND")]
        public string TaxpayerPresidentialElectionCampaignFund { get; set; }
        [Column("SPOUSE_PRESIDENTIAL_ELECTION_CAMPAIGN_FUND")]
        public string SpousePresidentialElectionCampaignFund { get; set; }
        /// <summary>
        /// The refund and balance-due choices are separate string columns, so several can be set at
        /// once; nothing here makes them exclusive.
        /// </summary>
        [Column("IF_YOU_ARE_DUE_REFUND_DIRECT_DEPOSIT")]
        public string IfYouAreDueRefundDirectDeposit { get; set; }
        [Column("IF_YOU_ARE_DUE_REFUND_PURCHASE_SAVINGS_BOND")]
        public string IfYouAreDueRefundPurchaseSavingsBond { get; set; }
        [Column("IF_YOU_ARE_DUE_REFUND_SPLIT_BETWEEN_TWO_ACCOUNTS")]
        public string IfYouAreDueRefundSplitBetweenTwoAccounts { get; set; }
        [Column("IF_YOU_HAVE_A_BALANCE_DUE_PAY_FROM_BANK_ACCOUNT")]
        public string IfYouHaveABalanceDuePayFromBankAccount { get; set; }
        /// <summary>
        /// The disaster-area answer and its where-text are separate columns, and so are the IRS
        /// letter and car insurance questions that follow.
        /// </summary>
        [Column("DID_YOU_LIVE_FEDERAL_DECLARED_DISASTER_AREA")]
        public string DidYouLiveFederalDeclaredDisasterArea { get; set; }
        [Column("FEDERAL_DECLARED_DISASTER_AREA_WHERE")]
        public string FederalDeclaredDisasterAreaWhere { get; set; }
        [Column("LETTER_FROM_IRS")]
        public string LetterFromIrs { get; set; }
        [Column("CAR_INSURANCE")]
        public string CarInsurance { get; set; }
        /// <summary>
        /// The signature block has a printed name, a PIN string and a DateTime for each of the
        /// taxpayer and the spouse. Because the PINs are strings, any leading zeros are kept.
        /// </summary>
        [Column("TAXPAYER_PRINTED_NAME")]
        public string TaxpayerPrintedName { get; set; }
        [Column("TAXPAYER_PIN")]
        public string TaxpayerPin { get; set; }
        [Column("TAXPAYER_DATE")]
        public DateTime TaxpayerDate { get; set; }
        [Column("SPOUSE_PRINTED_NAME")]
        public string SpousePrintedName { get; set; }
        [Column("SPOUSE_PIN")]
        public string SpousePin { get; set; }
        [Column("SPOUSE_DATE")]
        public DateTime SpouseDate { get; set; }
        /// <summary>
        /// RequestData holds the form's request as one string next to the individual columns, and
        /// nothing here keeps the two in step.
        /// </summary>
        [Column("REQUEST_DATA")]
        public string RequestData { get; set; }
        /// <summary>
        /// The add and update stamps follow the same pattern as the other records here: AddInt maps
        /// by its own name, and the rest map through ADDDTE, UPDINT and UPDDTE.
        /// </summary>
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
        public string Comments { get; set; }
    }
}
