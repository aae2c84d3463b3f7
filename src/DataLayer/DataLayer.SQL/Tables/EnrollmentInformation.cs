/*
 * Maps rows of the ENROLLMENT_INFORMATION table to and from the EnrollmentInformation model by
 * building SQL text and handing it to the base class's GetData, GetCount and ExecuteNonQuery.
 * Reads go through ToModel, which copies each column of a DataRow into the matching property.
 * Writes build INSERT, UPDATE or DELETE statements with the values inlined as quoted literals and
 * single quotes doubled. Get, UpdateField and Delete address a row by the pair
 * ENROLLMENT_INFORMATIONID and OFFICEID. Update and the list form of Add fan out to the single-row
 * methods, one statement per field or item, and the class declares no fields besides the
 * table-name constant.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data; // DataTable, DataRow
using System.Globalization;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
  /// <summary>
  /// Provides Create, Read, Update and Delete functions for the Enrollment database
  /// </summary>
  public class EnrollmentInformationDB : BaseSQLTable
  {
    #region Static Fields

    /// <summary>
    /// The current table name
    /// </summary>
    public const string TABLE_NAME = "ENROLLMENT_INFORMATION";
    #endregion

    #region Methods

    /// <summary>
    /// Convert a database row to a Enrollment Information model
    /// </summary>
    /// <param name="row"></param>
    /// <returns></returns>
    private EnrollmentInformation ToModel(DataRow row)
    {
      // The model is created before the try block so that a partly filled object can still be
      // returned if a conversion fails. Its properties keep their initial values until the
      // assignments below overwrite them.
      EnrollmentInformation enrollmentInformation = new EnrollmentInformation();

      // All column copies share one try block, so the first column that is missing from the row or
      // fails to convert stops the copying. Properties assigned before it hold row data and all
      // later ones keep their initial values. For example, if the row has no SHIP_TO column,
      // ShipTo and every property after it stay unset.
      try
      {
        // Integer columns pass through the base class's DbValue before Convert.ToInt32, while text
        // columns go straight to Convert.ToString. The column names here must match those used in
        // Add and any fieldName given to UpdateField, because the row indexer looks them up by
        // name.
        enrollmentInformation.EnrollmentInformationID = Convert.ToInt32(DbValue(row["ENROLLMENT_INFORMATIONID"]));
        // OFFICEID is the second half of the key that Get, UpdateField and Delete filter on, so a
        // model returned here carries both values needed to address its row again.
        enrollmentInformation.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
        // Convert.ToString turns a DBNull column value into an empty string, so a NULL text column
        // reads back as "" rather than null. Add then writes that back as an empty quoted literal,
        // not as NULL. Converting to string does not fail, so in this method only a missing column
        // or the int, float and DateTime conversions can end the copy early.
        enrollmentInformation.BusinessName = Convert.ToString(row["BUSINESS_NAME"]);
        // The employer identification number is kept as text, so separators and any leading zeros
        // are preserved exactly as stored.
        enrollmentInformation.TaxOfficeEmployerIdentificationNumber = Convert.ToString(row["TAX_OFFICE_EMPLOYER_IDENTIFICATION_NUMBER"]);
        enrollmentInformation.DoingBusinessAs = Convert.ToString(row["DOING_BUSINESS_AS"]);
        enrollmentInformation.BusinessPhysicalLocationAddress = Convert.ToString(row["BUSINESS_PHYSICAL_LOCATION_ADDRESS"]);
        enrollmentInformation.BusinessPhysicalLocationZipCode = Convert.ToString(row["BUSINESS_PHYSICAL_LOCATION_ZIP_CODE"]);
        enrollmentInformation.BusinessPhysicalLocationCity = Convert.ToString(row["BUSINESS_PHYSICAL_LOCATION_CITY"]);
        enrollmentInformation.BusinessPhysicalLocationState = Convert.ToString(row["BUSINESS_PHYSICAL_LOCATION_STATE"]);
        enrollmentInformation.BusinessType = Convert.ToString(row["BUSINESS_TYPE"]);
        // YEARS_IN_BUSINESS is read as a string, so any text, including an empty string, is
        // accepted without conversion. The other YEARS_* columns further down follow the same
        // rule.
        enrollmentInformation.YearsInBusiness = Convert.ToString(row["YEARS_IN_BUSINESS"]);
        enrollmentInformation.WebsiteAddress = Convert.ToString(row["WEBSITE_ADDRESS"]);
        enrollmentInformation.BusinessEfin = Convert.ToString(row["BUSINESS_EFIN"]);
        enrollmentInformation.MasterEfin = Convert.ToString(row["MASTER_EFIN"]);
        // ServiceBureauID is the only integer among the service bureau columns. The EFIN fields
        // around it stay text, so leading zeros in them survive a read and a later Add.
        enrollmentInformation.ServiceBureauID = Convert.ToInt32(DbValue(row["SERVICE_BUREAU_ID"]));
        enrollmentInformation.ServiceBureauEfin = Convert.ToString(row["SERVICE_BUREAU_EFIN"]);
        enrollmentInformation.SuperServiceBureauEfin = Convert.ToString(row["SUPER_SERVICE_BUREAU_EFIN"]);
        enrollmentInformation.EFINOwner = Convert.ToString(row["EFIN_OWNER"]);
        // The EFIN owner block, like the business owner and office control person blocks below,
        // keeps dates of birth, ID expiration dates and phone numbers as plain strings. No date
        // parsing or format check happens here, and whatever text the column holds is copied as
        // is.
        enrollmentInformation.EFINOwnerNamePrefix = Convert.ToString(row["EFIN_OWNER_NAME_PREFIX"]);
        enrollmentInformation.EFINOwnerFirstName = Convert.ToString(row["EFIN_OWNER_FIRST_NAME"]);
        enrollmentInformation.EFINOwnerMiddleInitial = Convert.ToString(row["EFIN_OWNER_MIDDLE_INITIAL"]);
        enrollmentInformation.EFINOwnerLastName = Convert.ToString(row["EFIN_OWNER_LAST_NAME"]);
        enrollmentInformation.EFINOwnerDateOfBirth = Convert.ToString(row["EFIN_OWNER_DATE_OF_BIRTH"]);
        enrollmentInformation.EFINOwnerSSN = Convert.ToString(row["EFIN_OWNER_SSN"]);
        enrollmentInformation.EFINOwnerEmailAddress = Convert.ToString(row["EFIN_OWNER_EMAIL_ADDRESS"]);
        enrollmentInformation.EFINOwnerCellPhone = Convert.ToString(row["EFIN_OWNER_CELL_PHONE"]);
        enrollmentInformation.EFINOwnerHomePhone = Convert.ToString(row["EFIN_OWNER_HOME_PHONE"]);
        enrollmentInformation.EFINOwnersOfficePhoneNumber = Convert.ToString(row["EFIN_OWNERS_OFFICE_PHONE_NUMBER"]);
        enrollmentInformation.EFINOwnerAddress = Convert.ToString(row["EFIN_OWNER_ADDRESS"]);
        enrollmentInformation.EFINOwnerZipCode = Convert.ToString(row["EFIN_OWNER_ZIP_CODE"]);
        enrollmentInformation.EFINOwnerCity = Convert.ToString(row["EFIN_OWNER_CITY"]);
        enrollmentInformation.EFINOwnerState = Convert.ToString(row["EFIN_OWNER_STATE"]);
        enrollmentInformation.EFINOwnerIDType = Convert.ToString(row["EFIN_OWNER_ID_TYPE"]);
        enrollmentInformation.EFINOwnerIDNumber = Convert.ToString(row["EFIN_OWNER_ID_NUMBER"]);
        enrollmentInformation.EFINOwnerIDIssueState = Convert.ToString(row["EFIN_OWNER_ID_ISSUE_STATE"]);
        enrollmentInformation.EFINOwnerIDExpirationDate = Convert.ToString(row["EFIN_OWNER_ID_EXPIRATION_DATE"]);
        enrollmentInformation.EFINOwnerPtin = Convert.ToString(row["EFIN_OWNER_PTIN"]);
        // NUMBER_OF_BUSINESS_PRINCIPLES is read as text, unlike the PRIOR_YEAR_ACTUAL_NUMBER_OF_*
        // columns further down, which are converted to int.
        enrollmentInformation.NumberOfBusinessPrinciples = Convert.ToString(row["NUMBER_OF_BUSINESS_PRINCIPLES"]);
        enrollmentInformation.BusinessOwnerNamePrefix = Convert.ToString(row["BUSINESS_OWNER_NAME_PREFIX"]);
        enrollmentInformation.BusinessOwnersFirstName = Convert.ToString(row["BUSINESS_OWNERS_FIRST_NAME"]);
        enrollmentInformation.BusinessOwnerMiddleName = Convert.ToString(row["BUSINESS_OWNER_MIDDLE_NAME"]);
        enrollmentInformation.BusinessOwnersLastName = Convert.ToString(row["BUSINESS_OWNERS_LAST_NAME"]);
        enrollmentInformation.BusinessOwnersDateOfBirth = Convert.ToString(row["BUSINESS_OWNERS_DATE_OF_BIRTH"]);
        enrollmentInformation.BusinessOwnersSSN = Convert.ToString(row["BUSINESS_OWNERS_SSN"]);
        enrollmentInformation.BusinessOwnersEmailAddress = Convert.ToString(row["BUSINESS_OWNERS_EMAIL_ADDRESS"]);
        enrollmentInformation.BusinessOwnerCellphone = Convert.ToString(row["BUSINESS_OWNER_CELLPHONE"]);
        enrollmentInformation.BusinessOwnerHomePhone = Convert.ToString(row["BUSINESS_OWNER_HOME_PHONE"]);
        enrollmentInformation.BusinessOwnerPercentOwnership = Convert.ToString(row["BUSINESS_OWNER_PERCENT_OWNERSHIP"]);
        enrollmentInformation.BusinessOwnerAddress = Convert.ToString(row["BUSINESS_OWNER_ADDRESS"]);
        enrollmentInformation.BusinessOwnersZipCode = Convert.ToString(row["BUSINESS_OWNERS_ZIP_CODE"]);
        enrollmentInformation.BusinessOwnersCity = Convert.ToString(row["BUSINESS_OWNERS_CITY"]);
        enrollmentInformation.BusinessOwnersState = Convert.ToString(row["BUSINESS_OWNERS_STATE"]);
        enrollmentInformation.BusinessOwnerCountry = Convert.ToString(row["BUSINESS_OWNER_COUNTRY"]);
        enrollmentInformation.BusinessOwnerIdType = Convert.ToString(row["BUSINESS_OWNER_ID_TYPE"]);
        enrollmentInformation.BusinessOwnerIdNumber = Convert.ToString(row["BUSINESS_OWNER_ID_NUMBER"]);
        enrollmentInformation.BusinessOwnerIdIssueState = Convert.ToString(row["BUSINESS_OWNER_ID_ISSUE_STATE"]);
        enrollmentInformation.BusinessOwnerIdExpirationDate = Convert.ToString(row["BUSINESS_OWNER_ID_EXPIRATION_DATE"]);
        // The column and property names spelled BUSINES_OWNER_PTIN and BusinesOwnerPtin are used
        // as they stand. Add uses the same spellings, and all of them must stay in step with the
        // table.
        enrollmentInformation.BusinesOwnerPtin = Convert.ToString(row["BUSINES_OWNER_PTIN"]);
        enrollmentInformation.OfficeControlPersonNamePrefix = Convert.ToString(row["OFFICE_CONTROL_PERSON_NAME_PREFIX"]);
        enrollmentInformation.OfficeControlPersonFirstName = Convert.ToString(row["OFFICE_CONTROL_PERSON_FIRST_NAME"]);
        enrollmentInformation.OfficeControlPersonMiddleName = Convert.ToString(row["OFFICE_CONTROL_PERSON_MIDDLE_NAME"]);
        enrollmentInformation.OfficeControlPersonLastName = Convert.ToString(row["OFFICE_CONTROL_PERSON_LAST_NAME"]);
        enrollmentInformation.OfficeControlPersonDateOfBirth = Convert.ToString(row["OFFICE_CONTROL_PERSON_DATE_OF_BIRTH"]);
        enrollmentInformation.OfficeControlPersonSsn = Convert.ToString(row["OFFICE_CONTROL_PERSON_SSN"]);
        enrollmentInformation.OfficeControlPersonEmailAddress = Convert.ToString(row["OFFICE_CONTROL_PERSON_EMAIL_ADDRESS"]);
        enrollmentInformation.OfficeControlPersonCellPhone = Convert.ToString(row["OFFICE_CONTROL_PERSON_CELL_PHONE"]);
        enrollmentInformation.OfficeControlPersonHomePhone = Convert.ToString(row["OFFICE_CONTROL_PERSON_HOME_PHONE"]);
        enrollmentInformation.OfficeControlPersonAddress = Convert.ToString(row["OFFICE_CONTROL_PERSON_ADDRESS"]);
        enrollmentInformation.OfficeControlPersonZip = Convert.ToString(row["OFFICE_CONTROL_PERSON_ZIP"]);
        enrollmentInformation.OfficeControlPersonCity = Convert.ToString(row["OFFICE_CONTROL_PERSON_CITY"]);
        enrollmentInformation.OfficeControlPersonState = Convert.ToString(row["OFFICE_CONTROL_PERSON_STATE"]);
        enrollmentInformation.OfficeControlPersonCountry = Convert.ToString(row["OFFICE_CONTROL_PERSON_COUNTRY"]);
        enrollmentInformation.OfficeControlPersonIdType = Convert.ToString(row["OFFICE_CONTROL_PERSON_ID_TYPE"]);
        enrollmentInformation.OfficeControlPersonIdNumber = Convert.ToString(row["OFFICE_CONTROL_PERSON_ID_NUMBER"]);
        enrollmentInformation.OfficeControlPersonIdIssueState = Convert.ToString(row["OFFICE_CONTROL_PERSON_ID_ISSUE_STATE"]);
        enrollmentInformation.OfficeControlPersonIdExpirationDate = Convert.ToString(row["OFFICE_CONTROL_PERSON_ID_EXPIRATION_DATE"]);
        enrollmentInformation.OfficeControlPersonPtin = Convert.ToString(row["OFFICE_CONTROL_PERSON_PTIN"]);
        enrollmentInformation.OfficeControlPersonJobTitle = Convert.ToString(row["OFFICE_CONTROL_PERSON_JOB_TITLE"]);
        // NUMBER_OF_PERSONNEL_IN_OFFICE is text, unlike REQUESTED_NUMBER_OF_CHECKS_NEEDED below,
        // which is converted to int. Moving a column from the text group to the int group means
        // bad data in it can then stop the copy.
        enrollmentInformation.NumberOfPersonnelInOffice = Convert.ToString(row["NUMBER_OF_PERSONNEL_IN_OFFICE"]);
        enrollmentInformation.OfficeType = Convert.ToString(row["OFFICE_TYPE"]);
        enrollmentInformation.OfficeLocationType = Convert.ToString(row["OFFICE_LOCATION_TYPE"]);
        enrollmentInformation.ShipTo = Convert.ToString(row["SHIP_TO"]);
        enrollmentInformation.ShippingAddressLine1 = Convert.ToString(row["SHIPPING_ADDRESS_LINE1"]);
        enrollmentInformation.ShippingAddressLine2 = Convert.ToString(row["SHIPPING_ADDRESS_LINE2"]);
        enrollmentInformation.ShippingAddressZipcode = Convert.ToString(row["SHIPPING_ADDRESS_ZIPCODE"]);
        enrollmentInformation.ShippingAddressCity = Convert.ToString(row["SHIPPING_ADDRESS_CITY"]);
        enrollmentInformation.ShippingAddressState = Convert.ToString(row["SHIPPING_ADDRESS_STATE"]);
        // PATHWARD_EPS, PATHWARD_RA, REFUNDO and TPG are separate text columns, and their text is
        // copied unchanged.
        enrollmentInformation.PathwardEps = Convert.ToString(row["PATHWARD_EPS"]);
        enrollmentInformation.PathwardRa = Convert.ToString(row["PATHWARD_RA"]);
        enrollmentInformation.Refundo = Convert.ToString(row["REFUNDO"]);
        enrollmentInformation.TPG = Convert.ToString(row["TPG"]);
        // The refused-for-renewal column is copied as text, and ToModel does not map it to a bool.
        enrollmentInformation.PriorYearBankProductProvider = Convert.ToString(row["PRIOR_YEAR_BANK_PRODUCT_PROVIDER"]);
        enrollmentInformation.PriorYearBankProductProviderRefusedForRenewal = Convert.ToString(row["PRIOR_YEAR_BANK_PRODUCT_PROVIDER_REFUSED_FOR_RENEWAL"]);
        // The prior-year counts go through DbValue and Convert.ToInt32. If the value arrives as a
        // decimal or double, Convert rounds it to the nearest even integer, so 2.5 becomes 2. A
        // value beyond the Int32 range throws OverflowException, which the catch below turns into
        // a partly filled model.
        enrollmentInformation.PriorYearActualNumberOfReturns = Convert.ToInt32(DbValue(row["PRIOR_YEAR_ACTUAL_NUMBER_OF_RETURNS"]));
        enrollmentInformation.PriorYearActualNumberOfBankProducts = Convert.ToInt32(DbValue(row["PRIOR_YEAR_ACTUAL_NUMBER_OF_BANK_PRODUCTS"]));
        enrollmentInformation.PriorYearActualNumberOfBankProductsFunded = Convert.ToInt32(DbValue(row["PRIOR_YEAR_ACTUAL_NUMBER_OF_BANK_PRODUCTS_FUNDED"]));
        enrollmentInformation.PriorYearActualNumberOfAdvances = Convert.ToInt32(DbValue(row["PRIOR_YEAR_ACTUAL_NUMBER_OF_ADVANCES"]));
        // Percentage and amount columns are read as single-precision float through
        // Convert.ToSingle. Add writes them back with the invariant culture, so the decimal
        // separator stays a period.
        enrollmentInformation.PriorYearFundingRatePercentage = Convert.ToSingle(DbValue(row["PRIOR_YEAR_FUNDING_RATE_PERCENTAGE"]));
        enrollmentInformation.PriorBankVolumeSource = Convert.ToString(row["PRIOR_BANK_VOLUME_SOURCE"]);
        enrollmentInformation.PriorReturnVolumeSource = Convert.ToString(row["PRIOR_RETURN_VOLUME_SOURCE"]);
        enrollmentInformation.PriorYearTotalPrepFeeAmountPaid = Convert.ToSingle(DbValue(row["PRIOR_YEAR_TOTAL_PREP_FEE_AMOUNT_PAID"]));
        enrollmentInformation.PriorYearEfin = Convert.ToString(row["PRIOR_YEAR_EFIN"]);
        enrollmentInformation.ProjectedNumberOfBankProductsForThisYear = Convert.ToInt32(DbValue(row["PROJECTED_NUMBER_OF_BANK_PRODUCTS_FOR_THIS_YEAR"]));
        enrollmentInformation.NewThisYearToSoftwareCompanyProvider = Convert.ToString(row["NEW_THIS_YEAR_TO_SOFTWARE_COMPANY_PROVIDER"]);
        enrollmentInformation.PriorYearSoftwareCompany = Convert.ToString(row["PRIOR_YEAR_SOFTWARE_COMPANY"]);
        enrollmentInformation.YearsAtCurrentAddress = Convert.ToString(row["YEARS_AT_CURRENT_ADDRESS"]);
        enrollmentInformation.YearsDoingBankProducts = Convert.ToString(row["YEARS_DOING_BANK_PRODUCTS"]);
        enrollmentInformation.YearsDoingEfile = Convert.ToString(row["YEARS_DOING_EFILE"]);
        enrollmentInformation.SoftwarePurchaseAssistance = Convert.ToString(row["SOFTWARE_PURCHASE_ASSISTANCE"]);
        enrollmentInformation.SoftwarePurchaseAssistanceAmountRequested = Convert.ToSingle(DbValue(row["SOFTWARE_PURCHASE_ASSISTANCE_AMOUNT_REQUESTED"]));
        // This agreement time stamp is kept as text, unlike
        // TERMS_SERVICE_AGREEMENT_TIME_DATE_STAMP and ERO_FEE_AGREEMENT_TIME_DATE_STAMP further
        // down, which are converted to DateTime.
        enrollmentInformation.SoftwarePurchaseAssistanceAgreementDateTimeStamp = Convert.ToString(row["SOFTWARE_PURCHASE_ASSISTANCE_AGREEMENT_DATE_TIME_STAMP"]);
        enrollmentInformation.ComputerDeviceId = Convert.ToString(row["COMPUTER_DEVICE_ID"]);
        enrollmentInformation.PreparationFeeBankName = Convert.ToString(row["PREPARATION_FEE_BANK_NAME"]);
        enrollmentInformation.PreparationFeeBankAccountPersonsBusinessNameOnAccount = Convert.ToString(row["PREPARATION_FEE_BANK_ACCOUNT_PERSONS_BUSINESS_NAME_ON_ACCOUNT"]);
        enrollmentInformation.PreparationFeeBankAccountNumber = Convert.ToString(row["PREPARATION_FEE_BANK_ACCOUNT_NUMBER"]);
        enrollmentInformation.PreparationFeeRoutingNumber = Convert.ToString(row["PREPARATION_FEE_ROUTING_NUMBER"]);
        enrollmentInformation.PreparationFeeBankAccountType = Convert.ToString(row["PREPARATION_FEE_BANK_ACCOUNT_TYPE"]);
        enrollmentInformation.CreateSecurityQuestion = Convert.ToString(row["CREATE_SECURITY_QUESTION"]);
        enrollmentInformation.CreateSecurityAnswer = Convert.ToString(row["CREATE_SECURITY_ANSWER"]);
        // The five fee columns are read the same way as the other float columns. Nothing here sums
        // them or checks them against one another.
        enrollmentInformation.ServiceBureauFee = Convert.ToSingle(DbValue(row["SERVICE_BUREAU_FEE"]));
        enrollmentInformation.EroShareOfServiceBureauFee = Convert.ToSingle(DbValue(row["ERO_SHARE_OF_SERVICE_BUREAU_FEE"]));
        enrollmentInformation.TechnologyFee = Convert.ToSingle(DbValue(row["TECHNOLOGY_FEE"]));
        enrollmentInformation.TransmissionFee = Convert.ToSingle(DbValue(row["TRANSMISSION_FEE"]));
        enrollmentInformation.SoftwareFee = Convert.ToSingle(DbValue(row["SOFTWARE_FEE"]));
        enrollmentInformation.CheckPrintingPreferenceTpgOnly = Convert.ToString(row["CHECK_PRINTING_PREFERENCE_TPG_ONLY"]);
        enrollmentInformation.CheckMailingAddressType = Convert.ToString(row["CHECK_MAILING_ADDRESS_TYPE"]);
        enrollmentInformation.BankCheckStockRefundoOnly = Convert.ToString(row["BANK_CHECK_STOCK_REFUNDO_ONLY"]);
        // The requested check count is converted to int like the prior-year counts, so it is
        // subject to the same rounding and overflow rules.
        enrollmentInformation.RequestedNumberOfChecksNeeded = Convert.ToInt32(DbValue(row["REQUESTED_NUMBER_OF_CHECKS_NEEDED"]));
        enrollmentInformation.HoldShipmentDate = Convert.ToString(row["HOLD_SHIPMENT_DATE"]);
        enrollmentInformation.TermsAgreementCreditReportPermission = Convert.ToString(row["TERMS_AGREEMENT_CREDIT_REPORT_PERMISSION"]);
        enrollmentInformation.PreviousViolationsAndFines = Convert.ToString(row["PREVIOUS_VIOLATIONS_AND_FINES"]);
        enrollmentInformation.ComplianceWithStateLocalLaws = Convert.ToString(row["COMPLIANCE_WITH_STATE_LOCAL_LAWS"]);
        enrollmentInformation.EfinVerificationStatus = Convert.ToString(row["EFIN_VERIFICATION_STATUS"]);
        enrollmentInformation.SharedEfin = Convert.ToString(row["SHARED_EFIN"]);
        enrollmentInformation.TaxPreparationLicensing = Convert.ToString(row["TAX_PREPARATION_LICENSING"]);
        // The property ADVERTISING_MARKETING_APPROVAL is named after its column rather than in the
        // PascalCase of its neighbours. Add refers to it by the same name.
        enrollmentInformation.ADVERTISING_MARKETING_APPROVAL = Convert.ToString(row["ADVERTISING_MARKETING_APPROVAL"]);
        enrollmentInformation.MultiOffice = Convert.ToString(row["MULTI_OFFICE"]);
        enrollmentInformation.SpanishMaterial = Convert.ToString(row["SPANISH_MATERIAL"]);
        enrollmentInformation.OfferPreIrsAcknowledgementAdvances = Convert.ToString(row["OFFER_PRE_IRS_ACKNOWLEDGEMENT_ADVANCES"]);
        enrollmentInformation.OfferPostIrsAcknowledgementAdvances = Convert.ToString(row["OFFER_POST_IRS_ACKNOWLEDGEMENT_ADVANCES"]);
        enrollmentInformation.OfferDebitCardDisbursementProgram = Convert.ToString(row["OFFER_DEBIT_CARD_DISBURSEMENT_PROGRAM"]);
        enrollmentInformation.LoanIndicator = Convert.ToString(row["LOAN_INDICATOR"]);
        enrollmentInformation.AuditProPreparationFee = Convert.ToString(row["AUDIT_PRO_PREPARATION_FEE"]);
        // These two agreement stamps, together with ADDDTE and UPDDTE, are the only DateTime
        // conversions. If the first of them fails, AddInt, AddDate, UpdateInt, UpdateDate, Notes
        // and Comments are all left unset.
        enrollmentInformation.TermsServiceAgreementTimeDateStamp = Convert.ToDateTime(DbValue(row["TERMS_SERVICE_AGREEMENT_TIME_DATE_STAMP"]));
        enrollmentInformation.EroFeeAgreementTimeDateStamp = Convert.ToDateTime(DbValue(row["ERO_FEE_AGREEMENT_TIME_DATE_STAMP"]));
        // ADDINT and UPDINT are read as text and ADDDTE and UPDDTE as DateTime. Add writes all
        // four from the model and sets none of them itself, so a caller who wants them stored must
        // fill them first.
        enrollmentInformation.AddInt = Convert.ToString(row["ADDINT"]);
        enrollmentInformation.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
        enrollmentInformation.UpdateInt = Convert.ToString(row["UPDINT"]);
        enrollmentInformation.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
        // NOTES and COMMENTS are the last columns copied, so they are the first left unset when
        // any earlier step fails.
        enrollmentInformation.Notes = Convert.ToString(row["NOTES"]);
        enrollmentInformation.Comments = Convert.ToString(row["COMMENTS"]);
      }
      catch (Exception ex)
      {
        // The exception message goes to standard output only and is not rethrown, so the model is
        // returned either way.
        Console.WriteLine(ex.Message);
      }

      // Returned in every case, complete or partial. ToModel never returns null, so a null from
      // Get means only that no row matched.
      return enrollmentInformation;
    }

    /// <summary>
    /// Get the EnrollmentInformation data
    /// </summary>
    /// <param name="pageSize"></param>
    /// <param name="pageNumber"></param>
    /// <returns></returns>
    public IEnumerable<EnrollmentInformation> GetPage(int pageSize, int pageNumber)
    {
      // The statement has no WHERE or ORDER BY, so every row is fetched in whatever order the
      // database returns. Statements here spell the table name literally instead of using
      // TABLE_NAME, so renaming the table means changing both.
      string commandText = $"SELECT * FROM [ENROLLMENT_INFORMATION]";

      // Because the method uses yield return, this query runs only when the caller starts
      // enumerating, not when GetPage is called. Enumerating the result twice runs the query
      // twice, and all rows are loaded into the DataTable before the first model is produced.
      DataTable dataTable = GetData(commandText);

      foreach (DataRow row in dataTable.Rows)
      {
        // Rows are converted one at a time as the caller advances. A caller that stops after the
        // first item has still loaded every row, but only that one is converted.
        yield return ToModel(row);
      }
    }

    /// <summary>
    /// Get the number of EnrollmentInformation items
    /// </summary>
    /// <returns></returns>
    public long GetSize()
    {
      // Delegates to the base class's GetCount with TABLE_NAME and returns its long result
      // unchanged.
      return GetCount(TABLE_NAME);
    }

    /// <summary>
    /// Get IEnumerable list of EnrollmentInformation items
    /// </summary>
    /// <param name="filter">Object to filter by</param>
    /// <returns>List of Items</returns>
    public IEnumerable<EnrollmentInformation> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.EnrollmentInformation filter)
    {
      // Delegates to GetPage with both arguments zero, so the result behaves like GetPage's: a
      // deferred sequence over every row of the table.
      return GetPage(0, 0);
    }

    /// <summary>
    /// Gets a single EnrollmentInformation item
    /// </summary>
    /// <param name="enrollmentInformationID"></param>
    /// <param name="officeID"></param>
    /// <returns></returns>
    public EnrollmentInformation Get(int enrollmentInformationID, int officeID)
    {
      // The WHERE clause matches on both ENROLLMENT_INFORMATIONID and OFFICEID, so the same ID
      // under another office is not found. Both are int parameters written straight into the text:
      // IDs 7 and 3 give WHERE [ENROLLMENT_INFORMATIONID] = 7 AND [OFFICEID] = 3.
      string commandText = "SELECT * FROM [ENROLLMENT_INFORMATION] WHERE ";
      commandText += $"[ENROLLMENT_INFORMATIONID] = {enrollmentInformationID} AND [OFFICEID] = {officeID}";

      DataTable dataTable = GetData(commandText);

      // No matching row gives null, and because ToModel never returns null, null here always means
      // not found.
      if (dataTable.Rows.Count == 0)
      {
        return null;
      }

      // If several rows share the key pair, only the first one returned is used and the rest are
      // ignored.
      DataRow row = dataTable.Rows[0];

      return ToModel(row);
    }

    /// <summary>
    /// Adds a EnrollmentInformation item
    /// </summary>
    /// <param name="Enrollmentinformation">The EnrollmentInformation item to add</param>
    /// <returns></returns>
    public EnrollmentInformation Add(EnrollmentInformation Enrollmentinformation)
    {
      // The column list is built first with brace-wrapped names. The braces are then rewritten
      // into bracketed, comma-separated names, and the values are appended afterwards in the same
      // order.
      System.Text.StringBuilder commandText = new System.Text.StringBuilder("INSERT INTO [ENROLLMENT_INFORMATION] (");

      // The column names appended here and the values appended after VALUES must stay in the same
      // order and count. There are 151 of each, and the nth value lands in the nth column, so
      // adding or removing a column means changing both lists at the same position.
      commandText.Append("{ENROLLMENT_INFORMATIONID}");
      commandText.Append("{OFFICEID}");
      commandText.Append("{BUSINESS_NAME}");
      commandText.Append("{TAX_OFFICE_EMPLOYER_IDENTIFICATION_NUMBER}");
      commandText.Append("{DOING_BUSINESS_AS}");
      commandText.Append("{BUSINESS_PHYSICAL_LOCATION_ADDRESS}");
      commandText.Append("{BUSINESS_PHYSICAL_LOCATION_ZIP_CODE}");
      commandText.Append("{BUSINESS_PHYSICAL_LOCATION_CITY}");
      commandText.Append("{BUSINESS_PHYSICAL_LOCATION_STATE}");
      commandText.Append("{BUSINESS_TYPE}");
      commandText.Append("{YEARS_IN_BUSINESS}");
      commandText.Append("{WEBSITE_ADDRESS}");
      commandText.Append("{BUSINESS_EFIN}");
      commandText.Append("{MASTER_EFIN}");
      commandText.Append("{SERVICE_BUREAU_ID}");
      commandText.Append("{SERVICE_BUREAU_EFIN}");
      commandText.Append("{SUPER_SERVICE_BUREAU_EFIN}");
      commandText.Append("{EFIN_OWNER}");
      commandText.Append("{EFIN_OWNER_NAME_PREFIX}");
      commandText.Append("{EFIN_OWNER_FIRST_NAME}");
      commandText.Append("{EFIN_OWNER_MIDDLE_INITIAL}");
      commandText.Append("{EFIN_OWNER_LAST_NAME}");
      commandText.Append("{EFIN_OWNER_DATE_OF_BIRTH}");
      commandText.Append("{EFIN_OWNER_SSN}");
      commandText.Append("{EFIN_OWNER_EMAIL_ADDRESS}");
      commandText.Append("{EFIN_OWNER_CELL_PHONE}");
      commandText.Append("{EFIN_OWNER_HOME_PHONE}");
      commandText.Append("{EFIN_OWNERS_OFFICE_PHONE_NUMBER}");
      commandText.Append("{EFIN_OWNER_ADDRESS}");
      commandText.Append("{EFIN_OWNER_ZIP_CODE}");
      commandText.Append("{EFIN_OWNER_CITY}");
      commandText.Append("{EFIN_OWNER_STATE}");
      commandText.Append("{EFIN_OWNER_ID_TYPE}");
      commandText.Append("{EFIN_OWNER_ID_NUMBER}");
      commandText.Append("{EFIN_OWNER_ID_ISSUE_STATE}");
      commandText.Append("{EFIN_OWNER_ID_EXPIRATION_DATE}");
      commandText.Append("{EFIN_OWNER_PTIN}");
      commandText.Append("{NUMBER_OF_BUSINESS_PRINCIPLES}");
      commandText.Append("{BUSINESS_OWNER_NAME_PREFIX}");
      commandText.Append("{BUSINESS_OWNERS_FIRST_NAME}");
      commandText.Append("{BUSINESS_OWNER_MIDDLE_NAME}");
      commandText.Append("{BUSINESS_OWNERS_LAST_NAME}");
      commandText.Append("{BUSINESS_OWNERS_DATE_OF_BIRTH}");
      commandText.Append("{BUSINESS_OWNERS_SSN}");
      commandText.Append("{BUSINESS_OWNERS_EMAIL_ADDRESS}");
      commandText.Append("{BUSINESS_OWNER_CELLPHONE}");
      commandText.Append("{BUSINESS_OWNER_HOME_PHONE}");
      commandText.Append("{BUSINESS_OWNER_PERCENT_OWNERSHIP}");
      commandText.Append("{BUSINESS_OWNER_ADDRESS}");
      commandText.Append("{BUSINESS_OWNERS_ZIP_CODE}");
      commandText.Append("{BUSINESS_OWNERS_CITY}");
      commandText.Append("{BUSINESS_OWNERS_STATE}");
      commandText.Append("{BUSINESS_OWNER_COUNTRY}");
      commandText.Append("{BUSINESS_OWNER_ID_TYPE}");
      commandText.Append("{BUSINESS_OWNER_ID_NUMBER}");
      commandText.Append("{BUSINESS_OWNER_ID_ISSUE_STATE}");
      commandText.Append("{BUSINESS_OWNER_ID_EXPIRATION_DATE}");
      commandText.Append("{BUSINES_OWNER_PTIN}");
      commandText.Append("{OFFICE_CONTROL_PERSON_NAME_PREFIX}");
      commandText.Append("{OFFICE_CONTROL_PERSON_FIRST_NAME}");
      commandText.Append("{OFFICE_CONTROL_PERSON_MIDDLE_NAME}");
      commandText.Append("{OFFICE_CONTROL_PERSON_LAST_NAME}");
      commandText.Append("{OFFICE_CONTROL_PERSON_DATE_OF_BIRTH}");
      commandText.Append("{OFFICE_CONTROL_PERSON_SSN}");
      commandText.Append("{OFFICE_CONTROL_PERSON_EMAIL_ADDRESS}");
      commandText.Append("{OFFICE_CONTROL_PERSON_CELL_PHONE}");
      commandText.Append("{OFFICE_CONTROL_PERSON_HOME_PHONE}");
      commandText.Append("{OFFICE_CONTROL_PERSON_ADDRESS}");
      commandText.Append("{OFFICE_CONTROL_PERSON_ZIP}");
      commandText.Append("{OFFICE_CONTROL_PERSON_CITY}");
      commandText.Append("{OFFICE_CONTROL_PERSON_STATE}");
      commandText.Append("{OFFICE_CONTROL_PERSON_COUNTRY}");
      commandText.Append("{OFFICE_CONTROL_PERSON_ID_TYPE}");
      commandText.Append("{OFFICE_CONTROL_PERSON_ID_NUMBER}");
      commandText.Append("{OFFICE_CONTROL_PERSON_ID_ISSUE_STATE}");
      commandText.Append("{OFFICE_CONTROL_PERSON_ID_EXPIRATION_DATE}");
      commandText.Append("{OFFICE_CONTROL_PERSON_PTIN}");
      commandText.Append("{OFFICE_CONTROL_PERSON_JOB_TITLE}");
      commandText.Append("{NUMBER_OF_PERSONNEL_IN_OFFICE}");
      commandText.Append("{OFFICE_TYPE}");
      commandText.Append("{OFFICE_LOCATION_TYPE}");
      commandText.Append("{SHIP_TO}");
      commandText.Append("{SHIPPING_ADDRESS_LINE1}");
      commandText.Append("{SHIPPING_ADDRESS_LINE2}");
      commandText.Append("{SHIPPING_ADDRESS_ZIPCODE}");
      commandText.Append("{SHIPPING_ADDRESS_CITY}");
      commandText.Append("{SHIPPING_ADDRESS_STATE}");
      commandText.Append("{PATHWARD_EPS}");
      commandText.Append("{PATHWARD_RA}");
      commandText.Append("{REFUNDO}");
      commandText.Append("{TPG}");
      commandText.Append("{PRIOR_YEAR_BANK_PRODUCT_PROVIDER}");
      commandText.Append("{PRIOR_YEAR_BANK_PRODUCT_PROVIDER_REFUSED_FOR_RENEWAL}");
      commandText.Append("{PRIOR_YEAR_ACTUAL_NUMBER_OF_RETURNS}");
      commandText.Append("{PRIOR_YEAR_ACTUAL_NUMBER_OF_BANK_PRODUCTS}");
      commandText.Append("{PRIOR_YEAR_ACTUAL_NUMBER_OF_BANK_PRODUCTS_FUNDED}");
      commandText.Append("{PRIOR_YEAR_ACTUAL_NUMBER_OF_ADVANCES}");
      commandText.Append("{PRIOR_YEAR_FUNDING_RATE_PERCENTAGE}");
      commandText.Append("{PRIOR_BANK_VOLUME_SOURCE}");
      commandText.Append("{PRIOR_RETURN_VOLUME_SOURCE}");
      commandText.Append("{PRIOR_YEAR_TOTAL_PREP_FEE_AMOUNT_PAID}");
      commandText.Append("{PRIOR_YEAR_EFIN}");
      commandText.Append("{PROJECTED_NUMBER_OF_BANK_PRODUCTS_FOR_THIS_YEAR}");
      commandText.Append("{NEW_THIS_YEAR_TO_SOFTWARE_COMPANY_PROVIDER}");
      commandText.Append("{PRIOR_YEAR_SOFTWARE_COMPANY}");
      commandText.Append("{YEARS_AT_CURRENT_ADDRESS}");
      commandText.Append("{YEARS_DOING_BANK_PRODUCTS}");
      commandText.Append("{YEARS_DOING_EFILE}");
      commandText.Append("{SOFTWARE_PURCHASE_ASSISTANCE}");
      commandText.Append("{SOFTWARE_PURCHASE_ASSISTANCE_AMOUNT_REQUESTED}");
      commandText.Append("{SOFTWARE_PURCHASE_ASSISTANCE_AGREEMENT_DATE_TIME_STAMP}");
      commandText.Append("{COMPUTER_DEVICE_ID}");
      commandText.Append("{PREPARATION_FEE_BANK_NAME}");
      commandText.Append("{PREPARATION_FEE_BANK_ACCOUNT_PERSONS_BUSINESS_NAME_ON_ACCOUNT}");
      commandText.Append("{PREPARATION_FEE_BANK_ACCOUNT_NUMBER}");
      commandText.Append("{PREPARATION_FEE_ROUTING_NUMBER}");
      commandText.Append("{PREPARATION_FEE_BANK_ACCOUNT_TYPE}");
      commandText.Append("{CREATE_SECURITY_QUESTION}");
      commandText.Append("{CREATE_SECURITY_ANSWER}");
      commandText.Append("{SERVICE_BUREAU_FEE}");
      commandText.Append("{ERO_SHARE_OF_SERVICE_BUREAU_FEE}");
      commandText.Append("{TECHNOLOGY_FEE}");
      commandText.Append("{TRANSMISSION_FEE}");
      commandText.Append("{SOFTWARE_FEE}");
      commandText.Append("{CHECK_PRINTING_PREFERENCE_TPG_ONLY}");
      commandText.Append("{CHECK_MAILING_ADDRESS_TYPE}");
      commandText.Append("{BANK_CHECK_STOCK_REFUNDO_ONLY}");
      commandText.Append("{REQUESTED_NUMBER_OF_CHECKS_NEEDED}");
      commandText.Append("{HOLD_SHIPMENT_DATE}");
      commandText.Append("{TERMS_AGREEMENT_CREDIT_REPORT_PERMISSION}");
      commandText.Append("{PREVIOUS_VIOLATIONS_AND_FINES}");
      commandText.Append("{COMPLIANCE_WITH_STATE_LOCAL_LAWS}");
      commandText.Append("{EFIN_VERIFICATION_STATUS}");
      commandText.Append("{SHARED_EFIN}");
      commandText.Append("{TAX_PREPARATION_LICENSING}");
      commandText.Append("{ADVERTISING_MARKETING_APPROVAL}");
      commandText.Append("{MULTI_OFFICE}");
      commandText.Append("{SPANISH_MATERIAL}");
      commandText.Append("{OFFER_PRE_IRS_ACKNOWLEDGEMENT_ADVANCES}");
      commandText.Append("{OFFER_POST_IRS_ACKNOWLEDGEMENT_ADVANCES}");
      commandText.Append("{OFFER_DEBIT_CARD_DISBURSEMENT_PROGRAM}");
      commandText.Append("{LOAN_INDICATOR}");
      commandText.Append("{AUDIT_PRO_PREPARATION_FEE}");
      commandText.Append("{TERMS_SERVICE_AGREEMENT_TIME_DATE_STAMP}");
      commandText.Append("{ERO_FEE_AGREEMENT_TIME_DATE_STAMP}");
      commandText.Append("{ADDINT}");
      commandText.Append("{ADDDTE}");
      commandText.Append("{UPDINT}");
      commandText.Append("{UPDDTE}");
      commandText.Append("{NOTES}");
      commandText.Append("{COMMENTS}");
      // The order of the Replace calls matters. For three names, "{A}{B}{C}" first becomes "{A],
      // [B], [C}" when each "}{" turns into "], [", then "[A], [B], [C}", then "[A], [B], [C]".
      // Replacing the single braces first would break up the "}{" pairs and leave the names with
      // no commas between them. The INSERT prefix has no braces, so only the names change.
      commandText.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
      // This is appended after the Replace calls, so neither it nor any value text below is
      // touched by them. Braces inside data therefore reach the statement unchanged.
      commandText.Append(") VALUES (");
      // Every value, numbers included, is wrapped in single quotes and followed by ", ". Integer
      // and float columns therefore receive text such as '42', which the database has to convert
      // to the column type.
      commandText.Append($"'{Enrollmentinformation.EnrollmentInformationID.ToString()}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeID.ToString()}', ");
      // In text properties each single quote is doubled so it stays inside the literal: it's
      // becomes 'it''s'. For a null property, ?.Replace yields null, which interpolates as
      // nothing, so the column gets '' (an empty string) rather than NULL.
      commandText.Append($"'{Enrollmentinformation.BusinessName?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.TaxOfficeEmployerIdentificationNumber?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.DoingBusinessAs?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessPhysicalLocationAddress?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessPhysicalLocationZipCode?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessPhysicalLocationCity?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessPhysicalLocationState?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessType?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.YearsInBusiness?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.WebsiteAddress?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessEfin?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.MasterEfin?.Replace("'", "''")}', ");
      // Like the other int values, ServiceBureauID is written with ToString and no quote handling,
      // since an int's text contains no quote.
      commandText.Append($"'{Enrollmentinformation.ServiceBureauID.ToString()}', ");
      commandText.Append($"'{Enrollmentinformation.ServiceBureauEfin?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.SuperServiceBureauEfin?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwner?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerNamePrefix?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerFirstName?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerMiddleInitial?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerLastName?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerDateOfBirth?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerSSN?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerEmailAddress?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerCellPhone?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerHomePhone?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnersOfficePhoneNumber?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerAddress?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerZipCode?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerCity?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerState?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerIDType?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerIDNumber?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerIDIssueState?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerIDExpirationDate?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EFINOwnerPtin?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.NumberOfBusinessPrinciples?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnerNamePrefix?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnersFirstName?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnerMiddleName?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnersLastName?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnersDateOfBirth?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnersSSN?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnersEmailAddress?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnerCellphone?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnerHomePhone?.Replace("'", "''")}', ");
      // The ownership percentage is text, so it is stored exactly as written, with no numeric
      // check.
      commandText.Append($"'{Enrollmentinformation.BusinessOwnerPercentOwnership?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnerAddress?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnersZipCode?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnersCity?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnersState?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnerCountry?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnerIdType?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnerIdNumber?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnerIdIssueState?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinessOwnerIdExpirationDate?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BusinesOwnerPtin?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonNamePrefix?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonFirstName?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonMiddleName?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonLastName?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonDateOfBirth?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonSsn?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonEmailAddress?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonCellPhone?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonHomePhone?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonAddress?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonZip?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonCity?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonState?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonCountry?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonIdType?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonIdNumber?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonIdIssueState?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonIdExpirationDate?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonPtin?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeControlPersonJobTitle?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.NumberOfPersonnelInOffice?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeType?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfficeLocationType?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.ShipTo?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.ShippingAddressLine1?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.ShippingAddressLine2?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.ShippingAddressZipcode?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.ShippingAddressCity?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.ShippingAddressState?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.PathwardEps?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.PathwardRa?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.Refundo?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.TPG?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.PriorYearBankProductProvider?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.PriorYearBankProductProviderRefusedForRenewal?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.PriorYearActualNumberOfReturns.ToString()}', ");
      commandText.Append($"'{Enrollmentinformation.PriorYearActualNumberOfBankProducts.ToString()}', ");
      commandText.Append($"'{Enrollmentinformation.PriorYearActualNumberOfBankProductsFunded.ToString()}', ");
      commandText.Append($"'{Enrollmentinformation.PriorYearActualNumberOfAdvances.ToString()}', ");
      // Float values use CultureInfo.InvariantCulture, so the decimal separator is always a
      // period. A value of 12.5 is written as '12.5' even where the current culture would format
      // it as 12,5.
      commandText.Append($"'{Enrollmentinformation.PriorYearFundingRatePercentage.ToString(CultureInfo.InvariantCulture)}', ");
      commandText.Append($"'{Enrollmentinformation.PriorBankVolumeSource?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.PriorReturnVolumeSource?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.PriorYearTotalPrepFeeAmountPaid.ToString(CultureInfo.InvariantCulture)}', ");
      commandText.Append($"'{Enrollmentinformation.PriorYearEfin?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.ProjectedNumberOfBankProductsForThisYear.ToString()}', ");
      commandText.Append($"'{Enrollmentinformation.NewThisYearToSoftwareCompanyProvider?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.PriorYearSoftwareCompany?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.YearsAtCurrentAddress?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.YearsDoingBankProducts?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.YearsDoingEfile?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.SoftwarePurchaseAssistance?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.SoftwarePurchaseAssistanceAmountRequested.ToString(CultureInfo.InvariantCulture)}', ");
      commandText.Append($"'{Enrollmentinformation.SoftwarePurchaseAssistanceAgreementDateTimeStamp?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.ComputerDeviceId?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.PreparationFeeBankName?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.PreparationFeeBankAccountPersonsBusinessNameOnAccount?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.PreparationFeeBankAccountNumber?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.PreparationFeeRoutingNumber?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.PreparationFeeBankAccountType?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.CreateSecurityQuestion?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.CreateSecurityAnswer?.Replace("'", "''")}', ");
      // Each fee is written from the float the model holds. A float prints as the shortest text
      // that identifies it, so 0.1f is written as '0.1'.
      commandText.Append($"'{Enrollmentinformation.ServiceBureauFee.ToString(CultureInfo.InvariantCulture)}', ");
      commandText.Append($"'{Enrollmentinformation.EroShareOfServiceBureauFee.ToString(CultureInfo.InvariantCulture)}', ");
      commandText.Append($"'{Enrollmentinformation.TechnologyFee.ToString(CultureInfo.InvariantCulture)}', ");
      commandText.Append($"'{Enrollmentinformation.TransmissionFee.ToString(CultureInfo.InvariantCulture)}', ");
      commandText.Append($"'{Enrollmentinformation.SoftwareFee.ToString(CultureInfo.InvariantCulture)}', ");
      commandText.Append($"'{Enrollmentinformation.CheckPrintingPreferenceTpgOnly?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.CheckMailingAddressType?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.BankCheckStockRefundoOnly?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.RequestedNumberOfChecksNeeded.ToString()}', ");
      commandText.Append($"'{Enrollmentinformation.HoldShipmentDate?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.TermsAgreementCreditReportPermission?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.PreviousViolationsAndFines?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.ComplianceWithStateLocalLaws?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.EfinVerificationStatus?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.SharedEfin?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.TaxPreparationLicensing?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.ADVERTISING_MARKETING_APPROVAL?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.MultiOffice?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.SpanishMaterial?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfferPreIrsAcknowledgementAdvances?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfferPostIrsAcknowledgementAdvances?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.OfferDebitCardDisbursementProgram?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.LoanIndicator?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.AuditProPreparationFee?.Replace("'", "''")}', ");
      // DateTime values use the custom format yyyy-MM-ddTHH:mm:ss: a four-digit year, then
      // two-digit month and day, a literal T, and 24-hour hour, minute and second. Fractional
      // seconds and any time zone or Kind information are dropped, so a value read back by ToModel
      // can differ from the model's by its milliseconds.
      commandText.Append($"'{Enrollmentinformation.TermsServiceAgreementTimeDateStamp:yyyy-MM-ddTHH:mm:ss}', ");
      commandText.Append($"'{Enrollmentinformation.EroFeeAgreementTimeDateStamp:yyyy-MM-ddTHH:mm:ss}', ");
      // AddInt and UpdateInt are written from the model like any other text field. Add does not
      // fill them or the ADDDTE and UPDDTE dates itself.
      commandText.Append($"'{Enrollmentinformation.AddInt?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
      commandText.Append($"'{Enrollmentinformation.UpdateInt?.Replace("'", "''")}', ");
      commandText.Append($"'{Enrollmentinformation.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
      commandText.Append($"'{Enrollmentinformation.Notes?.Replace("'", "''")}', ");
      // The last value gets the same trailing ", " as the others, so every value line has one
      // form. The next step strips that separator.
      commandText.Append($"'{Enrollmentinformation.Comments?.Replace("'", "''")}', ");
      // Removes the last two characters, the comma and space after the COMMENTS value, so the list
      // ends with its closing quote right before the parenthesis. This still removes only the
      // final separator if values are added or removed.
      commandText.Length -= 2;
      commandText.Append(")");

      string fullTextCommand = commandText.ToString();

      // Runs the INSERT through the base class. The key values come from the model, so the caller
      // must set EnrollmentInformationID and OfficeID beforehand. A duplicate key pair is left to
      // the database to deal with.
      ExecuteNonQuery(fullTextCommand);

      return null;
    }

    /// <summary>
    /// Adds a list of EnrollmentInformation item
    /// </summary>
    /// <param name="list">The EnrollmentInformation list to add</param>
    /// <returns></returns>
    public int Add(List<EnrollmentInformation> list)
    {
      // Items are inserted one at a time in list order, each as its own INSERT statement. A null
      // list makes the foreach throw NullReferenceException, and an empty list issues no
      // statements and returns 0.
      foreach (var item in list)
      {
        Add(item);
      }

      // The count is taken from the list itself, not from anything the individual Add calls
      // report.
      return list.Count;
    }

    /// <summary>
    /// Update a field for a EnrollmentInformation item
    /// </summary>
    /// <param name="enrollmentInformationID"></param>
    /// <param name="officeID"></param>
    /// <param name="fieldName"></param>
    /// <param name="value"></param>
    public void UpdateField(int enrollmentInformationID, int officeID, string fieldName, string value)
    {
      // The column name goes inside brackets with each ] doubled, so A]B becomes [A]]B]. The value
      // goes inside single quotes with each ' doubled. A null fieldName yields [] and a null value
      // yields '', an empty string rather than NULL. Every value is sent as text, so numeric and
      // date columns depend on the database converting it.
      string commandText = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
      // This uses the same two-part key as Get and Delete. Only a row matching both IDs changes,
      // and a pair that matches nothing changes no rows.
      commandText += $"[ENROLLMENT_INFORMATIONID] = {enrollmentInformationID} AND [OFFICEID] = {officeID}";

      // Each call sends one statement that sets one column. Unlike the other statements here, this
      // one takes its table name from TABLE_NAME.
      ExecuteNonQuery(commandText);
    }

    /// <summary>
    /// Update a field for a EnrollmentInformation item
    /// </summary>
    /// <param name="enrollmentInformationID"></param>
    /// <param name="officeID"></param>
    /// <param name="change">Requested changed in a standardized format</param>
    public void UpdateField(int enrollmentInformationID, int officeID, ChangeRequest change)
    {
      // Unpacks the ChangeRequest into FieldName and Data and forwards them, so the same quoting
      // and key rules apply. A null change throws NullReferenceException before any SQL is built.
      UpdateField(enrollmentInformationID, officeID, change.FieldName, change.Data);
    }

    /// <summary>
    /// Update multiple fields
    /// </summary>
    /// <param name="enrollmentInformationID"></param>
    /// <param name="officeID"></param>
    /// <param name="update"></param>
    public void Update(int enrollmentInformationID, int officeID, BatchUpdateModel<EnrollmentInformation> update)
    {
      // Each name in update.FieldUpdates becomes its own UPDATE statement, run in the order of
      // that collection. Changing n fields therefore sends n separate statements.
      foreach (string fieldName in update.FieldUpdates)
      {
        // The same fieldName is used to read the value through update.Item.GetValue and as the SQL
        // column in SET. Every name in FieldUpdates must therefore be valid for both GetValue and
        // the table.
        UpdateField(enrollmentInformationID, officeID, fieldName, update.Item.GetValue(fieldName));
      }
    }

    /// <summary>
    /// Delete a EnrollmentInformation item
    /// </summary>
    /// <param name="enrollmentInformationID"></param>
    /// <param name="officeID"></param>
    public void Delete(int enrollmentInformationID, int officeID)
    {
      // Deletes every row that matches both key values. A pair that matches nothing deletes
      // nothing and raises no error here.
      string commandText = "DELETE FROM [ENROLLMENT_INFORMATION] WHERE ";
      commandText += $"[ENROLLMENT_INFORMATIONID] = {enrollmentInformationID} AND [OFFICEID] = {officeID}";

      // The method returns void, so the caller is not told whether any row was removed.
      ExecuteNonQuery(commandText);
    }

    #endregion
  }
}
