/*
 * Maps rows of the EXT_METABANK_BANKAPP table to ExtMetabankBankApp models and back, building
 * every SQL statement as plain text that the inherited GetData, GetCount and ExecuteNonQuery
 * helpers run. Reads go from GetData's DataTable through ToModel, which converts one DataRow
 * column by column into a model that Get and GetPage hand back. Writes go the other way: Add
 * renders each model property as a quoted literal in a fixed column order, and UpdateField
 * rewrites one column of one row. Update and the list overload of Add do no SQL of their own and
 * only loop over those single-item methods. No state is kept between calls apart from the
 * table-name constant.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{

	/// <summary>
	/// Table accessor for one table that keeps no per-instance fields, so every method builds its
	/// statement from its arguments alone. The column set appears in three places that must agree:
	/// the reads in ToModel, the column list in Add and the value list in Add. Adding, renaming or
	/// removing a column means touching all three. If any one is missed, reads throw on the missing
	/// column name and are caught in ToModel, or inserts fail because the column and value counts
	/// differ.
	/// </summary>
	public class ExtMetabankBankAppDB : BaseSQLTable
	{
		/// <summary>
		/// Used by GetSize and UpdateField, while Get, GetPage, Add and Delete spell the same name
		/// out in their own string literals. Renaming the table therefore means changing this
		/// constant and every one of those bracketed literals; changing only the constant would
		/// leave half of the methods pointing at the old name.
		/// </summary>
		public const string TABLE_NAME = "EXT_METABANK_BANKAPP";

		/// <summary>
		/// Converts one result row into a model by reading each column by its exact name and
		/// converting it to the property's type. Every column read here must exist in the row's
		/// DataTable, so queries feeding this method select * rather than a column subset. A
		/// missing or renamed column throws on the row indexer, and the catch below absorbs that.
		/// All reads go through this single method, so Get and GetPage always yield models shaped
		/// identically.
		/// </summary>
		private ExtMetabankBankApp ToModel(DataRow row)
		{
			// The model is created before the try block so that it can still be returned after a
			// conversion fails part way through the column list.
			ExtMetabankBankApp extDataFilingStatus = new ExtMetabankBankApp();
			// Assignments run strictly top to bottom. If one throws, every property assigned above
			// it keeps its converted value and every property below it keeps the model's default.
			// A caller therefore cannot tell a partly filled model from a complete one by the
			// return value alone.
			try
			{
				// Numeric and date columns are first passed through the inherited DbValue helper
				// and then handed to Convert. Plain string columns skip DbValue and go straight to
				// Convert.ToString. The integer key read here is the same value that Get,
				// UpdateField and Delete match in their WHERE clauses.
				extDataFilingStatus.ExtMetabankBankAppID = Convert.ToInt32(DbValue(row["EXT_METABANK_BANKAPPID"]));
				// String columns are copied with Convert.ToString on the raw cell, so whatever
				// text the database stores comes back without trimming or other normalisation.
				extDataFilingStatus.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
				// Date columns are converted with Convert.ToDateTime, which parses string input
				// using the current culture and passes DateTime input through unchanged. Add
				// writes these same properties back in a fixed yyyy-MM-ddTHH:mm:ss pattern, so a
				// value read here and re-inserted loses any fractional seconds.
				extDataFilingStatus.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
				extDataFilingStatus.ReturnID = Convert.ToInt32(DbValue(row["RETURNID"]));
				extDataFilingStatus.Type = Convert.ToString(row["TYPE"]);
				extDataFilingStatus.SubType = Convert.ToString(row["SUBTYPE"]);
				extDataFilingStatus.EpsProgram = Convert.ToString(row["EPS_PROGRAM"]);
				extDataFilingStatus.TaxReturnType = Convert.ToString(row["TAX_RETURN_TYPE"]);
				extDataFilingStatus.TransmitterTaxpayerGuid = Convert.ToString(row["TRANSMITTER_TAXPAYER_GUID"]);
				extDataFilingStatus.TransmitterLocationId = Convert.ToString(row["TRANSMITTER_LOCATION_ID"]);
				extDataFilingStatus.TransmitterApplicationId = Convert.ToString(row["TRANSMITTER_APPLICATION_ID"]);
				extDataFilingStatus.FilingStatus = Convert.ToString(row["FILING_STATUS"]);
				extDataFilingStatus.DisbursementType = Convert.ToString(row["DISBURSEMENT_TYPE"]);
				extDataFilingStatus.TaxYear = Convert.ToString(row["TAXYEAR"]);
				// Money and amount columns become single-precision floats through
				// Convert.ToSingle. Float keeps roughly seven significant digits, so a large
				// amount with cents can round when read. For example, 1234567.89 comes back as
				// approximately 1234567.9. Add then writes that rounded value back.
				extDataFilingStatus.RefundAmount = Convert.ToSingle(DbValue(row["REFUND_AMOUNT"]));
				extDataFilingStatus.EfileFee = Convert.ToSingle(DbValue(row["EFILE_FEE"]));
				extDataFilingStatus.Ero3Fee = Convert.ToSingle(DbValue(row["ERO3_FEE"]));
				extDataFilingStatus.Ero4Fee = Convert.ToSingle(DbValue(row["ERO4_FEE"]));
				extDataFilingStatus.Ero4FeePayToEfin = Convert.ToString(row["ERO4_FEE_PAY_TO_EFIN"]);
				extDataFilingStatus.BankAccountType = Convert.ToString(row["BANK_ACCOUNT_TYPE"]);
				extDataFilingStatus.BankRoutingNumber = Convert.ToString(row["BANK_ROUTING_NUMBER"]);
				extDataFilingStatus.BankAccountNumber = Convert.ToString(row["BANK_ACCOUNT_NUMBER"]);
				extDataFilingStatus.StateIncluded = Convert.ToString(row["STATE_INCLUDED"]);
				extDataFilingStatus.StateRefund = Convert.ToSingle(DbValue(row["STATE_REFUND"]));
				extDataFilingStatus.OfficeEfin = Convert.ToString(row["OFFICE_EFIN"]);
				extDataFilingStatus.ParentOfficeEfin = Convert.ToString(row["PARENT_OFFICE_EFIN"]);
				extDataFilingStatus.TaxPreparationFeeAmount = Convert.ToSingle(DbValue(row["TAX_PREPARATION_FEE_AMOUNT"]));
				extDataFilingStatus.ServiceBureauFeeAmount = Convert.ToSingle(DbValue(row["SERVICE_BUREAU_FEE_AMOUNT"]));
				extDataFilingStatus.TransmitterFeeAmount = Convert.ToSingle(DbValue(row["TRANSMITTER_FEE_AMOUNT"]));
				extDataFilingStatus.EpsFeeAmount = Convert.ToSingle(DbValue(row["EPS_FEE_AMOUNT"]));
				extDataFilingStatus.CardNumber = Convert.ToString(row["CARD_NUMBER"]);
				extDataFilingStatus.TaxpayerFirstname = Convert.ToString(row["TAXPAYER_FIRSTNAME"]);
				extDataFilingStatus.TaxpayerLastname = Convert.ToString(row["TAXPAYER_LASTNAME"]);
				extDataFilingStatus.TaxpayerMiddlename = Convert.ToString(row["TAXPAYER_MIDDLENAME"]);
				extDataFilingStatus.TaxpayerSsn = Convert.ToString(row["TAXPAYER_SSN"]);
				// Taxpayer dates (birth, ID issue, ID expiration) go through DateTime conversion.
				// The matching spouse columns further down are read as plain strings, so the two
				// groups reach the model in different types and are written back differently by
				// Add.
				extDataFilingStatus.TaxpayerDateOfBirth = Convert.ToDateTime(DbValue(row["TAXPAYER_DATE_OF_BIRTH"]));
				extDataFilingStatus.TaxpayerStreetAddress1 = Convert.ToString(row["TAXPAYER_STREET_ADDRESS1"]);
				extDataFilingStatus.TaxpayerStreetAddress2 = Convert.ToString(row["TAXPAYER_STREET_ADDRESS2"]);
				extDataFilingStatus.TaxpayerCity = Convert.ToString(row["TAXPAYER_CITY"]);
				extDataFilingStatus.TaxpayerState = Convert.ToString(row["TAXPAYER_STATE"]);
				extDataFilingStatus.TaxpayerZipcode = Convert.ToString(row["TAXPAYER_ZIPCODE"]);
				extDataFilingStatus.TaxpayerIdNumber = Convert.ToString(row["TAXPAYER_ID_NUMBER"]);
				extDataFilingStatus.TaxpayerIdType = Convert.ToString(row["TAXPAYER_ID_TYPE"]);
				extDataFilingStatus.TaxpayerIdIssueDate = Convert.ToDateTime(DbValue(row["TAXPAYER_ID_ISSUE_DATE"]));
				extDataFilingStatus.TaxpayerIdExpirationDate = Convert.ToDateTime(DbValue(row["TAXPAYER_ID_EXPIRATION_DATE"]));
				extDataFilingStatus.TaxpayerIdIssueState = Convert.ToString(row["TAXPAYER_ID_ISSUE_STATE"]);
				extDataFilingStatus.TaxpayerIdIssueCountry = Convert.ToString(row["TAXPAYER_ID_ISSUE_COUNTRY"]);
				extDataFilingStatus.TaxpayerEmailaddress = Convert.ToString(row["TAXPAYER_EMAILADDRESS"]);
				extDataFilingStatus.TaxpayerEmailaddressAllowNotification = Convert.ToString(row["TAXPAYER_EMAILADDRESS_ALLOW_NOTIFICATION"]);
				extDataFilingStatus.TaxpayerPrimaryPhone = Convert.ToString(row["TAXPAYER_PRIMARY_PHONE"]);
				extDataFilingStatus.TaxpayerPrimaryPhoneType = Convert.ToString(row["TAXPAYER_PRIMARY_PHONE_TYPE"]);
				extDataFilingStatus.TaxpayerPrimaryPhoneAllowSms = Convert.ToString(row["TAXPAYER_PRIMARY_PHONE_ALLOW_SMS"]);
				extDataFilingStatus.TaxpayerSecurityQuestion = Convert.ToString(row["TAXPAYER_SECURITY_QUESTION"]);
				extDataFilingStatus.TaxpayerSecurityAnswer = Convert.ToString(row["TAXPAYER_SECURITY_ANSWER"]);
				extDataFilingStatus.TaxpayerPreferredLanguage = Convert.ToString(row["TAXPAYER_PREFERRED_LANGUAGE"]);
				extDataFilingStatus.TaxpayerSecondaryPhone = Convert.ToString(row["TAXPAYER_SECONDARY_PHONE"]);
				extDataFilingStatus.TaxpayerSecondaryPhoneType = Convert.ToString(row["TAXPAYER_SECONDARY_PHONE_TYPE"]);
				extDataFilingStatus.TaxpayerSecondaryPhoneAllowSms = Convert.ToString(row["TAXPAYER_SECONDARY_PHONE_ALLOW_SMS"]);
				extDataFilingStatus.TaxpayerDeceased = Convert.ToString(row["TAXPAYER_DECEASED"]);
				extDataFilingStatus.SpouseFirstname = Convert.ToString(row["SPOUSE_FIRSTNAME"]);
				extDataFilingStatus.SpouseLastname = Convert.ToString(row["SPOUSE_LASTNAME"]);
				extDataFilingStatus.SpouseMiddlename = Convert.ToString(row["SPOUSE_MIDDLENAME"]);
				extDataFilingStatus.SpouseSsn = Convert.ToString(row["SPOUSE_SSN"]);
				// Spouse date columns stay as strings end to end: read with Convert.ToString here
				// and written back by Add with quote doubling rather than a date format. Whatever
				// text format the database returns for these columns is therefore what the model
				// holds.
				extDataFilingStatus.SpouseDateOfBirth = Convert.ToString(row["SPOUSE_DATE_OF_BIRTH"]);
				extDataFilingStatus.SpouseStreetAddress1 = Convert.ToString(row["SPOUSE_STREET_ADDRESS1"]);
				extDataFilingStatus.SpouseStreetAddress2 = Convert.ToString(row["SPOUSE_STREET_ADDRESS2"]);
				extDataFilingStatus.SpouseCity = Convert.ToString(row["SPOUSE_CITY"]);
				extDataFilingStatus.SpouseState = Convert.ToString(row["SPOUSE_STATE"]);
				extDataFilingStatus.SpouseZipcode = Convert.ToString(row["SPOUSE_ZIPCODE"]);
				extDataFilingStatus.SpouseIdNumber = Convert.ToString(row["SPOUSE_ID_NUMBER"]);
				extDataFilingStatus.SpouseIdType = Convert.ToString(row["SPOUSE_ID_TYPE"]);
				extDataFilingStatus.SpouseIdIssueDate = Convert.ToString(row["SPOUSE_ID_ISSUE_DATE"]);
				extDataFilingStatus.SpouseIdExpirationDate = Convert.ToString(row["SPOUSE_ID_EXPIRATION_DATE"]);
				extDataFilingStatus.SpouseIdIssueState = Convert.ToString(row["SPOUSE_ID_ISSUE_STATE"]);
				extDataFilingStatus.SpouseIdIssueCountry = Convert.ToString(row["SPOUSE_ID_ISSUE_COUNTRY"]);
				extDataFilingStatus.SpouseDeceased = Convert.ToString(row["SPOUSE_DECEASED"]);
				extDataFilingStatus.AlternateTaxpayerId = Convert.ToString(row["ALTERNATE_TAXPAYER_ID"]);
				extDataFilingStatus.ConsentToUse = Convert.ToString(row["CONSENT_TO_USE"]);
				extDataFilingStatus.ConsentToDisclose = Convert.ToString(row["CONSENT_TO_DISCLOSE"]);
				extDataFilingStatus.ProductApplicationForm = Convert.ToString(row["PRODUCT_APPLICATION_FORM"]);
				extDataFilingStatus.FeesOver400Form = Convert.ToString(row["FEES_OVER_400_FORM"]);
				extDataFilingStatus.IrsSubmissionid = Convert.ToString(row["IRS_SUBMISSIONID"]);
				// Application date uses the same DateTime path as the other dated columns above,
				// including the DbValue pass-through before conversion.
				extDataFilingStatus.ApplicationDate = Convert.ToDateTime(DbValue(row["APPLICATION_DATE"]));
				extDataFilingStatus.EpsRoutingNumber = Convert.ToString(row["EPS_ROUTING_NUMBER"]);
				extDataFilingStatus.EpsAccountNumber = Convert.ToString(row["EPS_ACCOUNT_NUMBER"]);
				extDataFilingStatus.IrsAckdate = Convert.ToString(row["IRS_ACKDATE"]);
				extDataFilingStatus.IrsAckcode = Convert.ToString(row["IRS_ACKCODE"]);
				extDataFilingStatus.IrsTransmissionJulianDay = Convert.ToString(row["IRS_TRANSMISSION_JULIAN_DAY"]);
				extDataFilingStatus.IrsTransmissionSequence = Convert.ToString(row["IRS_TRANSMISSION_SEQUENCE"]);
				extDataFilingStatus.TransmitterEtin = Convert.ToString(row["TRANSMITTER_ETIN"]);
				extDataFilingStatus.TaxpreparerPtin = Convert.ToString(row["TAXPREPARER_PTIN"]);
				extDataFilingStatus.AuditProtectionProgram = Convert.ToString(row["AUDIT_PROTECTION_PROGRAM"]);
				extDataFilingStatus.AuditProtectionProgramFee = Convert.ToSingle(DbValue(row["AUDIT_PROTECTION_PROGRAM_FEE"]));
				extDataFilingStatus.AuditProtectionProgramEroAddOnFee = Convert.ToSingle(DbValue(row["AUDIT_PROTECTION_PROGRAM_ERO_ADD_ON_FEE"]));
				extDataFilingStatus.EITC = Convert.ToString(row["EITC"]);
				extDataFilingStatus.EitcAmount = Convert.ToSingle(DbValue(row["EITC_AMOUNT"]));
				extDataFilingStatus.AncillaryProduct2Provider = Convert.ToString(row["ANCILLARY_PRODUCT2_PROVIDER"]);
				// The ancillary product fee columns are read as strings, unlike the other fee
				// columns, which become floats. Code doing arithmetic on these two must parse them
				// itself.
				extDataFilingStatus.AncillaryProduct2Fee = Convert.ToString(row["ANCILLARY_PRODUCT2_FEE"]);
				extDataFilingStatus.AncillaryProduct3Provider = Convert.ToString(row["ANCILLARY_PRODUCT3_PROVIDER"]);
				extDataFilingStatus.AncillaryProduct3Fee = Convert.ToString(row["ANCILLARY_PRODUCT3_FEE"]);
				extDataFilingStatus.DeviceID = Convert.ToString(row["DEVICEID"]);
				extDataFilingStatus.OLF = Convert.ToString(row["OLF"]);
				extDataFilingStatus.ThirdPartyAccountNumber = Convert.ToString(row["THIRD_PARTY_ACCOUNT_NUMBER"]);
				extDataFilingStatus.IPAddress = Convert.ToString(row["IP_ADDRESS"]);
				extDataFilingStatus.TaxReturnStarted = Convert.ToString(row["TAX_RETURN_STARTED"]);
				extDataFilingStatus.TaxReturnCompleted = Convert.ToString(row["TAX_RETURN_COMPLETED"]);
				extDataFilingStatus.IrsSubmissionDate = Convert.ToString(row["IRS_SUBMISSION_DATE"]);
				extDataFilingStatus.FraudScore = Convert.ToString(row["FRAUD_SCORE"]);
				extDataFilingStatus.AdvanceApplicationPreAckIndicator = Convert.ToString(row["ADVANCE_APPLICATION_PRE_ACK_INDICATOR"]);
				extDataFilingStatus.AdvanceApplicationRequestedLoanLevel = Convert.ToString(row["ADVANCE_APPLICATION_REQUESTED_LOAN_LEVEL"]);
				// The property name (PreviousExperience) and the column name (PRIOR_EXPERIENCE)
				// differ here. A search for the property's name will not find the column. Add
				// writes the same property to the same column, so the pairing is consistent in
				// both directions.
				extDataFilingStatus.AdvanceApplicationTaxpayerPreviousExperience = Convert.ToString(row["ADVANCE_APPLICATION_TAXPAYER_PRIOR_EXPERIENCE"]);
				extDataFilingStatus.AdvanceApplicationTaxpayerPriorYearConsent = Convert.ToString(row["ADVANCE_APPLICATION_TAXPAYER_PRIOR_YEAR_CONSENT"]);
				extDataFilingStatus.AdvanceApplicationPriorYearFundingRatio = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_PRIOR_YEAR_FUNDING_RATIO"]));
				extDataFilingStatus.AdvanceApplicationTaxpayerActiveMilitary = Convert.ToString(row["ADVANCE_APPLICATION_TAXPAYER_ACTIVE_MILITARY"]);
				extDataFilingStatus.AdvanceApplicationSpouseActiveMilitary = Convert.ToString(row["ADVANCE_APPLICATION_SPOUSE_ACTIVE_MILITARY"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnReturnCarriedForward = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_RETURN_CARRIED_FORWARD"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnForm = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_FORM"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnTotalTax = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_TOTAL_TAX"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnTotalWithholding = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_TOTAL_WITHHOLDING"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sW2Owner = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_W2S_W2_OWNER"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sEmployerName = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_NAME"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sEIN = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_W2S_EIN"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sEmployerAddressLine1 = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_ADDRESSLINE1"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sEmployerAddressLine2 = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_ADDRESSLINE2"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sEmployerCity = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_CITY"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sEmployerState = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_STATE"]);
				// Another place where the property name (ZipCode) and the column name (ZIP)
				// differ. Keep this pairing identical in Add's column list and value list.
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sEmployerZipCode = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_ZIP"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sAdvancedEIC = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_W2S_ADVANCED_EIC"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sDependentCareBenefits = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_W2S_DEPENDENT_CARE_BENEFITS"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sMedicareTax = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_W2S_MEDICARE_TAX"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sMedicareWages = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_W2S_MEDICARE_WAGES"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sSocialSecurityTax = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_W2S_SOCIAL_SECURITY_TAX"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sSocialSecurityTips = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_W2S_SOCIAL_SECURITY_TIPS"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sSocialSecurityWages = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_W2S_SOCIAL_SECURITY_WAGES"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sTips = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_W2S_TIPS"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sWages = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_W2S_WAGES"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sWithholding = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_W2S_WITHHOLDING"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnW2sEmployerUseCodes = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_USECODES"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnDependentsIncludedInEIC = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_DEPENDENTS_INCLUDED_IN_EIC"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnDependentsFirstName = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_DEPENDENTS_FIRSTNAME"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnDependentsLastName = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_DEPENDENTS_LASTNAME"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnForm4136 = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_FORM4136"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnForm4684 = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_FORM4684"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnForm4852 = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_FORM4852"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnForm4868 = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_FORM4868"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnForm8379 = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_FORM8379"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnForm8812 = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_FORM8812"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnForm8839 = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_FORM8839"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnForm8862 = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_FORM8862"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnForm8888 = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_FORM8888"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnForm1310 = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_FORM1310"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnForm1099R = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_FORM1099R"]);
				// Schedule A arrives as a string flag alongside a separate float amount, while
				// Schedules C, E and F below are read only as floats. The types must stay matched
				// with the model's property types, or the assignment will not compile.
				extDataFilingStatus.AdvanceApplicationTaxReturnScheduleA = Convert.ToString(row["ADVANCE_APPLICATION_TAXRETURN_SCHEDULEA"]);
				extDataFilingStatus.AdvanceApplicationTaxReturnScheduleAAmount = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_SCHEDULEA_AMOUNT"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnScheduleC = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_SCHEDULEC"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnScheduleE = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_SCHEDULEE"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnScheduleF = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_SCHEDULEF"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnAdditionalChildTaxCredit = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_ADDITIONAL_CHILD_TAX_CREDIT"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnEducationTaxCredit = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_EDUCATION_TAX_CREDIT"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnEarnedIncomeCredit = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_EARNED_INCOME_CREDIT"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnRetirementSavingsContributionCredit = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_RETIREMENT_SAVINGS_CONTRIBUTION_CREDIT"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnTotalChildTaxCredit = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_TOTAL_CHILD_TAX_CREDIT"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnTotalCredits = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_TOTAL_CREDITS"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnCashContributions = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_CASH_CONTRIBUTIONS"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnMortgageInterest = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_MORTGAGE_INTEREST"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnNonCashCharitableContributions = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_NON_CASH_CHARITABLE_CONTRIBUTIONS"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnRealEstateTaxes = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_REAL_ESTATE_TAXES"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnTuitionAndFees = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_TUITION_AND_FEES"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnAdjustedGrossIncome = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_ADJUSTED_GROSS_INCOME"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnSocialSecurityIncome = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_SOCIAL_SECURITY_INCOME"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnTaxableIncome = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_TAXABLE_INCOME"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnTotalWages = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_TOTAL_WAGES"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnLine2439Payments = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_LINE2439_PAYMENTS"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnLine4136Payments = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_LINE4136_PAYMENTS"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnLine8885Payments = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_LINE8885_PAYMENTS"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnLine5695APayments = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_LINE5695A_PAYMENTS"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnLine5695BPayments = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_LINE5695B_PAYMENTS"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnEstimatedTaxPayments = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_ESTIMATED_TAX_PAYMENTS"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnRecoveryRebateCredit = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_RECOVERY_REBATE_CREDIT"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnAmericanOpportunityCredit = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_AMERICAN_OPPORTUNITY_CREDIT"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnAmountsFromSch3RefundableTotalCredits = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_AMOUNTS_FROM_SCH3_REFUNDABLE_TOTAL_CREDITS"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnAmountsFromSch3NonRefundableTotalCredits = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_AMOUNTS_FROM_SCH3_NON_REFUNDABLE_TOTAL_CREDITS"]));
				extDataFilingStatus.AdvanceApplicationTaxReturnAdvanceCTC = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_TAXRETURN_ADVANCE_CTC"]));
				extDataFilingStatus.AdvanceApplicationStateRefundsStateCode = Convert.ToString(row["ADVANCE_APPLICATION_STATEREFUNDS_STATE_CODE"]);
				extDataFilingStatus.AdvanceApplicationStateRefundsRefundAmount = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_STATEREFUNDS_REFUND_AMOUNT"]));
				extDataFilingStatus.AdvanceApplicationStateRefundsERCApplied = Convert.ToSingle(DbValue(row["ADVANCE_APPLICATION_STATEREFUNDS_ERC_APPLIED"]));
				// The trailing bookkeeping columns: who added or updated the row, when, and free
				// notes. The two dates follow the DateTime path and the two user columns stay
				// strings.
				extDataFilingStatus.RecordData = Convert.ToString(row["RECORD_DATA"]);
				extDataFilingStatus.AddInt = Convert.ToString(row["ADDINT"]);
				extDataFilingStatus.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
				extDataFilingStatus.UpdateInt = Convert.ToString(row["UPDINT"]);
				extDataFilingStatus.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
				extDataFilingStatus.Notes = Convert.ToString(row["NOTES"]);
			}
			catch(Exception e)
			{
				// Any conversion or missing-column exception is caught and only its message is
				// printed to the console. Execution then falls through to the return, so the
				// caller receives the model filled up to the failing column. No exception reaches
				// Get or GetPage for row-level problems.
				Console.WriteLine(e.Message);
			}

			// Always returns a non-null model, whether or not every column converted.
			return extDataFilingStatus;
		}

		/// <summary>
		/// This is an iterator method, so calling it runs no query. GetData executes only when the
		/// caller first enumerates the result. Each separate enumeration runs the SELECT again and
		/// re-reads the whole table.
		/// </summary>
		public IEnumerable<ExtMetabankBankApp> GetPage(int pageSize, int pageNumber)
		{
			// Selects every column of every row so that ToModel finds all the columns it reads by
			// name.
			string query = "SELECT * FROM [EXT_METABANK_BANKAPP]";
			DataTable table = GetData(query);
			// The whole DataTable is already loaded in memory by GetData before the first row is
			// converted. Only the ToModel conversion is deferred, and it happens one row per
			// MoveNext.
			foreach(DataRow row in table.Rows)
			{
				// Each row yields a fresh model from ToModel. A row whose conversion failed still
				// yields a partly filled model rather than stopping the sequence.
				yield return ToModel(row);
			}
			yield break;
		}

		/// <summary>
		/// Returns the row count as a long, so very large tables do not overflow an int.
		/// </summary>
		public long GetSize()
		{
			// Delegates to the inherited GetCount with this table's name constant.
			return GetCount(TABLE_NAME);
		}

		public IEnumerable<ExtMetabankBankApp> Search(CommonLayer.Data.Filter.SQL.Tables.ExtMetabankBankApp filter)
		{
			return GetPage(0, 0);
		}

		/// <summary>
		/// Looks up a single row by its integer key. Returns null when no row matches, and
		/// otherwise returns a model for the first row returned.
		/// </summary>
		public ExtMetabankBankApp? Get(int extMetabankBankAppID)
		{
			string query = "SELECT * FROM [EXT_METABANK_BANKAPP] WHERE ";
			// The key is an int interpolated directly, so the clause contains only an optional
			// minus sign and digits. For example, ID 42 produces [EXT_METABANK_BANKAPPID] = 42
			// with no quotes around the number.
			query += $"[EXT_METABANK_BANKAPPID] = {extMetabankBankAppID}";
			DataTable result = GetData(query);

			// An empty result is the only case mapped to null. Callers must null-check, because
			// the nullable return type carries that case.
			if (result.Rows.Count == 0)
			{
				return null;
			}

			// Only the first row is used. If the key column allowed duplicates, any further
			// matching rows would be ignored, and which one comes first depends on the database's
			// row order with no ORDER BY.
			DataRow row = result.Rows[0];
			return ToModel(row);
		}

		/// <summary>
		/// Builds one INSERT statement as text in two phases: first the bracketed column list, then
		/// the quoted value list in the same order. It then runs the statement through
		/// ExecuteNonQuery. Every column, including the key, is written explicitly from the model.
		/// </summary>
		public ExtMetabankBankApp? Add(ExtMetabankBankApp Extmetabankbankapp)
		{
			// The opening clause contains no brace characters, so the brace-to-bracket rewrite
			// applied after the column list leaves it untouched.
			StringBuilder sb = new StringBuilder("INSERT INTO [EXT_METABANK_BANKAPP] (");
			
			// Append the Field Names
			sb.Append("{EXT_METABANK_BANKAPPID}");
			// Column names are appended as {NAME} tokens with no separators between them. The
			// rewrite below turns the whole run into a comma-separated bracketed list in one pass.
			// Each token's position must match the position of its value in the VALUES section;
			// swapping two lines here without swapping the values would store each value in the
			// other's column.
			sb.Append("{PROCSTAT}");
			sb.Append("{PROCDTE}");
			sb.Append("{RETURNID}");
			sb.Append("{TYPE}");
			sb.Append("{SUBTYPE}");
			sb.Append("{EPS_PROGRAM}");
			sb.Append("{TAX_RETURN_TYPE}");
			sb.Append("{TRANSMITTER_TAXPAYER_GUID}");
			sb.Append("{TRANSMITTER_LOCATION_ID}");
			sb.Append("{TRANSMITTER_APPLICATION_ID}");
			sb.Append("{FILING_STATUS}");
			sb.Append("{DISBURSEMENT_TYPE}");
			sb.Append("{TAXYEAR}");
			sb.Append("{REFUND_AMOUNT}");
			sb.Append("{EFILE_FEE}");
			sb.Append("{ERO3_FEE}");
			sb.Append("{ERO4_FEE}");
			sb.Append("{ERO4_FEE_PAY_TO_EFIN}");
			sb.Append("{BANK_ACCOUNT_TYPE}");
			sb.Append("{BANK_ROUTING_NUMBER}");
			sb.Append("{BANK_ACCOUNT_NUMBER}");
			sb.Append("{STATE_INCLUDED}");
			sb.Append("{STATE_REFUND}");
			sb.Append("{OFFICE_EFIN}");
			sb.Append("{PARENT_OFFICE_EFIN}");
			sb.Append("{TAX_PREPARATION_FEE_AMOUNT}");
			sb.Append("{SERVICE_BUREAU_FEE_AMOUNT}");
			sb.Append("{TRANSMITTER_FEE_AMOUNT}");
			sb.Append("{EPS_FEE_AMOUNT}");
			sb.Append("{CARD_NUMBER}");
			sb.Append("{TAXPAYER_FIRSTNAME}");
			sb.Append("{TAXPAYER_LASTNAME}");
			sb.Append("{TAXPAYER_MIDDLENAME}");
			sb.Append("{TAXPAYER_SSN}");
			sb.Append("{TAXPAYER_DATE_OF_BIRTH}");
			sb.Append("{TAXPAYER_STREET_ADDRESS1}");
			sb.Append("{TAXPAYER_STREET_ADDRESS2}");
			sb.Append("{TAXPAYER_CITY}");
			sb.Append("{TAXPAYER_STATE}");
			sb.Append("{TAXPAYER_ZIPCODE}");
			sb.Append("{TAXPAYER_ID_NUMBER}");
			sb.Append("{TAXPAYER_ID_TYPE}");
			sb.Append("{TAXPAYER_ID_ISSUE_DATE}");
			sb.Append("{TAXPAYER_ID_EXPIRATION_DATE}");
			sb.Append("{TAXPAYER_ID_ISSUE_STATE}");
			sb.Append("{TAXPAYER_ID_ISSUE_COUNTRY}");
			sb.Append("{TAXPAYER_EMAILADDRESS}");
			sb.Append("{TAXPAYER_EMAILADDRESS_ALLOW_NOTIFICATION}");
			sb.Append("{TAXPAYER_PRIMARY_PHONE}");
			sb.Append("{TAXPAYER_PRIMARY_PHONE_TYPE}");
			sb.Append("{TAXPAYER_PRIMARY_PHONE_ALLOW_SMS}");
			sb.Append("{TAXPAYER_SECURITY_QUESTION}");
			sb.Append("{TAXPAYER_SECURITY_ANSWER}");
			sb.Append("{TAXPAYER_PREFERRED_LANGUAGE}");
			sb.Append("{TAXPAYER_SECONDARY_PHONE}");
			sb.Append("{TAXPAYER_SECONDARY_PHONE_TYPE}");
			sb.Append("{TAXPAYER_SECONDARY_PHONE_ALLOW_SMS}");
			sb.Append("{TAXPAYER_DECEASED}");
			sb.Append("{SPOUSE_FIRSTNAME}");
			sb.Append("{SPOUSE_LASTNAME}");
			sb.Append("{SPOUSE_MIDDLENAME}");
			sb.Append("{SPOUSE_SSN}");
			sb.Append("{SPOUSE_DATE_OF_BIRTH}");
			sb.Append("{SPOUSE_STREET_ADDRESS1}");
			sb.Append("{SPOUSE_STREET_ADDRESS2}");
			sb.Append("{SPOUSE_CITY}");
			sb.Append("{SPOUSE_STATE}");
			sb.Append("{SPOUSE_ZIPCODE}");
			sb.Append("{SPOUSE_ID_NUMBER}");
			sb.Append("{SPOUSE_ID_TYPE}");
			sb.Append("{SPOUSE_ID_ISSUE_DATE}");
			sb.Append("{SPOUSE_ID_EXPIRATION_DATE}");
			sb.Append("{SPOUSE_ID_ISSUE_STATE}");
			sb.Append("{SPOUSE_ID_ISSUE_COUNTRY}");
			sb.Append("{SPOUSE_DECEASED}");
			sb.Append("{ALTERNATE_TAXPAYER_ID}");
			sb.Append("{CONSENT_TO_USE}");
			sb.Append("{CONSENT_TO_DISCLOSE}");
			sb.Append("{PRODUCT_APPLICATION_FORM}");
			sb.Append("{FEES_OVER_400_FORM}");
			sb.Append("{IRS_SUBMISSIONID}");
			sb.Append("{APPLICATION_DATE}");
			sb.Append("{EPS_ROUTING_NUMBER}");
			sb.Append("{EPS_ACCOUNT_NUMBER}");
			sb.Append("{IRS_ACKDATE}");
			sb.Append("{IRS_ACKCODE}");
			sb.Append("{IRS_TRANSMISSION_JULIAN_DAY}");
			sb.Append("{IRS_TRANSMISSION_SEQUENCE}");
			sb.Append("{TRANSMITTER_ETIN}");
			sb.Append("{TAXPREPARER_PTIN}");
			sb.Append("{AUDIT_PROTECTION_PROGRAM}");
			sb.Append("{AUDIT_PROTECTION_PROGRAM_FEE}");
			sb.Append("{AUDIT_PROTECTION_PROGRAM_ERO_ADD_ON_FEE}");
			sb.Append("{EITC}");
			sb.Append("{EITC_AMOUNT}");
			sb.Append("{ANCILLARY_PRODUCT2_PROVIDER}");
			sb.Append("{ANCILLARY_PRODUCT2_FEE}");
			sb.Append("{ANCILLARY_PRODUCT3_PROVIDER}");
			sb.Append("{ANCILLARY_PRODUCT3_FEE}");
			sb.Append("{DEVICEID}");
			sb.Append("{OLF}");
			sb.Append("{THIRD_PARTY_ACCOUNT_NUMBER}");
			sb.Append("{IP_ADDRESS}");
			sb.Append("{TAX_RETURN_STARTED}");
			sb.Append("{TAX_RETURN_COMPLETED}");
			sb.Append("{IRS_SUBMISSION_DATE}");
			sb.Append("{FRAUD_SCORE}");
			sb.Append("{ADVANCE_APPLICATION_PRE_ACK_INDICATOR}");
			sb.Append("{ADVANCE_APPLICATION_REQUESTED_LOAN_LEVEL}");
			sb.Append("{ADVANCE_APPLICATION_TAXPAYER_PRIOR_EXPERIENCE}");
			sb.Append("{ADVANCE_APPLICATION_TAXPAYER_PRIOR_YEAR_CONSENT}");
			sb.Append("{ADVANCE_APPLICATION_PRIOR_YEAR_FUNDING_RATIO}");
			sb.Append("{ADVANCE_APPLICATION_TAXPAYER_ACTIVE_MILITARY}");
			sb.Append("{ADVANCE_APPLICATION_SPOUSE_ACTIVE_MILITARY}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_RETURN_CARRIED_FORWARD}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_FORM}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_TOTAL_TAX}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_TOTAL_WITHHOLDING}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_W2_OWNER}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_NAME}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_EIN}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_ADDRESSLINE1}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_ADDRESSLINE2}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_CITY}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_STATE}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_ZIP}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_ADVANCED_EIC}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_DEPENDENT_CARE_BENEFITS}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_MEDICARE_TAX}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_MEDICARE_WAGES}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_SOCIAL_SECURITY_TAX}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_SOCIAL_SECURITY_TIPS}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_SOCIAL_SECURITY_WAGES}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_TIPS}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_WAGES}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_WITHHOLDING}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_W2S_EMPLOYER_USECODES}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_DEPENDENTS_INCLUDED_IN_EIC}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_DEPENDENTS_FIRSTNAME}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_DEPENDENTS_LASTNAME}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_FORM4136}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_FORM4684}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_FORM4852}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_FORM4868}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_FORM8379}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_FORM8812}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_FORM8839}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_FORM8862}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_FORM8888}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_FORM1310}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_FORM1099R}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_SCHEDULEA}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_SCHEDULEA_AMOUNT}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_SCHEDULEC}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_SCHEDULEE}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_SCHEDULEF}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_ADDITIONAL_CHILD_TAX_CREDIT}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_EDUCATION_TAX_CREDIT}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_EARNED_INCOME_CREDIT}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_RETIREMENT_SAVINGS_CONTRIBUTION_CREDIT}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_TOTAL_CHILD_TAX_CREDIT}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_TOTAL_CREDITS}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_CASH_CONTRIBUTIONS}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_MORTGAGE_INTEREST}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_NON_CASH_CHARITABLE_CONTRIBUTIONS}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_REAL_ESTATE_TAXES}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_TUITION_AND_FEES}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_ADJUSTED_GROSS_INCOME}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_SOCIAL_SECURITY_INCOME}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_TAXABLE_INCOME}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_TOTAL_WAGES}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_LINE2439_PAYMENTS}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_LINE4136_PAYMENTS}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_LINE8885_PAYMENTS}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_LINE5695A_PAYMENTS}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_LINE5695B_PAYMENTS}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_ESTIMATED_TAX_PAYMENTS}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_RECOVERY_REBATE_CREDIT}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_AMERICAN_OPPORTUNITY_CREDIT}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_AMOUNTS_FROM_SCH3_REFUNDABLE_TOTAL_CREDITS}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_AMOUNTS_FROM_SCH3_NON_REFUNDABLE_TOTAL_CREDITS}");
			sb.Append("{ADVANCE_APPLICATION_TAXRETURN_ADVANCE_CTC}");
			sb.Append("{ADVANCE_APPLICATION_STATEREFUNDS_STATE_CODE}");
			sb.Append("{ADVANCE_APPLICATION_STATEREFUNDS_REFUND_AMOUNT}");
			sb.Append("{ADVANCE_APPLICATION_STATEREFUNDS_ERC_APPLIED}");
			sb.Append("{RECORD_DATA}");
			sb.Append("{ADDINT}");
			sb.Append("{ADDDTE}");
			sb.Append("{UPDINT}");
			sb.Append("{UPDDTE}");
			sb.Append("{NOTES}");
			// The rewrite runs in this order. First every boundary }{ becomes "], [", then the one
			// remaining opening brace becomes "[", then the one remaining closing brace becomes
			// "]". For example, {A}{B}{C} becomes [A], [B], [C]. It must run before any value is
			// appended, because a value containing braces such as "x}{y" would otherwise be
			// rewritten as well.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			
			// Append the Values
			sb.Append(") VALUES (");
			// Every value, numbers included, is wrapped in single quotes and followed by a comma
			// and space. The database must convert each string literal to its column's type. The
			// integer key renders as plain digits, for example '42'.
			sb.Append($"'{Extmetabankbankapp.ExtMetabankBankAppID.ToString()}', ");
			// String properties have each single quote doubled so the literal stays closed. For
			// example, it's becomes 'it''s'. The null-conditional Replace means a null property
			// interpolates as nothing, so the column receives an empty quoted string rather than
			// SQL NULL.
			sb.Append($"'{Extmetabankbankapp.ProcessStatus?.Replace("'", "''")}', ");
			// DateTime properties use a fixed pattern with a literal T between date and time and
			// no fractional seconds. Any milliseconds on the model are dropped from the stored
			// value.
			sb.Append($"'{Extmetabankbankapp.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Extmetabankbankapp.ReturnID.ToString()}', ");
			sb.Append($"'{Extmetabankbankapp.Type?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SubType?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.EpsProgram?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxReturnType?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TransmitterTaxpayerGuid?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TransmitterLocationId?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TransmitterApplicationId?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.FilingStatus?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.DisbursementType?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxYear?.Replace("'", "''")}', ");
			// Float amounts are formatted with the invariant culture so the decimal separator is
			// always a period. For example, 12.5 renders as '12.5' even when the current culture
			// would write 12,5, which would not parse as a number.
			sb.Append($"'{Extmetabankbankapp.RefundAmount.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.EfileFee.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.Ero3Fee.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.Ero4Fee.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.Ero4FeePayToEfin?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.BankAccountType?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.BankRoutingNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.BankAccountNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.StateIncluded?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.StateRefund.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.OfficeEfin?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.ParentOfficeEfin?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxPreparationFeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.ServiceBureauFeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.TransmitterFeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.EpsFeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.CardNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerFirstname?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerLastname?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerMiddlename?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerSsn?.Replace("'", "''")}', ");
			// Taxpayer dates use the same fixed date pattern. The spouse dates further down are
			// strings and are written with quote doubling instead, mirroring how ToModel reads
			// each group.
			sb.Append($"'{Extmetabankbankapp.TaxpayerDateOfBirth:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerStreetAddress1?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerStreetAddress2?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerCity?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerState?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerZipcode?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerIdNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerIdType?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerIdIssueDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerIdExpirationDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerIdIssueState?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerIdIssueCountry?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerEmailaddress?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerEmailaddressAllowNotification?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerPrimaryPhone?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerPrimaryPhoneType?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerPrimaryPhoneAllowSms?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerSecurityQuestion?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerSecurityAnswer?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerPreferredLanguage?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerSecondaryPhone?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerSecondaryPhoneType?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerSecondaryPhoneAllowSms?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpayerDeceased?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseFirstname?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseLastname?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseMiddlename?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseSsn?.Replace("'", "''")}', ");
			// Spouse date of birth is written as text exactly as held on the model, so the
			// database receives whatever format that string already has.
			sb.Append($"'{Extmetabankbankapp.SpouseDateOfBirth?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseStreetAddress1?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseStreetAddress2?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseCity?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseState?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseZipcode?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseIdNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseIdType?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseIdIssueDate?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseIdExpirationDate?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseIdIssueState?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseIdIssueCountry?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.SpouseDeceased?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AlternateTaxpayerId?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.ConsentToUse?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.ConsentToDisclose?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.ProductApplicationForm?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.FeesOver400Form?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.IrsSubmissionid?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.ApplicationDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Extmetabankbankapp.EpsRoutingNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.EpsAccountNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.IrsAckdate?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.IrsAckcode?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.IrsTransmissionJulianDay?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.IrsTransmissionSequence?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TransmitterEtin?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxpreparerPtin?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AuditProtectionProgram?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AuditProtectionProgramFee.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AuditProtectionProgramEroAddOnFee.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.EITC?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.EitcAmount.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AncillaryProduct2Provider?.Replace("'", "''")}', ");
			// Ancillary product fees are strings on the model, so they are quote-escaped text
			// rather than invariant-culture numbers like the other fees.
			sb.Append($"'{Extmetabankbankapp.AncillaryProduct2Fee?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AncillaryProduct3Provider?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AncillaryProduct3Fee?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.DeviceID?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.OLF?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.ThirdPartyAccountNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.IPAddress?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxReturnStarted?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.TaxReturnCompleted?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.IrsSubmissionDate?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.FraudScore?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationPreAckIndicator?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationRequestedLoanLevel?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxpayerPreviousExperience?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxpayerPriorYearConsent?.Replace("'", "''")}', ");
			// Ratio values follow the same invariant-culture float formatting, so a value such as
			// 0.75 is written as '0.75'.
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationPriorYearFundingRatio.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxpayerActiveMilitary?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationSpouseActiveMilitary?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnReturnCarriedForward?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnForm?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnTotalTax.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnTotalWithholding.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sW2Owner?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sEmployerName?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sEIN?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sEmployerAddressLine1?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sEmployerAddressLine2?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sEmployerCity?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sEmployerState?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sEmployerZipCode?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sAdvancedEIC.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sDependentCareBenefits.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sMedicareTax.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sMedicareWages.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sSocialSecurityTax.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sSocialSecurityTips.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sSocialSecurityWages.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sTips.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sWages.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sWithholding.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnW2sEmployerUseCodes?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnDependentsIncludedInEIC?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnDependentsFirstName?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnDependentsLastName?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnForm4136?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnForm4684?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnForm4852?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnForm4868?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnForm8379?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnForm8812?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnForm8839?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnForm8862?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnForm8888?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnForm1310?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnForm1099R?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnScheduleA?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnScheduleAAmount.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnScheduleC.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnScheduleE.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnScheduleF.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnAdditionalChildTaxCredit.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnEducationTaxCredit.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnEarnedIncomeCredit.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnRetirementSavingsContributionCredit.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnTotalChildTaxCredit.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnTotalCredits.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnCashContributions.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnMortgageInterest.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnNonCashCharitableContributions.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnRealEstateTaxes.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnTuitionAndFees.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnAdjustedGrossIncome.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnSocialSecurityIncome.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnTaxableIncome.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnTotalWages.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnLine2439Payments.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnLine4136Payments.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnLine8885Payments.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnLine5695APayments.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnLine5695BPayments.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnEstimatedTaxPayments.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnRecoveryRebateCredit.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnAmericanOpportunityCredit.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnAmountsFromSch3RefundableTotalCredits.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnAmountsFromSch3NonRefundableTotalCredits.ToString(CultureInfo.InvariantCulture)}', ");
			// The last of the float columns in the tax-return group, still using invariant
			// formatting. The state-refund values that follow go in the same order as their column
			// tokens above.
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationTaxReturnAdvanceCTC.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationStateRefundsStateCode?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationStateRefundsRefundAmount.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.AdvanceApplicationStateRefundsERCApplied.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Extmetabankbankapp.RecordData?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AddInt?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Extmetabankbankapp.UpdateInt?.Replace("'", "''")}', ");
			sb.Append($"'{Extmetabankbankapp.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			// The final value is appended with the same trailing comma and space as all the
			// others, so every value line can be written identically.
			sb.Append($"'{Extmetabankbankapp.Notes?.Replace("'", "''")}', ");
			// Removes the last two characters, the comma and space left by the final value, so the
			// list closes cleanly. This depends on every value line ending in exactly ", ".
			sb.Length -= 2;
			sb.Append(")");
			// The finished text has the form INSERT INTO [table] ([col1], [col2], ...) VALUES
			// ('v1', 'v2', ...), with one value per column token.
			string query = sb.ToString();
			// The statement runs immediately and once. Any database error, such as a duplicate key
			// or a failed type conversion of a quoted literal, surfaces from ExecuteNonQuery,
			// because nothing here catches it.
			ExecuteNonQuery(query);

			return null;

		}

		/// <summary>
		/// Inserts the items one at a time by calling the single-item Add. Each item is its own
		/// statement, so a failure on one item leaves the earlier items inserted.
		/// </summary>
		public int Add(List<ExtMetabankBankApp> list)
		{
			// A null list throws when the foreach begins, and an empty list issues no statements
			// at all.
			foreach (ExtMetabankBankApp add in list)
			{
				Add(add);
			}
			// The returned number is the count of items passed in, not a count reported back by
			// the database. An empty list returns 0.
			return list.Count;
		}

		/// <summary>
		/// Overwrites a single column of the row whose key matches, setting it to the given text.
		/// Both the column name and the value are taken from the caller.
		/// </summary>
		public void UpdateField(int extMetabankBankAppID, string fieldName, string value)
		{
			// The column name is bracket-quoted with any ] doubled, so A]B becomes [A]]B]. The
			// value is always written as a quoted string with single quotes doubled, and a null
			// value becomes an empty quoted string. Numeric and date columns therefore depend on
			// the database converting that text.
			string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			// The key is an int, so this clause carries only digits and an optional minus sign. A
			// key with no matching row updates nothing and raises no error here.
			query += $"[EXT_METABANK_BANKAPPID] = {extMetabankBankAppID}";
			ExecuteNonQuery(query);
		}
		/// <summary>
		/// Convenience overload that unpacks a change request into a field name and its data and
		/// forwards them to the string overload.
		/// </summary>
		public void UpdateField(int extMetabankBankAppID, ChangeRequest change)
		{
			// All escaping and statement building happens in the string overload, so both entry
			// points produce identical SQL for the same name and data.
			UpdateField(extMetabankBankAppID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Applies a batch of field changes to one row by issuing one UPDATE per listed field name.
		/// For example, three names in FieldUpdates produce three separate statements, run in list
		/// order.
		/// </summary>
		public void Update(int extMetabankBankAppID, BatchUpdateModel< CommonLayer.Data.Model.SQL.Tables.ExtMetabankBankApp> update)
		{
			// Only the names listed in FieldUpdates are written. Other properties on update.Item
			// are not sent, whatever their values.
			foreach(string key in update.FieldUpdates)
			{
				// Each field's value comes from update.Item.GetValue with the same key. A failure
				// on one field stops the loop, leaving earlier fields already updated and later
				// ones unchanged.
				UpdateField(extMetabankBankAppID, key, update.Item.GetValue(key));
			}
		}

		/// <summary>
		/// Removes the row whose key matches. A key with no matching row deletes nothing and does
		/// not throw here.
		/// </summary>
		public void Delete(int extMetabankBankAppID)
		{
			// The table name is written as a literal here rather than built from TABLE_NAME, so
			// both must be kept in step.
			string query = "DELETE FROM [EXT_METABANK_BANKAPP] WHERE ";
			query += $"[EXT_METABANK_BANKAPPID] = {extMetabankBankAppID}";
			// Runs the delete immediately through the inherited ExecuteNonQuery. Nothing here
			// catches database errors such as a constraint violation, so they propagate to the
			// caller.
			ExecuteNonQuery(query);
		}
	}
}
