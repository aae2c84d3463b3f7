/*
 * Reads and writes rows of the CLIENT_INTAKE_FORM table, turning each row into a ClientIntakeForm
 * model and each model back into SQL text. Reads go through the inherited GetData, which returns a
 * DataTable whose rows ToModel copies into new models column by column. Writes build INSERT,
 * UPDATE or DELETE statements with every value embedded as a quoted literal and hand them to the
 * inherited ExecuteNonQuery. A record is identified by the pair CLIENT_INTAKE_FORMID and OFFICEID,
 * which Get, Delete and both UpdateField overloads match together. Search, the list overload of
 * Add, and Update do no SQL of their own but call GetPage, the single Add and UpdateField.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Globalization;

using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Declares no instance fields, so an instance keeps no state between calls and the public
    /// methods can be called in any order. Each method builds one statement, or delegates to a
    /// sibling that does, and passes it to an inherited helper: GetData for reads, GetCount for the
    /// size, and ExecuteNonQuery for writes.
    /// </summary>
    public class ClientIntakeFormDB : BaseSQLTable
    {
        /// <summary>
        /// Only GetSize and UpdateField read this constant; GetPage, Get, Add and Delete spell the
        /// table name out in their own SQL strings. Renaming the table therefore means editing
        /// those literals as well as this value.
        /// </summary>
        public const string TABLE_NAME = @"CLIENT_INTAKE_FORM";

        /// <summary>
        /// Converts the SQL request/record into a Client Intake Form model object.
        /// </summary>
        /// <param name="row">Row from the client intake form table view.</param>
        /// <returns>Model of the sql record/request.</returns>
        private ClientIntakeForm ToModel(DataRow row)
        {
            // The model is created outside the try block so that a conversion failure still leaves
            // an object to return. The caller then gets an instance rather than an exception.
            ClientIntakeForm model = new ClientIntakeForm();
            // Every column read sits inside one try block. A missing column name makes the DataRow
            // indexer throw ArgumentException, and a value that cannot be converted throws from
            // Convert. Either way, copying stops at that column. Properties assigned before it
            // keep their values, and the rest keep whatever the ClientIntakeForm constructor gave
            // them.
            try
            {
			
				// Integer, float and date columns pass through the inherited DbValue before
				// conversion. Text columns go straight to Convert.ToString. How an empty numeric
				// or date column ends up in the model therefore depends on what DbValue returns
				// for it.
				model.ClientIntakeFormID = Convert.ToInt32(DbValue(row[@"CLIENT_INTAKE_FORMID"]));
				model.OfficeID = Convert.ToInt32(DbValue(row[@"OFFICEID"]));
				// Convert.ToString returns an empty string for DBNull.Value. Every string property
				// filled by this method therefore holds text, never null, even when the column is
				// empty in the database.
				model.TaxpayerFirstname = Convert.ToString(row[@"TAXPAYER_FIRSTNAME"]);
				model.TaxpayerMiddlename = Convert.ToString(row[@"TAXPAYER_MIDDLENAME"]);
				model.TaxpayerLastname = Convert.ToString(row[@"TAXPAYER_LASTNAME"]);
				model.TaxpayerSsn = Convert.ToString(row[@"TAXPAYER_SSN"]);
				// If DbValue yields null, Convert.ToDateTime returns DateTime.MinValue. That value
				// then travels on to Add or to callers like any other date. Each date column
				// below, from spouse and dependent birth dates through the signature and audit
				// dates, is read the same way.
				model.TaxpayerDob = Convert.ToDateTime(DbValue(row[@"TAXPAYER_DOB"]));
				model.TaxpayerSex = Convert.ToString(row[@"TAXPAYER_SEX"]);
				model.TaxpayerHomephone = Convert.ToString(row[@"TAXPAYER_HOMEPHONE"]);
				model.TaxpayerWorkphone = Convert.ToString(row[@"TAXPAYER_WORKPHONE"]);
				// Yes/no style answers such as this one are kept as whatever text the column
				// holds; no mapping to bool happens here. Callers comparing them must match the
				// stored spelling exactly.
				model.TaxpayerUscitizen = Convert.ToString(row[@"TAXPAYER_USCITIZEN"]);
				model.TaxpayerJobtitle = Convert.ToString(row[@"TAXPAYER_JOBTITLE"]);
				model.TaxpayerTotallyAndPermanentlyDisabled = Convert.ToString(row[@"TAXPAYER_TOTALLY_AND_PERMANENTLY_DISABLED"]);
				model.TaxpayerFullTimeStudent = Convert.ToString(row[@"TAXPAYER_FULL_TIME_STUDENT"]);
				model.TaxpayerLegallyBlind = Convert.ToString(row[@"TAXPAYER_LEGALLY_BLIND"]);
				model.SpouseFirstname = Convert.ToString(row[@"SPOUSE_FIRSTNAME"]);
				model.SpouseMiddlename = Convert.ToString(row[@"SPOUSE_MIDDLENAME"]);
				model.SpouseLastname = Convert.ToString(row[@"SPOUSE_LASTNAME"]);
				model.SpouseSsn = Convert.ToString(row[@"SPOUSE_SSN"]);
				model.SpouseDob = Convert.ToDateTime(DbValue(row[@"SPOUSE_DOB"]));
				model.SpouseSex = Convert.ToString(row[@"SPOUSE_SEX"]);
				model.SpouseDaytimetelephone = Convert.ToString(row[@"SPOUSE_DAYTIMETELEPHONE"]);
				model.SpouseUscitizen = Convert.ToString(row[@"SPOUSE_USCITIZEN"]);
				model.SpouseJobTitle = Convert.ToString(row[@"SPOUSE_JOB_TITLE"]);
				model.SpouseTotallyAndPermanentlyDisabled = Convert.ToString(row[@"SPOUSE_TOTALLY_AND_PERMANENTLY_DISABLED"]);
				model.SpouseFullTimeStudent = Convert.ToString(row[@"SPOUSE_FULL_TIME_STUDENT"]);
				model.SpouseLegallyBlind = Convert.ToString(row[@"SPOUSE_LEGALLY_BLIND"]);
				model.MailingAddress = Convert.ToString(row[@"MAILING_ADDRESS"]);
				model.MailingAptNum = Convert.ToString(row[@"MAILING_APT_NUM"]);
				model.MailingCity = Convert.ToString(row[@"MAILING_CITY"]);
				model.MailingState = Convert.ToString(row[@"MAILING_STATE"]);
				model.MailingZipcode = Convert.ToString(row[@"MAILING_ZIPCODE"]);
				model.CanAnyoneClaimTaxpayerOrSpouse = Convert.ToString(row[@"CAN_ANYONE_CLAIM_TAXPAYER_OR_SPOUSE"]);
				model.TaxRelatedIdentityTheftVictim = Convert.ToString(row[@"TAX_RELATED_IDENTITY_THEFT_VICTIM"]);
				model.IssuedProtectionPin = Convert.ToString(row[@"ISSUED_PROTECTION_PIN"]);
				model.TaxpayerFilingStatus = Convert.ToString(row[@"TAXPAYER_FILING_STATUS"]);
				model.GotMarriedInDecemberOfPreviousTaxyear = Convert.ToString(row[@"GOT_MARRIED_IN_DECEMBER_OF_PREVIOUS_TAXYEAR"]);
				model.LivedWithSpouseLastSixMonths = Convert.ToString(row[@"LIVED_WITH_SPOUSE_LAST_SIX_MONTHS"]);
				model.DateOfFinalDecree = Convert.ToDateTime(DbValue(row[@"DATE_OF_FINAL_DECREE"]));
				model.DateOfSeparateMaintenanceDecree = Convert.ToDateTime(DbValue(row[@"DATE_OF_SEPARATE_MAINTENANCE_DECREE"]));
				model.YearOfSpouseDeaths = Convert.ToString(row[@"YEAR_OF_SPOUSE_DEATHS"]);
				model.Dependent1Firstname = Convert.ToString(row[@"DEPENDENT_1_FIRSTNAME"]);
				model.Dependent1Middlename = Convert.ToString(row[@"DEPENDENT_1_MIDDLENAME"]);
				model.Dependent1Lastname = Convert.ToString(row[@"DEPENDENT_1_LASTNAME"]);
				model.Dependent1Ssn = Convert.ToString(row[@"DEPENDENT_1_SSN"]);
				model.Dependent1Dob = Convert.ToDateTime(DbValue(row[@"DEPENDENT_1_DOB"]));
				model.Dependent1RelationshipToYou = Convert.ToString(row[@"DEPENDENT_1_RELATIONSHIP_TO_YOU"]);
				// The months-in-home count is read as an int. If DbValue yields null,
				// Convert.ToInt32 returns 0, so a missing count and a real zero look the same in
				// the model. The other three dependents follow the same pattern.
				model.Dependent1NumberOfMonthsLivedInYourHome = Convert.ToInt32(DbValue(row[@"DEPENDENT_1_NUMBER_OF_MONTHS_LIVED_IN_YOUR_HOME"]));
				model.Dependent1UsCitizen = Convert.ToString(row[@"DEPENDENT_1_US_CITIZEN"]);
				model.Dependent1SingleOrMarried = Convert.ToString(row[@"DEPENDENT_1_SINGLE_OR_MARRIED"]);
				model.Dependent1FullTimeStudentLastYear = Convert.ToString(row[@"DEPENDENT_1_FULL_TIME_STUDENT_LAST_YEAR"]);
				model.Dependent1TotallyAndPermanentlyDisabled = Convert.ToString(row[@"DEPENDENT_1_TOTALLY_AND_PERMANENTLY_DISABLED"]);
				model.Dependent2Firstname = Convert.ToString(row[@"DEPENDENT_2_FIRSTNAME"]);
				model.Dependent2Middlename = Convert.ToString(row[@"DEPENDENT_2_MIDDLENAME"]);
				model.Dependent2Lastname = Convert.ToString(row[@"DEPENDENT_2_LASTNAME"]);
				model.Dependent2Ssn = Convert.ToString(row[@"DEPENDENT_2_SSN"]);
				model.Dependent2Dob = Convert.ToDateTime(DbValue(row[@"DEPENDENT_2_DOB"]));
				model.Dependent2RelationshipToYou = Convert.ToString(row[@"DEPENDENT_2_RELATIONSHIP_TO_YOU"]);
				model.Dependent2NumberOfMonthsLivedInYourHome = Convert.ToInt32(DbValue(row[@"DEPENDENT_2_NUMBER_OF_MONTHS_LIVED_IN_YOUR_HOME"]));
				model.Dependent2UsCitizen = Convert.ToString(row[@"DEPENDENT_2_US_CITIZEN"]);
				model.Dependent2SingleOrMarried = Convert.ToString(row[@"DEPENDENT_2_SINGLE_OR_MARRIED"]);
				model.Dependent2FullTimeStudentLastYear = Convert.ToString(row[@"DEPENDENT_2_FULL_TIME_STUDENT_LAST_YEAR"]);
				model.Dependent2TotallyAndPermanentlyDisabled = Convert.ToString(row[@"DEPENDENT_2_TOTALLY_AND_PERMANENTLY_DISABLED"]);
				model.Dependent3Firstname = Convert.ToString(row[@"DEPENDENT_3_FIRSTNAME"]);
				model.Dependent3Middlename = Convert.ToString(row[@"DEPENDENT_3_MIDDLENAME"]);
				model.Dependent3Lastname = Convert.ToString(row[@"DEPENDENT_3_LASTNAME"]);
				model.Dependent3Ssn = Convert.ToString(row[@"DEPENDENT_3_SSN"]);
				model.Dependent3Dob = Convert.ToDateTime(DbValue(row[@"DEPENDENT_3_DOB"]));
				model.Dependent3RelationshipToYou = Convert.ToString(row[@"DEPENDENT_3_RELATIONSHIP_TO_YOU"]);
				model.Dependent3NumberOfMonthsLivedInYourHome = Convert.ToInt32(DbValue(row[@"DEPENDENT_3_NUMBER_OF_MONTHS_LIVED_IN_YOUR_HOME"]));
				model.Dependent3UsCitizen = Convert.ToString(row[@"DEPENDENT_3_US_CITIZEN"]);
				model.Dependent3SingleOrMarried = Convert.ToString(row[@"DEPENDENT_3_SINGLE_OR_MARRIED"]);
				model.Dependent3FullTimeStudentLastYear = Convert.ToString(row[@"DEPENDENT_3_FULL_TIME_STUDENT_LAST_YEAR"]);
				model.Dependent3TotallyAndPermanentlyDisabled = Convert.ToString(row[@"DEPENDENT_3_TOTALLY_AND_PERMANENTLY_DISABLED"]);
				model.Dependent4Firstname = Convert.ToString(row[@"DEPENDENT_4_FIRSTNAME"]);
				model.Dependent4Middlename = Convert.ToString(row[@"DEPENDENT_4_MIDDLENAME"]);
				model.Dependent4Lastname = Convert.ToString(row[@"DEPENDENT_4_LASTNAME"]);
				model.Dependent4Ssn = Convert.ToString(row[@"DEPENDENT_4_SSN"]);
				model.Dependent4Dob = Convert.ToDateTime(DbValue(row[@"DEPENDENT_4_DOB"]));
				model.Dependent4RelationshipToYou = Convert.ToString(row[@"DEPENDENT_4_RELATIONSHIP_TO_YOU"]);
				model.Dependent4NumberOfMonthsLivedInYourHome = Convert.ToInt32(DbValue(row[@"DEPENDENT_4_NUMBER_OF_MONTHS_LIVED_IN_YOUR_HOME"]));
				model.Dependent4UsCitizen = Convert.ToString(row[@"DEPENDENT_4_US_CITIZEN"]);
				model.Dependent4SingleOrMarried = Convert.ToString(row[@"DEPENDENT_4_SINGLE_OR_MARRIED"]);
				model.Dependent4FullTimeStudentLastYear = Convert.ToString(row[@"DEPENDENT_4_FULL_TIME_STUDENT_LAST_YEAR"]);
				model.Dependent4TotallyAndPermanentlyDisabled = Convert.ToString(row[@"DEPENDENT_4_TOTALLY_AND_PERMANENTLY_DISABLED"]);
				model.WagesOrSalaryFromJobs = Convert.ToString(row[@"WAGES_OR_SALARY_FROM_JOBS"]);
				// Amounts are converted to float with Convert.ToSingle, which keeps roughly seven
				// significant digits. For example, 123456789.01 becomes 123456792, while 1234.56
				// survives as the nearest float, which prints back as 1234.56. The earned-income
				// and estimated-payment amounts further down are read the same way.
				model.WagesOrSalaryFromJobsAmount = Convert.ToSingle(DbValue(row[@"WAGES_OR_SALARY_FROM_JOBS_AMOUNT"]));
				model.TipIncome = Convert.ToString(row[@"TIP_INCOME"]);
				model.Scholarships = Convert.ToString(row[@"SCHOLARSHIPS"]);
				model.ScholarshipsFormW2 = Convert.ToString(row[@"SCHOLARSHIPS_FORM_W_2"]);
				model.ScholarshipsForm1098T = Convert.ToString(row[@"SCHOLARSHIPS_FORM_1098_T"]);
				model.InterestDividends = Convert.ToString(row[@"INTEREST_DIVIDENDS"]);
				model.InterestDividendsForm1099Int = Convert.ToString(row[@"INTEREST_DIVIDENDS_FORM_1099_INT"]);
				model.InterestDividendsForm1099Div = Convert.ToString(row[@"INTEREST_DIVIDENDS_FORM_1099_DIV"]);
				model.RefundOfStateLocalIncomeForm1099G = Convert.ToString(row[@"REFUND_OF_STATE_LOCAL_INCOME_FORM_1099_G"]);
				// The property name here is written in the same upper-case underscore form as its
				// column, unlike most of its neighbours. Both spellings must be kept as they are,
				// because the model and the INSERT in Add refer to this exact name.
				model.ALIMONY_INCOME_OR_SEPARATE_MAINTENANCE_PAYMENTS = Convert.ToString(row[@"ALIMONY_INCOME_OR_SEPARATE_MAINTENANCE_PAYMENTS"]);
				model.SelfEmploymentIncomeForm = Convert.ToString(row[@"SELF_EMPLOYMENT_INCOME_FORM"]);
				model.SelfEmploymentIncomeForm1099Misc = Convert.ToString(row[@"SELF_EMPLOYMENT_INCOME_FORM_1099_MISC"]);
				model.SelfEmploymentIncomeForm1099Nec = Convert.ToString(row[@"SELF_EMPLOYMENT_INCOME_FORM_1099_NEC"]);
				model.CashCheckVirtualCurrencyPayments = Convert.ToString(row[@"CASH_CHECK_VIRTUAL_CURRENCY_PAYMENTS"]);
				model.CashVirtualCurrencyPayments = Convert.ToString(row[@"CASH_VIRTUAL_CURRENCY_PAYMENTS"]);
				model.CheckVirtualCurrencyPayments = Convert.ToString(row[@"CHECK_VIRTUAL_CURRENCY_PAYMENTS"]);
				model.IncomeOrLossFromStocks = Convert.ToString(row[@"INCOME_OR_LOSS_FROM_STOCKS"]);
				model.IncomeOrLossFromStocksForm1099S = Convert.ToString(row[@"INCOME_OR_LOSS_FROM_STOCKS_FORM_1099_S"]);
				model.IncomeOrLossFromStocksForm1099B = Convert.ToString(row[@"INCOME_OR_LOSS_FROM_STOCKS_FORM_1099_B"]);
				model.DisabilityIncome = Convert.ToString(row[@"DISABILITY_INCOME"]);
				model.DisabilityIncomeForm1099R = Convert.ToString(row[@"DISABILITY_INCOME_FORM_1099_R"]);
				model.DisabilityIncomeFormW2 = Convert.ToString(row[@"DISABILITY_INCOME_FORM_W2"]);
				model.RetrimentIncomeOrPayments = Convert.ToString(row[@"RETRIMENT_INCOME_OR_PAYMENTS"]);
				model.UnemploymentCompensation = Convert.ToString(row[@"UNEMPLOYMENT_COMPENSATION"]);
				model.SocialSecurityOrRailroadRetirement = Convert.ToString(row[@"SOCIAL_SECURITY_OR_RAILROAD_RETIREMENT"]);
				model.SocialSecurityOrRailroadRetirementFormSsa1099 = Convert.ToString(row[@"SOCIAL_SECURITY_OR_RAILROAD_RETIREMENT_FORM_SSA_1099"]);
				model.SocialSecurityOrRailroadRetirementFormRrb1099 = Convert.ToString(row[@"SOCIAL_SECURITY_OR_RAILROAD_RETIREMENT_FORM_RRB_1099"]);
				model.IncomeOrLossForRentalProperty = Convert.ToString(row[@"INCOME_OR_LOSS_FOR_RENTAL_PROPERTY"]);
				model.OtherIncomeGamblingLotteryEtc = Convert.ToString(row[@"OTHER_INCOME_GAMBLING_LOTTERY_ETC"]);
				model.OtherIncomeGamblingLotteryEtcSpecify = Convert.ToString(row[@"OTHER_INCOME_GAMBLING_LOTTERY_ETC_SPECIFY"]);
				model.ALIMONY_OR_SEPRATE_MAINTENANCE_PAYMENTS = Convert.ToString(row[@"ALIMONY_OR_SEPRATE_MAINTENANCE_PAYMENTS"]);
				model.HaveAlimonyOrSeprateMaintenancePaymentsSsn = Convert.ToString(row[@"HAVE_ALIMONY_OR_SEPRATE_MAINTENANCE_PAYMENTS_SSN"]);
				model.ContributionToARetirementAccount = Convert.ToString(row[@"CONTRIBUTION_TO_A_RETIREMENT_ACCOUNT"]);
				model.ContributionToARetirementAccountIra = Convert.ToString(row[@"CONTRIBUTION_TO_A_RETIREMENT_ACCOUNT_IRA"]);
				model.ContributionToARetirementAccount401K = Convert.ToString(row[@"CONTRIBUTION_TO_A_RETIREMENT_ACCOUNT_401K"]);
				model.ContributionToARetirementAccountRothIra = Convert.ToString(row[@"CONTRIBUTION_TO_A_RETIREMENT_ACCOUNT_ROTH_IRA"]);
				model.ContributionToARetirementAccountOther = Convert.ToString(row[@"CONTRIBUTION_TO_A_RETIREMENT_ACCOUNT_OTHER"]);
				model.CollegeOrPostSecondaryEducation = Convert.ToString(row[@"COLLEGE_OR_POST_SECONDARY_EDUCATION"]);
				model.AreAnyOfTheFollowingTrue = Convert.ToString(row[@"ARE_ANY_OF_THE_FOLLOWING_TRUE"]);
				model.AreAnyOfTheFollowingTrueMedicalDental = Convert.ToString(row[@"ARE_ANY_OF_THE_FOLLOWING_TRUE_MEDICAL_DENTAL"]);
				model.AreAnyOfTheFollowingTrueMortgageInterest = Convert.ToString(row[@"ARE_ANY_OF_THE_FOLLOWING_TRUE_MORTGAGE_INTEREST"]);
				model.AreAnyOfTheFollowingTrueTaxes = Convert.ToString(row[@"ARE_ANY_OF_THE_FOLLOWING_TRUE_TAXES"]);
				model.AreAnyOfTheFollowingTrueCharitableContributions = Convert.ToString(row[@"ARE_ANY_OF_THE_FOLLOWING_TRUE_CHARITABLE_CONTRIBUTIONS"]);
				model.ChildOrDependentCareExpenses = Convert.ToString(row[@"CHILD_OR_DEPENDENT_CARE_EXPENSES"]);
				model.SuppliesUsedAsAnEligibleEducator = Convert.ToString(row[@"SUPPLIES_USED_AS_AN_ELIGIBLE_EDUCATOR"]);
				model.ExpensesRelatedToSelfEmploymentIncome = Convert.ToString(row[@"EXPENSES_RELATED_TO_SELF_EMPLOYMENT_INCOME"]);
				model.StudentLoanInterest = Convert.ToString(row[@"STUDENT_LOAN_INTEREST"]);
				model.HealthSavingsAccount = Convert.ToString(row[@"HEALTH_SAVINGS_ACCOUNT"]);
				model.HealthSavingsAccountForm5498Sa = Convert.ToString(row[@"HEALTH_SAVINGS_ACCOUNT_FORM_5498_SA"]);
				model.HealthSavingsAccountForm1099Sa = Convert.ToString(row[@"HEALTH_SAVINGS_ACCOUNT_FORM_1099_SA"]);
				model.HealthSavingsAccountFormW2 = Convert.ToString(row[@"HEALTH_SAVINGS_ACCOUNT_FORM_W2"]);
				model.CreditCardOrMortgageDebtCancelled = Convert.ToString(row[@"CREDIT_CARD_OR_MORTGAGE_DEBT_CANCELLED"]);
				model.CreditCardOrMortgageDebtCancelledForm1099C = Convert.ToString(row[@"CREDIT_CARD_OR_MORTGAGE_DEBT_CANCELLED_FORM_1099_C"]);
				model.CreditCardOrMortgageDebtCancelledForm1099A = Convert.ToString(row[@"CREDIT_CARD_OR_MORTGAGE_DEBT_CANCELLED_FORM_1099_A"]);
				model.AdoptAChild = Convert.ToString(row[@"ADOPT_A_CHILD"]);
				model.HaveEarnedIncomeCredit = Convert.ToString(row[@"HAVE_EARNED_INCOME_CREDIT"]);
				model.HaveEarnedIncomeCreditAmount = Convert.ToSingle(DbValue(row[@"HAVE_EARNED_INCOME_CREDIT_AMOUNT"]));
				model.PurchaseAndInstallEnergyEfficient = Convert.ToString(row[@"PURCHASE_AND_INSTALL_ENERGY_EFFICIENT"]);
				model.ReceiveTheFirstTimeHomebuyers = Convert.ToString(row[@"RECEIVE_THE_FIRST_TIME_HOMEBUYERS"]);
				model.MakeEstimatedTaxPayments = Convert.ToString(row[@"MAKE_ESTIMATED_TAX_PAYMENTS"]);
				model.MakeEstimatedTaxPaymentsAmount = Convert.ToSingle(DbValue(row[@"MAKE_ESTIMATED_TAX_PAYMENTS_AMOUNT"]));
				model.FileAFederalReturnLastYearWithCapitalLossCarryover = Convert.ToString(row[@"FILE_A_FEDERAL_RETURN_LAST_YEAR_WITH_CAPITAL_LOSS_CARRYOVER"]);
				model.HaveHealthCoverageThroughTheMarketplace = Convert.ToString(row[@"HAVE_HEALTH_COVERAGE_THROUGH_THE_MARKETPLACE"]);
				model.ReceiveAnEconomicImpactPayment = Convert.ToString(row[@"RECEIVE_AN_ECONOMIC_IMPACT_PAYMENT"]);
				model.TaxpayerEmailAddress = Convert.ToString(row[@"TAXPAYER_EMAIL_ADDRESS"]);
				model.TaxpayerPresidentialElectionCampaignFund = Convert.ToString(row[@"TAXPAYER_PRESIDENTIAL_ELECTION_CAMPAIGN_FUND"]);
				model.SpousePresidentialElectionCampaignFund = Convert.ToString(row[@"SPOUSE_PRESIDENTIAL_ELECTION_CAMPAIGN_FUND"]);
				model.IfYouAreDueRefundDirectDeposit = Convert.ToString(row[@"IF_YOU_ARE_DUE_REFUND_DIRECT_DEPOSIT"]);
				model.IfYouAreDueRefundPurchaseSavingsBond = Convert.ToString(row[@"IF_YOU_ARE_DUE_REFUND_PURCHASE_SAVINGS_BOND"]);
				model.IfYouAreDueRefundSplitBetweenTwoAccounts = Convert.ToString(row[@"IF_YOU_ARE_DUE_REFUND_SPLIT_BETWEEN_TWO_ACCOUNTS"]);
				model.IfYouHaveABalanceDuePayFromBankAccount = Convert.ToString(row[@"IF_YOU_HAVE_A_BALANCE_DUE_PAY_FROM_BANK_ACCOUNT"]);
				model.DidYouLiveFederalDeclaredDisasterArea = Convert.ToString(row[@"DID_YOU_LIVE_FEDERAL_DECLARED_DISASTER_AREA"]);
				model.FederalDeclaredDisasterAreaWhere = Convert.ToString(row[@"FEDERAL_DECLARED_DISASTER_AREA_WHERE"]);
				model.LetterFromIrs = Convert.ToString(row[@"LETTER_FROM_IRS"]);
				model.CarInsurance = Convert.ToString(row[@"CAR_INSURANCE"]);
				model.TaxpayerPrintedName = Convert.ToString(row[@"TAXPAYER_PRINTED_NAME"]);
				model.TaxpayerPin = Convert.ToString(row[@"TAXPAYER_PIN"]);
				model.TaxpayerDate = Convert.ToDateTime(DbValue(row[@"TAXPAYER_DATE"]));
				model.SpousePrintedName = Convert.ToString(row[@"SPOUSE_PRINTED_NAME"]);
				model.SpousePin = Convert.ToString(row[@"SPOUSE_PIN"]);
				model.SpouseDate = Convert.ToDateTime(DbValue(row[@"SPOUSE_DATE"]));
				model.RequestData = Convert.ToString(row[@"REQUEST_DATA"]);
				model.AddInt = Convert.ToString(row[@"ADDINT"]);
				// The audit columns ADDDTE and UPDDTE fill AddDate and UpdateDate, and ADDINT and
				// UPDINT fill AddInt and UpdateInt. Column and property names differ here, so a
				// search for one name will not find the other.
				model.AddDate = Convert.ToDateTime(DbValue(row[@"ADDDTE"]));
				model.UpdateInt = Convert.ToString(row[@"UPDINT"]);
				model.UpdateDate = Convert.ToDateTime(DbValue(row[@"UPDDTE"]));
				model.Notes = Convert.ToString(row[@"NOTES"]);
				model.Comments = Convert.ToString(row[@"COMMENTS"]);
			
            }
            catch (Exception ex)
            {
                // Only the message is written to the console, and the exception is not rethrown.
                // Get and GetPage therefore return the model in whatever state it reached, with no
                // sign that copying stopped early.
                Console.WriteLine(ex.Message);
            }
            // Returns the same instance created at the top, fully or partly filled.
            return model;
        }

        /// <summary>
        /// Returns all client intake form records/requests; paging is not applied.
        /// </summary>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="pageNumber">Page number to return.</param>
        /// <returns>Collection of client intake form models.</returns>
        public IEnumerable<ClientIntakeForm> GetPage(int pageSize, int pageNumber)
        {
            // Selects every column, so the result carries all the names ToModel indexes. A view or
            // table missing any of them would make ToModel stop at that column.
            string sql = @"SELECT * FROM [CLIENT_INTAKE_FORM]";
            // The whole result set is loaded into the DataTable at this point, before the first
            // model is yielded. Memory use grows with the table size, not with how many items the
            // caller consumes.
            DataTable dt = GetData(sql);
            foreach(DataRow row in dt.Rows)
            {
                // Because the method is an iterator, none of its body runs when GetPage is called.
                // The query runs on the first MoveNext, and each new enumeration of the returned
                // sequence runs it again. Models are built one row at a time as the caller
                // advances.
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// The size of the client intake form set/table size.
        /// </summary>
        /// <returns>Number of client intake form records.</returns>
        public long GetSize()
        {
            // Delegates counting to the inherited GetCount with the table constant and returns its
            // long result unchanged.
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Search for client intake form records/requests; the filter is not applied and all records are returned.
        /// </summary>
        /// <param name="filter">Filter used as search criteria.</param>
        /// <returns>Collection of client intake form models.</returns>
        public IEnumerable<ClientIntakeForm> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ClientIntakeForm filter)
        {
            // Returns the same deferred sequence GetPage builds. The SELECT therefore runs when
            // the caller starts enumerating, not when Search returns, and each enumeration queries
            // again.
            return GetPage(0, 0);
        }

        /// <summary>
        /// Gets a requested client intake form by key.
        /// </summary>
        /// <param name="clientIntakeFormID">ID of the client intake form.</param>
        /// <param name="officeID">ID of the office.</param>
        /// <returns>Requested client intake form model.</returns>
        public ClientIntakeForm Get(int clientIntakeFormID, int officeID)
        {
            // The statement is built in two steps. The same WHERE suffix appears in Delete and
            // UpdateField, so all three target exactly the same rows for a given key pair.
            string sql = @"SELECT * FROM [CLIENT_INTAKE_FORM] WHERE ";
			
			// Both keys are ints and are written as bare numerals, not quoted. For example,
			// clientIntakeFormID 42 and officeID 7 give "... WHERE [CLIENT_INTAKE_FORMID] = 42 AND
			// [OFFICEID] = 7".
			sql += $@"[CLIENT_INTAKE_FORMID] = {clientIntakeFormID} AND [OFFICEID] = {officeID}";

            DataTable dt = GetData(sql);
            // An empty result returns null rather than throwing. Callers must check for null
            // before using the model.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            // If more than one row matches the pair, only the first row in the DataTable is mapped
            // and the rest are ignored.
            DataRow dtRow = dt.Rows[0];
            return ToModel(dtRow);
        }

        /// <summary>
        /// Add a single client intake form record/request.
        /// </summary>
        /// <param name="Clientintakeform">Request data.</param>
        /// <returns>Always null.</returns>
        public ClientIntakeForm Add(ClientIntakeForm Clientintakeform)
        {
            // The column list and the VALUES list are accumulated in one StringBuilder. Their
            // order matters, because INSERT pairs columns with values by position.
            StringBuilder sql = new StringBuilder(@"INSERT INTO [CLIENT_INTAKE_FORM] (");

			// Each column name is appended as a {NAME} token with no separator between tokens; the
			// replacement after the last token turns them into a bracketed, comma-separated list.
			// When adding or removing a column, change this list and the VALUES list below at the
			// same position, or every later value will land in the wrong column.
			sql.Append(@"{CLIENT_INTAKE_FORMID}");
			sql.Append(@"{OFFICEID}");
			sql.Append(@"{TAXPAYER_FIRSTNAME}");
			sql.Append(@"{TAXPAYER_MIDDLENAME}");
			sql.Append(@"{TAXPAYER_LASTNAME}");
			sql.Append(@"{TAXPAYER_SSN}");
			sql.Append(@"{TAXPAYER_DOB}");
			sql.Append(@"{TAXPAYER_SEX}");
			sql.Append(@"{TAXPAYER_HOMEPHONE}");
			sql.Append(@"{TAXPAYER_WORKPHONE}");
			sql.Append(@"{TAXPAYER_USCITIZEN}");
			sql.Append(@"{TAXPAYER_JOBTITLE}");
			sql.Append(@"{TAXPAYER_TOTALLY_AND_PERMANENTLY_DISABLED}");
			sql.Append(@"{TAXPAYER_FULL_TIME_STUDENT}");
			sql.Append(@"{TAXPAYER_LEGALLY_BLIND}");
			sql.Append(@"{SPOUSE_FIRSTNAME}");
			sql.Append(@"{SPOUSE_MIDDLENAME}");
			sql.Append(@"{SPOUSE_LASTNAME}");
			sql.Append(@"{SPOUSE_SSN}");
			sql.Append(@"{SPOUSE_DOB}");
			sql.Append(@"{SPOUSE_SEX}");
			sql.Append(@"{SPOUSE_DAYTIMETELEPHONE}");
			sql.Append(@"{SPOUSE_USCITIZEN}");
			sql.Append(@"{SPOUSE_JOB_TITLE}");
			sql.Append(@"{SPOUSE_TOTALLY_AND_PERMANENTLY_DISABLED}");
			sql.Append(@"{SPOUSE_FULL_TIME_STUDENT}");
			sql.Append(@"{SPOUSE_LEGALLY_BLIND}");
			sql.Append(@"{MAILING_ADDRESS}");
			sql.Append(@"{MAILING_APT_NUM}");
			sql.Append(@"{MAILING_CITY}");
			sql.Append(@"{MAILING_STATE}");
			sql.Append(@"{MAILING_ZIPCODE}");
			sql.Append(@"{CAN_ANYONE_CLAIM_TAXPAYER_OR_SPOUSE}");
			sql.Append(@"{TAX_RELATED_IDENTITY_THEFT_VICTIM}");
			sql.Append(@"{ISSUED_PROTECTION_PIN}");
			sql.Append(@"{TAXPAYER_FILING_STATUS}");
			sql.Append(@"{GOT_MARRIED_IN_DECEMBER_OF_PREVIOUS_TAXYEAR}");
			sql.Append(@"{LIVED_WITH_SPOUSE_LAST_SIX_MONTHS}");
			sql.Append(@"{DATE_OF_FINAL_DECREE}");
			sql.Append(@"{DATE_OF_SEPARATE_MAINTENANCE_DECREE}");
			sql.Append(@"{YEAR_OF_SPOUSE_DEATHS}");
			sql.Append(@"{DEPENDENT_1_FIRSTNAME}");
			sql.Append(@"{DEPENDENT_1_MIDDLENAME}");
			sql.Append(@"{DEPENDENT_1_LASTNAME}");
			sql.Append(@"{DEPENDENT_1_SSN}");
			sql.Append(@"{DEPENDENT_1_DOB}");
			sql.Append(@"{DEPENDENT_1_RELATIONSHIP_TO_YOU}");
			sql.Append(@"{DEPENDENT_1_NUMBER_OF_MONTHS_LIVED_IN_YOUR_HOME}");
			sql.Append(@"{DEPENDENT_1_US_CITIZEN}");
			sql.Append(@"{DEPENDENT_1_SINGLE_OR_MARRIED}");
			sql.Append(@"{DEPENDENT_1_FULL_TIME_STUDENT_LAST_YEAR}");
			sql.Append(@"{DEPENDENT_1_TOTALLY_AND_PERMANENTLY_DISABLED}");
			sql.Append(@"{DEPENDENT_2_FIRSTNAME}");
			sql.Append(@"{DEPENDENT_2_MIDDLENAME}");
			sql.Append(@"{DEPENDENT_2_LASTNAME}");
			sql.Append(@"{DEPENDENT_2_SSN}");
			sql.Append(@"{DEPENDENT_2_DOB}");
			sql.Append(@"{DEPENDENT_2_RELATIONSHIP_TO_YOU}");
			sql.Append(@"{DEPENDENT_2_NUMBER_OF_MONTHS_LIVED_IN_YOUR_HOME}");
			sql.Append(@"{DEPENDENT_2_US_CITIZEN}");
			sql.Append(@"{DEPENDENT_2_SINGLE_OR_MARRIED}");
			sql.Append(@"{DEPENDENT_2_FULL_TIME_STUDENT_LAST_YEAR}");
			sql.Append(@"{DEPENDENT_2_TOTALLY_AND_PERMANENTLY_DISABLED}");
			sql.Append(@"{DEPENDENT_3_FIRSTNAME}");
			sql.Append(@"{DEPENDENT_3_MIDDLENAME}");
			sql.Append(@"{DEPENDENT_3_LASTNAME}");
			sql.Append(@"{DEPENDENT_3_SSN}");
			sql.Append(@"{DEPENDENT_3_DOB}");
			sql.Append(@"{DEPENDENT_3_RELATIONSHIP_TO_YOU}");
			sql.Append(@"{DEPENDENT_3_NUMBER_OF_MONTHS_LIVED_IN_YOUR_HOME}");
			sql.Append(@"{DEPENDENT_3_US_CITIZEN}");
			sql.Append(@"{DEPENDENT_3_SINGLE_OR_MARRIED}");
			sql.Append(@"{DEPENDENT_3_FULL_TIME_STUDENT_LAST_YEAR}");
			sql.Append(@"{DEPENDENT_3_TOTALLY_AND_PERMANENTLY_DISABLED}");
			sql.Append(@"{DEPENDENT_4_FIRSTNAME}");
			sql.Append(@"{DEPENDENT_4_MIDDLENAME}");
			sql.Append(@"{DEPENDENT_4_LASTNAME}");
			sql.Append(@"{DEPENDENT_4_SSN}");
			sql.Append(@"{DEPENDENT_4_DOB}");
			sql.Append(@"{DEPENDENT_4_RELATIONSHIP_TO_YOU}");
			sql.Append(@"{DEPENDENT_4_NUMBER_OF_MONTHS_LIVED_IN_YOUR_HOME}");
			sql.Append(@"{DEPENDENT_4_US_CITIZEN}");
			sql.Append(@"{DEPENDENT_4_SINGLE_OR_MARRIED}");
			sql.Append(@"{DEPENDENT_4_FULL_TIME_STUDENT_LAST_YEAR}");
			sql.Append(@"{DEPENDENT_4_TOTALLY_AND_PERMANENTLY_DISABLED}");
			sql.Append(@"{WAGES_OR_SALARY_FROM_JOBS}");
			sql.Append(@"{WAGES_OR_SALARY_FROM_JOBS_AMOUNT}");
			sql.Append(@"{TIP_INCOME}");
			sql.Append(@"{SCHOLARSHIPS}");
			sql.Append(@"{SCHOLARSHIPS_FORM_W_2}");
			sql.Append(@"{SCHOLARSHIPS_FORM_1098_T}");
			sql.Append(@"{INTEREST_DIVIDENDS}");
			sql.Append(@"{INTEREST_DIVIDENDS_FORM_1099_INT}");
			sql.Append(@"{INTEREST_DIVIDENDS_FORM_1099_DIV}");
			sql.Append(@"{REFUND_OF_STATE_LOCAL_INCOME_FORM_1099_G}");
			sql.Append(@"{ALIMONY_INCOME_OR_SEPARATE_MAINTENANCE_PAYMENTS}");
			sql.Append(@"{SELF_EMPLOYMENT_INCOME_FORM}");
			sql.Append(@"{SELF_EMPLOYMENT_INCOME_FORM_1099_MISC}");
			sql.Append(@"{SELF_EMPLOYMENT_INCOME_FORM_1099_NEC}");
			sql.Append(@"{CASH_CHECK_VIRTUAL_CURRENCY_PAYMENTS}");
			sql.Append(@"{CASH_VIRTUAL_CURRENCY_PAYMENTS}");
			sql.Append(@"{CHECK_VIRTUAL_CURRENCY_PAYMENTS}");
			sql.Append(@"{INCOME_OR_LOSS_FROM_STOCKS}");
			sql.Append(@"{INCOME_OR_LOSS_FROM_STOCKS_FORM_1099_S}");
			sql.Append(@"{INCOME_OR_LOSS_FROM_STOCKS_FORM_1099_B}");
			sql.Append(@"{DISABILITY_INCOME}");
			sql.Append(@"{DISABILITY_INCOME_FORM_1099_R}");
			sql.Append(@"{DISABILITY_INCOME_FORM_W2}");
			sql.Append(@"{RETRIMENT_INCOME_OR_PAYMENTS}");
			sql.Append(@"{UNEMPLOYMENT_COMPENSATION}");
			sql.Append(@"{SOCIAL_SECURITY_OR_RAILROAD_RETIREMENT}");
			sql.Append(@"{SOCIAL_SECURITY_OR_RAILROAD_RETIREMENT_FORM_SSA_1099}");
			sql.Append(@"{SOCIAL_SECURITY_OR_RAILROAD_RETIREMENT_FORM_RRB_1099}");
			sql.Append(@"{INCOME_OR_LOSS_FOR_RENTAL_PROPERTY}");
			sql.Append(@"{OTHER_INCOME_GAMBLING_LOTTERY_ETC}");
			sql.Append(@"{OTHER_INCOME_GAMBLING_LOTTERY_ETC_SPECIFY}");
			sql.Append(@"{ALIMONY_OR_SEPRATE_MAINTENANCE_PAYMENTS}");
			sql.Append(@"{HAVE_ALIMONY_OR_SEPRATE_MAINTENANCE_PAYMENTS_SSN}");
			sql.Append(@"{CONTRIBUTION_TO_A_RETIREMENT_ACCOUNT}");
			sql.Append(@"{CONTRIBUTION_TO_A_RETIREMENT_ACCOUNT_IRA}");
			sql.Append(@"{CONTRIBUTION_TO_A_RETIREMENT_ACCOUNT_401K}");
			sql.Append(@"{CONTRIBUTION_TO_A_RETIREMENT_ACCOUNT_ROTH_IRA}");
			sql.Append(@"{CONTRIBUTION_TO_A_RETIREMENT_ACCOUNT_OTHER}");
			sql.Append(@"{COLLEGE_OR_POST_SECONDARY_EDUCATION}");
			sql.Append(@"{ARE_ANY_OF_THE_FOLLOWING_TRUE}");
			sql.Append(@"{ARE_ANY_OF_THE_FOLLOWING_TRUE_MEDICAL_DENTAL}");
			sql.Append(@"{ARE_ANY_OF_THE_FOLLOWING_TRUE_MORTGAGE_INTEREST}");
			sql.Append(@"{ARE_ANY_OF_THE_FOLLOWING_TRUE_TAXES}");
			sql.Append(@"{ARE_ANY_OF_THE_FOLLOWING_TRUE_CHARITABLE_CONTRIBUTIONS}");
			sql.Append(@"{CHILD_OR_DEPENDENT_CARE_EXPENSES}");
			sql.Append(@"{SUPPLIES_USED_AS_AN_ELIGIBLE_EDUCATOR}");
			sql.Append(@"{EXPENSES_RELATED_TO_SELF_EMPLOYMENT_INCOME}");
			sql.Append(@"{STUDENT_LOAN_INTEREST}");
			sql.Append(@"{HEALTH_SAVINGS_ACCOUNT}");
			sql.Append(@"{HEALTH_SAVINGS_ACCOUNT_FORM_5498_SA}");
			sql.Append(@"{HEALTH_SAVINGS_ACCOUNT_FORM_1099_SA}");
			sql.Append(@"{HEALTH_SAVINGS_ACCOUNT_FORM_W2}");
			sql.Append(@"{CREDIT_CARD_OR_MORTGAGE_DEBT_CANCELLED}");
			sql.Append(@"{CREDIT_CARD_OR_MORTGAGE_DEBT_CANCELLED_FORM_1099_C}");
			sql.Append(@"{CREDIT_CARD_OR_MORTGAGE_DEBT_CANCELLED_FORM_1099_A}");
			sql.Append(@"{ADOPT_A_CHILD}");
			sql.Append(@"{HAVE_EARNED_INCOME_CREDIT}");
			sql.Append(@"{HAVE_EARNED_INCOME_CREDIT_AMOUNT}");
			sql.Append(@"{PURCHASE_AND_INSTALL_ENERGY_EFFICIENT}");
			sql.Append(@"{RECEIVE_THE_FIRST_TIME_HOMEBUYERS}");
			sql.Append(@"{MAKE_ESTIMATED_TAX_PAYMENTS}");
			sql.Append(@"{MAKE_ESTIMATED_TAX_PAYMENTS_AMOUNT}");
			sql.Append(@"{FILE_A_FEDERAL_RETURN_LAST_YEAR_WITH_CAPITAL_LOSS_CARRYOVER}");
			sql.Append(@"{HAVE_HEALTH_COVERAGE_THROUGH_THE_MARKETPLACE}");
			sql.Append(@"{RECEIVE_AN_ECONOMIC_IMPACT_PAYMENT}");
			sql.Append(@"{TAXPAYER_EMAIL_ADDRESS}");
			sql.Append(@"{TAXPAYER_PRESIDENTIAL_ELECTION_CAMPAIGN_FUND}");
			sql.Append(@"{SPOUSE_PRESIDENTIAL_ELECTION_CAMPAIGN_FUND}");
			sql.Append(@"{IF_YOU_ARE_DUE_REFUND_DIRECT_DEPOSIT}");
			sql.Append(@"{IF_YOU_ARE_DUE_REFUND_PURCHASE_SAVINGS_BOND}");
			sql.Append(@"{IF_YOU_ARE_DUE_REFUND_SPLIT_BETWEEN_TWO_ACCOUNTS}");
			sql.Append(@"{IF_YOU_HAVE_A_BALANCE_DUE_PAY_FROM_BANK_ACCOUNT}");
			sql.Append(@"{DID_YOU_LIVE_FEDERAL_DECLARED_DISASTER_AREA}");
			sql.Append(@"{FEDERAL_DECLARED_DISASTER_AREA_WHERE}");
			sql.Append(@"{LETTER_FROM_IRS}");
			sql.Append(@"{CAR_INSURANCE}");
			sql.Append(@"{TAXPAYER_PRINTED_NAME}");
			sql.Append(@"{TAXPAYER_PIN}");
			sql.Append(@"{TAXPAYER_DATE}");
			sql.Append(@"{SPOUSE_PRINTED_NAME}");
			sql.Append(@"{SPOUSE_PIN}");
			sql.Append(@"{SPOUSE_DATE}");
			sql.Append(@"{REQUEST_DATA}");
			sql.Append(@"{ADDINT}");
			sql.Append(@"{ADDDTE}");
			sql.Append(@"{UPDINT}");
			sql.Append(@"{UPDDTE}");
			sql.Append(@"{NOTES}");
			sql.Append(@"{COMMENTS}");
			// For two tokens, "{A}{B}" first becomes "{A], [B}", then "[A], [B}", then "[A], [B]".
			// This must run before any values are appended, because a brace inside user text would
			// otherwise be rewritten too. StringBuilder.Replace changes the builder in place, so
			// the chained result does not need to be assigned.
			sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			
			// Closes the column list and opens the values list; from here on only values are
			// appended.
			sql.Append(@") VALUES (");
			
			// Every value, numbers included, is written inside single quotes and followed by ", ".
			// The server converts each quoted text to its column's type. The trailing separator is
			// removed after the last value.
			sql.Append($"'{Clientintakeform.ClientIntakeFormID.ToString()}', ");
			sql.Append($"'{Clientintakeform.OfficeID.ToString()}', ");
			// String values have each single quote doubled, so it's becomes 'it''s'. When the
			// property is null, ?. yields null and interpolation renders it as nothing, so the
			// column receives an empty string literal '' rather than SQL NULL.
			sql.Append($"'{Clientintakeform.TaxpayerFirstname?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerMiddlename?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerLastname?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerSsn?.Replace("'", "''")}', ");
			// Dates are written with the custom format yyyy-MM-ddTHH:mm:ss, which drops fractions
			// of a second. For example, a time of 14:05:09.750 is stored as 14:05:09.
			sql.Append($"'{Clientintakeform.TaxpayerDob:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Clientintakeform.TaxpayerSex?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerHomephone?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerWorkphone?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerUscitizen?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerJobtitle?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerTotallyAndPermanentlyDisabled?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerFullTimeStudent?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerLegallyBlind?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SpouseFirstname?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SpouseMiddlename?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SpouseLastname?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SpouseSsn?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SpouseDob:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Clientintakeform.SpouseSex?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SpouseDaytimetelephone?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SpouseUscitizen?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SpouseJobTitle?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SpouseTotallyAndPermanentlyDisabled?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SpouseFullTimeStudent?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SpouseLegallyBlind?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.MailingAddress?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.MailingAptNum?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.MailingCity?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.MailingState?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.MailingZipcode?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.CanAnyoneClaimTaxpayerOrSpouse?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxRelatedIdentityTheftVictim?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.IssuedProtectionPin?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerFilingStatus?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.GotMarriedInDecemberOfPreviousTaxyear?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.LivedWithSpouseLastSixMonths?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.DateOfFinalDecree:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Clientintakeform.DateOfSeparateMaintenanceDecree:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Clientintakeform.YearOfSpouseDeaths?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent1Firstname?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent1Middlename?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent1Lastname?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent1Ssn?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent1Dob:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Clientintakeform.Dependent1RelationshipToYou?.Replace("'", "''")}', ");
			// The int month count uses the current culture's default ToString and is quoted like
			// the other values.
			sql.Append($"'{Clientintakeform.Dependent1NumberOfMonthsLivedInYourHome.ToString()}', ");
			sql.Append($"'{Clientintakeform.Dependent1UsCitizen?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent1SingleOrMarried?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent1FullTimeStudentLastYear?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent1TotallyAndPermanentlyDisabled?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent2Firstname?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent2Middlename?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent2Lastname?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent2Ssn?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent2Dob:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Clientintakeform.Dependent2RelationshipToYou?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent2NumberOfMonthsLivedInYourHome.ToString()}', ");
			sql.Append($"'{Clientintakeform.Dependent2UsCitizen?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent2SingleOrMarried?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent2FullTimeStudentLastYear?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent2TotallyAndPermanentlyDisabled?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent3Firstname?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent3Middlename?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent3Lastname?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent3Ssn?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent3Dob:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Clientintakeform.Dependent3RelationshipToYou?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent3NumberOfMonthsLivedInYourHome.ToString()}', ");
			sql.Append($"'{Clientintakeform.Dependent3UsCitizen?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent3SingleOrMarried?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent3FullTimeStudentLastYear?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent3TotallyAndPermanentlyDisabled?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent4Firstname?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent4Middlename?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent4Lastname?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent4Ssn?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent4Dob:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Clientintakeform.Dependent4RelationshipToYou?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent4NumberOfMonthsLivedInYourHome.ToString()}', ");
			sql.Append($"'{Clientintakeform.Dependent4UsCitizen?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent4SingleOrMarried?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent4FullTimeStudentLastYear?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Dependent4TotallyAndPermanentlyDisabled?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.WagesOrSalaryFromJobs?.Replace("'", "''")}', ");
			// Floats are formatted with the invariant culture so the decimal separator is always a
			// dot. 1234.5 is written as '1234.5', whereas a comma-decimal culture would produce
			// '1234,5', which does not read as the same number.
			sql.Append($"'{Clientintakeform.WagesOrSalaryFromJobsAmount.ToString(CultureInfo.InvariantCulture)}', ");
			sql.Append($"'{Clientintakeform.TipIncome?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Scholarships?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.ScholarshipsFormW2?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.ScholarshipsForm1098T?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.InterestDividends?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.InterestDividendsForm1099Int?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.InterestDividendsForm1099Div?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.RefundOfStateLocalIncomeForm1099G?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.ALIMONY_INCOME_OR_SEPARATE_MAINTENANCE_PAYMENTS?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SelfEmploymentIncomeForm?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SelfEmploymentIncomeForm1099Misc?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SelfEmploymentIncomeForm1099Nec?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.CashCheckVirtualCurrencyPayments?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.CashVirtualCurrencyPayments?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.CheckVirtualCurrencyPayments?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.IncomeOrLossFromStocks?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.IncomeOrLossFromStocksForm1099S?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.IncomeOrLossFromStocksForm1099B?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.DisabilityIncome?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.DisabilityIncomeForm1099R?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.DisabilityIncomeFormW2?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.RetrimentIncomeOrPayments?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.UnemploymentCompensation?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SocialSecurityOrRailroadRetirement?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SocialSecurityOrRailroadRetirementFormSsa1099?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SocialSecurityOrRailroadRetirementFormRrb1099?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.IncomeOrLossForRentalProperty?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.OtherIncomeGamblingLotteryEtc?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.OtherIncomeGamblingLotteryEtcSpecify?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.ALIMONY_OR_SEPRATE_MAINTENANCE_PAYMENTS?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.HaveAlimonyOrSeprateMaintenancePaymentsSsn?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.ContributionToARetirementAccount?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.ContributionToARetirementAccountIra?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.ContributionToARetirementAccount401K?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.ContributionToARetirementAccountRothIra?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.ContributionToARetirementAccountOther?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.CollegeOrPostSecondaryEducation?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.AreAnyOfTheFollowingTrue?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.AreAnyOfTheFollowingTrueMedicalDental?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.AreAnyOfTheFollowingTrueMortgageInterest?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.AreAnyOfTheFollowingTrueTaxes?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.AreAnyOfTheFollowingTrueCharitableContributions?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.ChildOrDependentCareExpenses?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SuppliesUsedAsAnEligibleEducator?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.ExpensesRelatedToSelfEmploymentIncome?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.StudentLoanInterest?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.HealthSavingsAccount?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.HealthSavingsAccountForm5498Sa?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.HealthSavingsAccountForm1099Sa?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.HealthSavingsAccountFormW2?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.CreditCardOrMortgageDebtCancelled?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.CreditCardOrMortgageDebtCancelledForm1099C?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.CreditCardOrMortgageDebtCancelledForm1099A?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.AdoptAChild?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.HaveEarnedIncomeCredit?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.HaveEarnedIncomeCreditAmount.ToString(CultureInfo.InvariantCulture)}', ");
			sql.Append($"'{Clientintakeform.PurchaseAndInstallEnergyEfficient?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.ReceiveTheFirstTimeHomebuyers?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.MakeEstimatedTaxPayments?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.MakeEstimatedTaxPaymentsAmount.ToString(CultureInfo.InvariantCulture)}', ");
			sql.Append($"'{Clientintakeform.FileAFederalReturnLastYearWithCapitalLossCarryover?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.HaveHealthCoverageThroughTheMarketplace?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.ReceiveAnEconomicImpactPayment?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerEmailAddress?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerPresidentialElectionCampaignFund?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SpousePresidentialElectionCampaignFund?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.IfYouAreDueRefundDirectDeposit?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.IfYouAreDueRefundPurchaseSavingsBond?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.IfYouAreDueRefundSplitBetweenTwoAccounts?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.IfYouHaveABalanceDuePayFromBankAccount?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.DidYouLiveFederalDeclaredDisasterArea?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.FederalDeclaredDisasterAreaWhere?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.LetterFromIrs?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.CarInsurance?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerPrintedName?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerPin?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.TaxpayerDate:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Clientintakeform.SpousePrintedName?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SpousePin?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.SpouseDate:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Clientintakeform.RequestData?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.AddInt?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Clientintakeform.UpdateInt?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Clientintakeform.Notes?.Replace("'", "''")}', ");
			sql.Append($"'{Clientintakeform.Comments?.Replace("'", "''")}', ");
			// Removes the ", " left after the last value (Comments). This relies on every value
			// append above ending with exactly those two characters.
			sql.Length -= 2;
			// Closes the VALUES list, which completes a single INSERT for one row.
			sql.Append(")");


            string query = sql.ToString();
            // The whole row is sent as one statement text with no command parameters. Any
            // exception raised by ExecuteNonQuery propagates to the caller, because this method
            // has no try block.
            ExecuteNonQuery(query);
            return null;
        }

        /// <summary>
        /// Add a collection of client intake form records/requests.
        /// </summary>
        /// <param name="list">Collection of client intake form models.</param>
        /// <returns>Number of client intake forms in the collection.</returns>
        public int Add(List<ClientIntakeForm> list)
        {
            // Each item gets its own call to the single-row Add and so its own INSERT. If one
            // throws, the loop stops; items before it have already been sent and items after it
            // are not attempted. A null list throws NullReferenceException at the foreach, and an
            // empty list sends nothing.
            foreach (ClientIntakeForm data in list)
            {
                Add(data);
            }
            // The count reflects the items passed in; results of the individual inserts are not
            // consulted. An empty list returns 0.
            return list.Count;
        }

        /// <summary>
        /// Updates a single field in a client intake form record/request.
        /// </summary>
        /// <param name="clientIntakeFormID">ID of the client intake form.</param>
        /// <param name="officeID">ID of the office.</param>
        /// <param name="fieldName">Field to update.</param>
        /// <param name="value">Value to update the field to.</param>
        public void UpdateField(int clientIntakeFormID, int officeID, string fieldName, string value)
        {
            // The field name goes inside square brackets with any ] doubled, so A]B becomes
            // [A]]B]. The value has single quotes doubled and is always quoted, so numeric and
            // date columns receive text for the server to convert. A null value becomes the empty
            // literal ''. Any column name is accepted here, including the two key columns.
            string sql = $@"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            
			// Uses the same key pair as Get and Delete. If no row matches, the UPDATE simply
			// affects zero rows.
			sql += $@"[CLIENT_INTAKE_FORMID] = {clientIntakeFormID} AND [OFFICEID] = {officeID}";

            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Updates a field based on a ChangeSet request.
        /// </summary>
        /// <param name="clientIntakeFormID">ID of the client intake form.</param>
        /// <param name="officeID">ID of the office.</param>
        /// <param name="change">Change to be made.</param>
        public void UpdateField(int clientIntakeFormID, int officeID, ChangeRequest change)
        {
            // Unpacks the ChangeRequest's FieldName and Data and passes them to the string
            // overload, so the same quoting and bracket rules apply. A null change throws
            // NullReferenceException here.
            UpdateField(clientIntakeFormID, officeID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Updates all updatable fields in a client intake form record/request.
        /// </summary>
        /// <param name="clientIntakeFormID">ID of the client intake form.</param>
        /// <param name="officeID">ID of the office.</param>
        /// <param name="update">Update request model.</param>
        public void Update(int clientIntakeFormID, int officeID, BatchUpdateModel<ClientIntakeForm> update)
        {
            // Sends one UPDATE per entry in FieldUpdates, in the order given, each through a
            // separate UpdateField call. An empty FieldUpdates sends nothing. A repeated field
            // name is written again with the same value, since both reads come from the same Item.
            foreach (string updateField in update.FieldUpdates)
            {
                // The same string serves both as the model lookup key for GetValue and as the
                // column name in the SET clause. Entries in FieldUpdates must therefore be names
                // that both GetValue and the table accept.
                UpdateField(clientIntakeFormID, officeID, updateField, update.Item.GetValue(updateField));
            }
        }

        /// <summary>
        /// Deletes a single client intake form record/request.
        /// </summary>
        /// <param name="clientIntakeFormID">ID of the client intake form.</param>
        /// <param name="officeID">ID of the office.</param>
        public void Delete(int clientIntakeFormID, int officeID)
        {
            // Built the same way as Get's SELECT, so a key pair that Get can find is exactly what
            // this removes.
            string sql = @"DELETE FROM [CLIENT_INTAKE_FORM] WHERE ";

			// Only rows matching both keys are removed. A pair that matches nothing deletes zero
			// rows.
			sql += $@"[CLIENT_INTAKE_FORMID] = {clientIntakeFormID} AND [OFFICEID] = {officeID}";

            // Runs the DELETE through the inherited ExecuteNonQuery. The method returns nothing,
            // so callers cannot see how many rows were removed.
            ExecuteNonQuery(sql);
        }


    }
}
