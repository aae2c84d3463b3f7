/*
 * Maps rows of the OFFICE_METABANK table to OfficeMetabank models and builds SQL text to read,
 * insert, update and delete them, with each single-row statement keyed on the pair
 * OFFICE_METABANKID and OFFICEID. Reads run through GetData and ToModel, which copies 158 columns
 * by name. Add writes the same 158 columns in one INSERT whose column list and value list must
 * line up position by position. Writes are literal SQL text handed to ExecuteNonQuery, with string
 * values quote-doubled and the five fee columns formatted with the invariant culture. UpdateField
 * is the single write path for both Update and the ChangeRequest overload.
 */
using System;
using jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;
using Model = jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.OfficeMetabank;
using System.Data;
using jalneLin.Filing.CommonLayer.Core.Utility;
using System.Text;
using System.Collections.Generic;
using System.Globalization;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Single rows are addressed by both key columns together, so callers of Get, UpdateField and
    /// Delete need OFFICEID as well as OFFICE_METABANKID.
    /// </summary>
    public class OfficeMetabankDB : BaseSQLTable
    {
        /// <summary>
        /// Every statement places this constant inside square brackets, so it is the only table
        /// these queries can reach.
        /// </summary>
        public const string TABLE_NAME = "OFFICE_METABANK";

        /// <summary>
        /// The model is created before the try, so a failure does not give null. Properties copied
        /// before the failing column keep their values, while that column and every later one keep
        /// their defaults, and the message goes to the console. For example, a row without a
        /// RECORD_TYPE column still comes back with its keys, status and process fields filled in,
        /// and with everything from RecordType onward left unset.
        /// </summary>
        private Model ToModel(DataRow row)
        {
            Model model = new Model();
            try
            {
                // Integer columns go through DbValue and then Convert.ToInt32. That call throws
                // for text that is not a number or for a value outside the int range, which aborts
                // the rest of the mapping.
                model.OfficeMetabankID = Convert.ToInt32(DbValue(row["OFFICE_METABANKID"]));
                // OFFICEID is the second half of the composite key used by Get, UpdateField and
                // Delete. Both halves must convert as ints for the mapping to get past this point.
                model.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                // STATUS is read as an int, while PROCSTAT on the next line stays text. A
                // non-numeric STATUS therefore stops the mapping, but any PROCSTAT value passes.
                model.Status = Convert.ToInt32(DbValue(row["STATUS"]));
                model.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                // PROCDTE is one of only three columns mapped to DateTime, together with ADDDTE
                // and UPDDTE. Every other date-like column in this method is kept as text.
                model.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                // Text columns are passed straight to Convert.ToString without going through
                // DbValue, so it is the raw cell value that gets converted.
                model.RecordType = Convert.ToString(row["RECORD_TYPE"]);
                model.RecordSubtype = Convert.ToString(row["RECORD_SUBTYPE"]);
                model.EPSProgram = Convert.ToString(row["EPS_PROGRAM"]);
                // DIRECT_DEPOSIT, CHECKS, CARDS and KYCK_CASH are copied as text with no
                // conversion to bool. Whatever codes the columns hold reach the model unchanged.
                model.DirectDeposit = Convert.ToString(row["DIRECT_DEPOSIT"]);
                model.Checks = Convert.ToString(row["CHECKS"]);
                model.Cards = Convert.ToString(row["CARDS"]);
                model.KyckCash = Convert.ToString(row["KYCK_CASH"]);
                model.LoanIndicator = Convert.ToString(row["LOAN_INDICATOR"]);
                model.PreackLoans = Convert.ToString(row["PREACK_LOANS"]);
                model.GroupEFINGroupID = Convert.ToString(row["GROUPEFIN_GROUPID"]);
                // TaxYear is kept as a string, so nothing here checks that it is numeric or has a
                // given length.
                model.TaxYear = Convert.ToString(row["TAXYEAR"]);
                // EFINs and office numbers are strings, so leading zeros survive the round trip. A
                // stored 012345 stays 012345, where an int conversion would give 12345.
                model.OfficeEfin = Convert.ToString(row["OFFICE_EFIN"]);
                model.ParentOfficeEfin = Convert.ToString(row["PARENT_OFFICE_EFIN"]);
                model.TypeOfOffice = Convert.ToString(row["TYPE_OF_OFFICE"]);
                model.OfficeNumber = Convert.ToString(row["OFFICE_NUMBER"]);
                model.ParentOfficeNumber = Convert.ToString(row["PARENT_OFFICE_NUMBER"]);
                model.BusinessName = Convert.ToString(row["BUSINESS_NAME"]);
                model.TaxidType = Convert.ToString(row["TAXID_TYPE"]);
                model.TaxID = Convert.ToString(row["TAXID"]);
                model.OfficeStreetAddress = Convert.ToString(row["OFFICE_STREET_ADDRESS"]);
                model.OfficeCity = Convert.ToString(row["OFFICE_CITY"]);
                model.OfficeState = Convert.ToString(row["OFFICE_STATE"]);
                // Zip codes stay text for the same reason: 01234 keeps its leading zero, and a
                // longer form with a hyphen is carried unchanged.
                model.OfficeZipcode = Convert.ToString(row["OFFICE_ZIPCODE"]);
                model.PrimaryContactPrefix = Convert.ToString(row["PRIMARY_CONTACT_PREFIX"]);
                model.PrimaryContactName = Convert.ToString(row["PRIMARY_CONTACT_NAME"]);
                model.PrimaryContactPreferredLanguage = Convert.ToString(row["PRIMARY_CONTACT_PREFERRED_LANGUAGE"]);
                model.PrimaryContactEmail = Convert.ToString(row["PRIMARY_CONTACT_EMAIL"]);
                model.PrimaryContactJobtitle = Convert.ToString(row["PRIMARY_CONTACT_JOBTITLE"]);
                model.OfficePhoneNumber = Convert.ToString(row["OFFICE_PHONE_NUMBER"]);
                model.AlternateOfficePhoneNumber = Convert.ToString(row["ALTERNATE_OFFICE_PHONE_NUMBER"]);
                model.OfficeFaxNumber = Convert.ToString(row["OFFICE_FAX_NUMBER"]);
                model.OfficeLocationType = Convert.ToString(row["OFFICE_LOCATION_TYPE"]);
                model.CheckMailingAddressType = Convert.ToString(row["CHECK_MAILING_ADDRESS_TYPE"]);
                // Both head counts are held as text. A value such as 12 arrives as the string
                // "12", and Add writes it back as the quoted string '12'.
                model.NumberOfPrincipals = Convert.ToString(row["NUMBER_OF_PRINCIPALS"]);
                model.NumberOfPersonnelInOffice = Convert.ToString(row["NUMBER_OF_PERSONNEL_IN_OFFICE"]);
                // The EFIN owner block, like the business owner and control person blocks further
                // down, is entirely text, including the SSN, phone and ID fields.
                model.EfinOwnerNamePrefix = Convert.ToString(row["EFIN_OWNER_NAME_PREFIX"]);
                model.EfinOwnerFirstname = Convert.ToString(row["EFIN_OWNER_FIRSTNAME"]);
                model.EfinOwnerLastname = Convert.ToString(row["EFIN_OWNER_LASTNAME"]);
                model.EfinOwnerMiddleInitial = Convert.ToString(row["EFIN_OWNER_MIDDLE_INITIAL"]);
                model.EfinOwnerSSN = Convert.ToString(row["EFIN_OWNER_SSN"]);
                // Date of birth is a plain string. No parsing happens here, so whatever text
                // format the column holds is passed on unchanged.
                model.EfinOwnerDateofbirth = Convert.ToString(row["EFIN_OWNER_DATEOFBIRTH"]);
                model.EfinOwnerHomephone = Convert.ToString(row["EFIN_OWNER_HOMEPHONE"]);
                model.EfinOwnerCellphone = Convert.ToString(row["EFIN_OWNER_CELLPHONE"]);
                model.EfinOwnerAddress = Convert.ToString(row["EFIN_OWNER_ADDRESS"]);
                model.EfinOwnerCity = Convert.ToString(row["EFIN_OWNER_CITY"]);
                model.EfinOwnerState = Convert.ToString(row["EFIN_OWNER_STATE"]);
                model.EfinOwnerZip = Convert.ToString(row["EFIN_OWNER_ZIP"]);
                // The owner's ID number, type, expiration date and issue state are all plain text.
                // No date or state-code validation happens while mapping.
                model.EfinOwnerIDNumber = Convert.ToString(row["EFIN_OWNER_IDNUMBER"]);
                model.EfinOwnerIDType = Convert.ToString(row["EFIN_OWNER_IDTYPE"]);
                model.EfinOwnerIDExpirationdate = Convert.ToString(row["EFIN_OWNER_IDEXPIRATIONDATE"]);
                model.EfinOwnerIDIssuestate = Convert.ToString(row["EFIN_OWNER_IDISSUESTATE"]);
                model.EfinOwnerEmailaddress = Convert.ToString(row["EFIN_OWNER_EMAILADDRESS"]);
                model.CustomerAccountNumber = Convert.ToString(row["CUSTOMER_ACCOUNT_NUMBER"]);
                model.DeviceID = Convert.ToString(row["DEVICEID"]);
                model.ParentOfficeEfinOwnerssn = Convert.ToString(row["PARENT_OFFICE_EFIN_OWNERSSN"]);
                model.BankAccountName = Convert.ToString(row["BANK_ACCOUNT_NAME"]);
                // Routing and account numbers are text. Leading zeros are kept, and account
                // numbers with more digits than an int or long can hold are still read without
                // overflow.
                model.BankRoutingnumber = Convert.ToString(row["BANK_ROUTINGNUMBER"]);
                model.BankAccountnumber = Convert.ToString(row["BANK_ACCOUNTNUMBER"]);
                model.BankRelationshipType = Convert.ToString(row["BANK_RELATIONSHIP_TYPE"]);
                model.BankAccountType = Convert.ToString(row["BANK_ACCOUNT_TYPE"]);
                // This is the first of five fee columns read as float through DbValue and
                // Convert.ToSingle. A float keeps about seven significant digits, so for example
                // 16777217 cannot be held exactly and comes back as 16777216.
                model.ServiceBureauFee = Convert.ToSingle(DbValue(row["SERVICE_BUREAU_FEE"]));
                model.TransmitterFee = Convert.ToSingle(DbValue(row["TRANSMITTER_FEE"]));
                // SOFTWARE_PURCHASE sits between two fee columns but is text, not a float, so it
                // takes the plain Convert.ToString path.
                model.SoftwarePurchase = Convert.ToString(row["SOFTWARE_PURCHASE"]);
                model.SoftwarePurchaseFee = Convert.ToSingle(DbValue(row["SOFTWARE_PURCHASE_FEE"]));
                // This total uses the same float path, so a large amount with cents is rounded.
                // For example, 1234567.89 is held as 1234567.875, because floats at that size step
                // by 0.125.
                model.TotalPriorYearPrepFeeAmountPaid = Convert.ToSingle(DbValue(row["TOTAL_PRIOR_YEAR_PREP_FEE_AMOUNT_PAID"]));
                // The years and volume counts in this block are text, so Add writes them back
                // quoted exactly as they were read rather than as numbers.
                model.YearsInBusiness = Convert.ToString(row["YEARS_IN_BUSINESS"]);
                model.YearsAtCurrentAddress = Convert.ToString(row["YEARS_AT_CURRENT_ADDRESS"]);
                model.YearsDoingBankProducts = Convert.ToString(row["YEARS_DOING_BANK_PRODUCTS"]);
                model.YearsDoingEfile = Convert.ToString(row["YEARS_DOING_EFILE"]);
                model.NumberOfRalsLastyear = Convert.ToString(row["NUMBER_OF_RALS_LASTYEAR"]);
                model.NumberOfErcsErdsLastyear = Convert.ToString(row["NUMBER_OF_ERCS_ERDS_LASTYEAR"]);
                model.PriorBankVolumeSource = Convert.ToString(row["PRIOR_BANK_VOLUME_SOURCE"]);
                model.ProjectedNumberOfBankProductsForThisYear = Convert.ToString(row["PROJECTED_NUMBER_OF_BANK_PRODUCTS_FOR_THIS_YEAR"]);
                model.ActualNumberOfReturnsLastYear = Convert.ToString(row["ACTUAL_NUMBER_OF_RETURNS_LASTYEAR"]);
                model.PriorReturnVolumeSource = Convert.ToString(row["PRIOR_RETURN_VOLUME_SOURCE"]);
                model.PreviousBank = Convert.ToString(row["PREVIOUS_BANK"]);
                model.TransmitterUsedLastyear = Convert.ToString(row["TRANSMITTER_USED_LASTYEAR"]);
                // The terms agreement date is text. Its format is not checked, and Add stores it
                // as the exact string held in the model.
                model.EroTermsAgreementDate = Convert.ToString(row["ERO_TERMS_AGREEMENT_DATE"]);
                // FUNDING_RATIO is kept as text, so no numeric range is enforced for it here.
                model.FundingRatio = Convert.ToString(row["FUNDING_RATIO"]);
                model.RefusedForRenewal = Convert.ToString(row["REFUSED_FOR_RENEWAL"]);
                model.SharedEfin = Convert.ToString(row["SHARED_EFIN"]);
                model.OrganizationType = Convert.ToString(row["ORGANIZATION_TYPE"]);
                model.PriorEfin = Convert.ToString(row["PRIOR_EFIN"]);
                model.NewToTransmitter = Convert.ToString(row["NEW_TO_TRANSMITTER"]);
                model.SecurityQuestion = Convert.ToString(row["SECURITY_QUESTION"]);
                model.SecurityAnswer = Convert.ToString(row["SECURITY_ANSWER"]);
                model.PrimaryContactPtin = Convert.ToString(row["PRIMARY_CONTACT_PTIN"]);
                model.EfinOwnerPtin = Convert.ToString(row["EFIN_OWNER_PTIN"]);
                model.AuditProtectionProgram = Convert.ToString(row["AUDIT_PROTECTION_PROGRAM"]);
                // This is the last of the five float fee columns. A failed conversion here leaves
                // it and every column after it, including ADDDTE and UPDDTE, at their defaults.
                model.AuditProtectionProgramAddonFee = Convert.ToSingle(DbValue(row["AUDIT_PROTECTION_PROGRAM_ADDON_FEE"]));
                model.Website = Convert.ToString(row["WEBSITE"]);
                // Shipping and mailing addresses are independent column groups. Nothing here
                // copies one into the other when one of them is empty.
                model.ShippingAddressLine1 = Convert.ToString(row["SHIPPING_ADDRESS_LINE1"]);
                model.ShippingAddressLine2 = Convert.ToString(row["SHIPPING_ADDRESS_LINE2"]);
                model.ShippingAddressCity = Convert.ToString(row["SHIPPING_ADDRESS_CITY"]);
                model.ShippingAddressState = Convert.ToString(row["SHIPPING_ADDRESS_STATE"]);
                model.ShippingAddressZipcode = Convert.ToString(row["SHIPPING_ADDRESS_ZIPCODE"]);
                model.MailingAddressLine1 = Convert.ToString(row["MAILING_ADDRESS_LINE1"]);
                model.MailingAddressLine2 = Convert.ToString(row["MAILING_ADDRESS_LINE2"]);
                model.MailingAddressCity = Convert.ToString(row["MAILING_ADDRESS_CITY"]);
                model.MailingAddressState = Convert.ToString(row["MAILING_ADDRESS_STATE"]);
                model.MailingAddressZipcode = Convert.ToString(row["MAILING_ADDRESS_ZIPCODE"]);
                model.ShipTo = Convert.ToString(row["SHIP_TO"]);
                model.MailTo = Convert.ToString(row["MAIL_TO"]);
                model.BusinessOwnerNameprefix = Convert.ToString(row["BUSINESS_OWNER_NAMEPREFIX"]);
                model.BusinessOwnerFirstname = Convert.ToString(row["BUSINESS_OWNER_FIRSTNAME"]);
                model.BusinessOwnerLastname = Convert.ToString(row["BUSINESS_OWNER_LASTNAME"]);
                model.BusinessOwnerMiddlename = Convert.ToString(row["BUSINESS_OWNER_MIDDLENAME"]);
                model.BusinessOwnerSSN = Convert.ToString(row["BUSINESS_OWNER_SSN"]);
                model.BusinessOwnerDateofbirth = Convert.ToString(row["BUSINESS_OWNER_DATEOFBIRTH"]);
                model.BusinessOwnerHomephone = Convert.ToString(row["BUSINESS_OWNER_HOMEPHONE"]);
                model.BusinessOwnerCellphone = Convert.ToString(row["BUSINESS_OWNER_CELLPHONE"]);
                model.BusinessOwnerAddress = Convert.ToString(row["BUSINESS_OWNER_ADDRESS"]);
                model.BusinessOwnerCity = Convert.ToString(row["BUSINESS_OWNER_CITY"]);
                model.BusinessOwnerState = Convert.ToString(row["BUSINESS_OWNER_STATE"]);
                model.BusinessOwnerZip = Convert.ToString(row["BUSINESS_OWNER_ZIP"]);
                model.BusinessOwnerCountry = Convert.ToString(row["BUSINESS_OWNER_COUNTRY"]);
                model.BusinessOwnerIdNumber = Convert.ToString(row["BUSINESS_OWNER_ID_NUMBER"]);
                model.BusinessOwnerIdType = Convert.ToString(row["BUSINESS_OWNER_ID_TYPE"]);
                model.BusinessOwnerIdIssueState = Convert.ToString(row["BUSINESS_OWNER_ID_ISSUE_STATE"]);
                model.BusinessOwnerIdExpirationDate = Convert.ToString(row["BUSINESS_OWNER_ID_EXPIRATION_DATE"]);
                // Ownership percentage is text, so a value such as 50 or 50.00 keeps the exact
                // characters stored.
                model.BusinessOwnerPercentOwnership = Convert.ToString(row["BUSINESS_OWNER_PERCENT_OWNERSHIP"]);
                model.BusinessOwnerEmail = Convert.ToString(row["BUSINESS_OWNER_EMAIL"]);
                model.ControlPersonNameprefix = Convert.ToString(row["CONTROL_PERSON_NAMEPREFIX"]);
                model.ControlPersonFirstname = Convert.ToString(row["CONTROL_PERSON_FIRSTNAME"]);
                model.ControlPersonLastname = Convert.ToString(row["CONTROL_PERSON_LASTNAME"]);
                model.ControlPersonMiddlename = Convert.ToString(row["CONTROL_PERSON_MIDDLENAME"]);
                model.ControlPersonSsn = Convert.ToString(row["CONTROL_PERSON_SSN"]);
                model.ControlPersonDateofbirth = Convert.ToString(row["CONTROL_PERSON_DATEOFBIRTH"]);
                model.ControlPersonHomephone = Convert.ToString(row["CONTROL_PERSON_HOMEPHONE"]);
                model.ControlPersonCellphone = Convert.ToString(row["CONTROL_PERSON_CELLPHONE"]);
                model.ControlPersonAddress = Convert.ToString(row["CONTROL_PERSON_ADDRESS"]);
                model.ControlPersonCity = Convert.ToString(row["CONTROL_PERSON_CITY"]);
                model.ControlPersonState = Convert.ToString(row["CONTROL_PERSON_STATE"]);
                model.ControlPersonZip = Convert.ToString(row["CONTROL_PERSON_ZIP"]);
                model.ControlPersonCountry = Convert.ToString(row["CONTROL_PERSON_COUNTRY"]);
                model.ControlPersonIdNumber = Convert.ToString(row["CONTROL_PERSON_ID_NUMBER"]);
                model.ControlPersonIdType = Convert.ToString(row["CONTROL_PERSON_ID_TYPE"]);
                model.ControlPersonIdIssueState = Convert.ToString(row["CONTROL_PERSON_ID_ISSUE_STATE"]);
                model.ControlPersonIdExpirationDate = Convert.ToString(row["CONTROL_PERSON_ID_EXPIRATION_DATE"]);
                model.ControlPersonJobTitle = Convert.ToString(row["CONTROL_PERSON_JOB_TITLE"]);
                // The approval statuses and the three disbursement columns are text codes copied
                // as-is.
                model.RTApprovalStatus = Convert.ToString(row["RT_APPROVAL_STATUS"]);
                model.AdvanceApprovalStatus = Convert.ToString(row["ADVANCE_APPROVAL_STATUS"]);
                model.CardDisbursement = Convert.ToString(row["CARD_DISBURSEMENT"]);
                model.DirectDepositDisbursement = Convert.ToString(row["DIRECT_DEPOSIT_DISBURSEMENT"]);
                model.PaperCheckDisbursement = Convert.ToString(row["PAPER_CHECK_DISBURSEMENT"]);
                // FILENAME, RECORDDATA and METABANK_RESPONSE are read as whole strings, with no
                // length limit applied here.
                model.FileName = Convert.ToString(row["FILENAME"]);
                model.RecordData = Convert.ToString(row["RECORDDATA"]);
                model.MetabankResponse = Convert.ToString(row["METABANK_RESPONSE"]);
                model.AddInt = Convert.ToString(row["ADDINT"]);
                // ADDDTE and UPDDTE are the last date conversions. An invalid value in either one
                // leaves the properties after it at their defaults.
                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = Convert.ToString(row["UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // This always returns a model instance and never null. GetPage therefore yields no
            // null entries, and Get returns null only when no row matches.
            return model;
        }

        /// <summary>
        /// The SELECT runs only when enumeration starts and runs again on every fresh enumeration.
        /// The full table is pulled into memory before the first model is produced.
        /// </summary>
        public IEnumerable<Model> GetPage(int pageSize, int pageNumber)
        {
            string sql = $"SELECT * FROM [{TABLE_NAME}]";
            DataTable table = GetData(sql);
            foreach (DataRow row in table.Rows)
            {
                // Each row is mapped only when the caller asks for the next item, so a caller that
                // stops early never maps the remaining rows.
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// Delegates the row count to GetCount in the base class, passing only the table name.
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<Model> Search(OfficeMetabank filter)
        {

            return GetPage(0, 0);
        }

        /// <summary>
        /// Both parts of the key must match: Get(5, 12) queries WHERE [OFFICE_METABANKID] = 5 AND
        /// [OFFICEID] = 12. The ints enter as bare digits, and if several rows match, only the
        /// first returned row is mapped.
        /// </summary>
        public Model Get(int officeMetabankID, int officeID)
        {
            string sql = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            sql += $"[OFFICE_METABANKID] = {officeMetabankID} AND [OFFICEID] = {officeID}";
            DataTable table = GetData(sql);
            if(table.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = table.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Builds one INSERT that names all 158 columns explicitly, so every column, including both
        /// key columns, receives a value taken from the model.
        /// </summary>
        public Model Add(Model Officemetabank)
        {
            // The prefix is added first and contains no braces, so the later brace rewrite leaves
            // it intact.
            StringBuilder builder = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");
            // Names are appended brace-wrapped and back to back. Their order is the contract with
            // the VALUES section: a new column needs its name here and its value at the same
            // position below, or values land in the wrong columns.
            builder.Append("{OFFICE_METABANKID}");
            builder.Append("{OFFICEID}");
            builder.Append("{STATUS}");
            builder.Append("{PROCSTAT}");
            builder.Append("{PROCDTE}");
            builder.Append("{RECORD_TYPE}");
            builder.Append("{RECORD_SUBTYPE}");
            builder.Append("{EPS_PROGRAM}");
            builder.Append("{DIRECT_DEPOSIT}");
            builder.Append("{CHECKS}");
            builder.Append("{CARDS}");
            builder.Append("{KYCK_CASH}");
            builder.Append("{LOAN_INDICATOR}");
            builder.Append("{PREACK_LOANS}");
            builder.Append("{GROUPEFIN_GROUPID}");
            builder.Append("{TAXYEAR}");
            // Names here must match the schema exactly. A misspelt name makes the database reject
            // the whole INSERT, whereas ToModel would lose only the properties from that column
            // onward.
            builder.Append("{OFFICE_EFIN}");
            builder.Append("{PARENT_OFFICE_EFIN}");
            builder.Append("{TYPE_OF_OFFICE}");
            builder.Append("{OFFICE_NUMBER}");
            builder.Append("{PARENT_OFFICE_NUMBER}");
            builder.Append("{BUSINESS_NAME}");
            builder.Append("{TAXID_TYPE}");
            builder.Append("{TAXID}");
            builder.Append("{OFFICE_STREET_ADDRESS}");
            builder.Append("{OFFICE_CITY}");
            builder.Append("{OFFICE_STATE}");
            builder.Append("{OFFICE_ZIPCODE}");
            builder.Append("{PRIMARY_CONTACT_PREFIX}");
            builder.Append("{PRIMARY_CONTACT_NAME}");
            builder.Append("{PRIMARY_CONTACT_PREFERRED_LANGUAGE}");
            builder.Append("{PRIMARY_CONTACT_EMAIL}");
            builder.Append("{PRIMARY_CONTACT_JOBTITLE}");
            builder.Append("{OFFICE_PHONE_NUMBER}");
            builder.Append("{ALTERNATE_OFFICE_PHONE_NUMBER}");
            builder.Append("{OFFICE_FAX_NUMBER}");
            builder.Append("{OFFICE_LOCATION_TYPE}");
            builder.Append("{CHECK_MAILING_ADDRESS_TYPE}");
            builder.Append("{NUMBER_OF_PRINCIPALS}");
            builder.Append("{NUMBER_OF_PERSONNEL_IN_OFFICE}");
            builder.Append("{EFIN_OWNER_NAME_PREFIX}");
            builder.Append("{EFIN_OWNER_FIRSTNAME}");
            builder.Append("{EFIN_OWNER_LASTNAME}");
            builder.Append("{EFIN_OWNER_MIDDLE_INITIAL}");
            builder.Append("{EFIN_OWNER_SSN}");
            builder.Append("{EFIN_OWNER_DATEOFBIRTH}");
            builder.Append("{EFIN_OWNER_HOMEPHONE}");
            builder.Append("{EFIN_OWNER_CELLPHONE}");
            builder.Append("{EFIN_OWNER_ADDRESS}");
            builder.Append("{EFIN_OWNER_CITY}");
            builder.Append("{EFIN_OWNER_STATE}");
            builder.Append("{EFIN_OWNER_ZIP}");
            builder.Append("{EFIN_OWNER_IDNUMBER}");
            builder.Append("{EFIN_OWNER_IDTYPE}");
            builder.Append("{EFIN_OWNER_IDEXPIRATIONDATE}");
            builder.Append("{EFIN_OWNER_IDISSUESTATE}");
            builder.Append("{EFIN_OWNER_EMAILADDRESS}");
            builder.Append("{CUSTOMER_ACCOUNT_NUMBER}");
            builder.Append("{DEVICEID}");
            builder.Append("{PARENT_OFFICE_EFIN_OWNERSSN}");
            builder.Append("{BANK_ACCOUNT_NAME}");
            builder.Append("{BANK_ROUTINGNUMBER}");
            builder.Append("{BANK_ACCOUNTNUMBER}");
            builder.Append("{BANK_RELATIONSHIP_TYPE}");
            builder.Append("{BANK_ACCOUNT_TYPE}");
            // The five float fee columns in this list are SERVICE_BUREAU_FEE, TRANSMITTER_FEE,
            // SOFTWARE_PURCHASE_FEE, TOTAL_PRIOR_YEAR_PREP_FEE_AMOUNT_PAID and
            // AUDIT_PROTECTION_PROGRAM_ADDON_FEE. Their values are the only ones formatted with
            // the invariant culture.
            builder.Append("{SERVICE_BUREAU_FEE}");
            builder.Append("{TRANSMITTER_FEE}");
            builder.Append("{SOFTWARE_PURCHASE}");
            builder.Append("{SOFTWARE_PURCHASE_FEE}");
            builder.Append("{TOTAL_PRIOR_YEAR_PREP_FEE_AMOUNT_PAID}");
            builder.Append("{YEARS_IN_BUSINESS}");
            builder.Append("{YEARS_AT_CURRENT_ADDRESS}");
            builder.Append("{YEARS_DOING_BANK_PRODUCTS}");
            builder.Append("{YEARS_DOING_EFILE}");
            builder.Append("{NUMBER_OF_RALS_LASTYEAR}");
            builder.Append("{NUMBER_OF_ERCS_ERDS_LASTYEAR}");
            builder.Append("{PRIOR_BANK_VOLUME_SOURCE}");
            builder.Append("{PROJECTED_NUMBER_OF_BANK_PRODUCTS_FOR_THIS_YEAR}");
            builder.Append("{ACTUAL_NUMBER_OF_RETURNS_LASTYEAR}");
            builder.Append("{PRIOR_RETURN_VOLUME_SOURCE}");
            builder.Append("{PREVIOUS_BANK}");
            builder.Append("{TRANSMITTER_USED_LASTYEAR}");
            builder.Append("{ERO_TERMS_AGREEMENT_DATE}");
            builder.Append("{FUNDING_RATIO}");
            builder.Append("{REFUSED_FOR_RENEWAL}");
            builder.Append("{SHARED_EFIN}");
            builder.Append("{ORGANIZATION_TYPE}");
            builder.Append("{PRIOR_EFIN}");
            builder.Append("{NEW_TO_TRANSMITTER}");
            builder.Append("{SECURITY_QUESTION}");
            builder.Append("{SECURITY_ANSWER}");
            builder.Append("{PRIMARY_CONTACT_PTIN}");
            builder.Append("{EFIN_OWNER_PTIN}");
            builder.Append("{AUDIT_PROTECTION_PROGRAM}");
            builder.Append("{AUDIT_PROTECTION_PROGRAM_ADDON_FEE}");
            builder.Append("{WEBSITE}");
            builder.Append("{SHIPPING_ADDRESS_LINE1}");
            builder.Append("{SHIPPING_ADDRESS_LINE2}");
            builder.Append("{SHIPPING_ADDRESS_CITY}");
            builder.Append("{SHIPPING_ADDRESS_STATE}");
            builder.Append("{SHIPPING_ADDRESS_ZIPCODE}");
            builder.Append("{MAILING_ADDRESS_LINE1}");
            builder.Append("{MAILING_ADDRESS_LINE2}");
            builder.Append("{MAILING_ADDRESS_CITY}");
            builder.Append("{MAILING_ADDRESS_STATE}");
            builder.Append("{MAILING_ADDRESS_ZIPCODE}");
            builder.Append("{SHIP_TO}");
            builder.Append("{MAIL_TO}");
            builder.Append("{BUSINESS_OWNER_NAMEPREFIX}");
            builder.Append("{BUSINESS_OWNER_FIRSTNAME}");
            builder.Append("{BUSINESS_OWNER_LASTNAME}");
            builder.Append("{BUSINESS_OWNER_MIDDLENAME}");
            builder.Append("{BUSINESS_OWNER_SSN}");
            builder.Append("{BUSINESS_OWNER_DATEOFBIRTH}");
            builder.Append("{BUSINESS_OWNER_HOMEPHONE}");
            builder.Append("{BUSINESS_OWNER_CELLPHONE}");
            builder.Append("{BUSINESS_OWNER_ADDRESS}");
            builder.Append("{BUSINESS_OWNER_CITY}");
            builder.Append("{BUSINESS_OWNER_STATE}");
            builder.Append("{BUSINESS_OWNER_ZIP}");
            builder.Append("{BUSINESS_OWNER_COUNTRY}");
            builder.Append("{BUSINESS_OWNER_ID_NUMBER}");
            builder.Append("{BUSINESS_OWNER_ID_TYPE}");
            builder.Append("{BUSINESS_OWNER_ID_ISSUE_STATE}");
            builder.Append("{BUSINESS_OWNER_ID_EXPIRATION_DATE}");
            builder.Append("{BUSINESS_OWNER_PERCENT_OWNERSHIP}");
            builder.Append("{BUSINESS_OWNER_EMAIL}");
            builder.Append("{CONTROL_PERSON_NAMEPREFIX}");
            builder.Append("{CONTROL_PERSON_FIRSTNAME}");
            builder.Append("{CONTROL_PERSON_LASTNAME}");
            builder.Append("{CONTROL_PERSON_MIDDLENAME}");
            builder.Append("{CONTROL_PERSON_SSN}");
            builder.Append("{CONTROL_PERSON_DATEOFBIRTH}");
            builder.Append("{CONTROL_PERSON_HOMEPHONE}");
            builder.Append("{CONTROL_PERSON_CELLPHONE}");
            builder.Append("{CONTROL_PERSON_ADDRESS}");
            builder.Append("{CONTROL_PERSON_CITY}");
            builder.Append("{CONTROL_PERSON_STATE}");
            builder.Append("{CONTROL_PERSON_ZIP}");
            builder.Append("{CONTROL_PERSON_COUNTRY}");
            builder.Append("{CONTROL_PERSON_ID_NUMBER}");
            builder.Append("{CONTROL_PERSON_ID_TYPE}");
            builder.Append("{CONTROL_PERSON_ID_ISSUE_STATE}");
            builder.Append("{CONTROL_PERSON_ID_EXPIRATION_DATE}");
            builder.Append("{CONTROL_PERSON_JOB_TITLE}");
            builder.Append("{RT_APPROVAL_STATUS}");
            builder.Append("{ADVANCE_APPROVAL_STATUS}");
            builder.Append("{CARD_DISBURSEMENT}");
            builder.Append("{DIRECT_DEPOSIT_DISBURSEMENT}");
            builder.Append("{PAPER_CHECK_DISBURSEMENT}");
            builder.Append("{FILENAME}");
            builder.Append("{RECORDDATA}");
            builder.Append("{METABANK_RESPONSE}");
            builder.Append("{ADDINT}");
            // ADDDTE and UPDDTE are supplied from the model rather than generated in this
            // statement, so the stored timestamps are whatever the caller set.
            builder.Append("{ADDDTE}");
            builder.Append("{UPDINT}");
            builder.Append("{UPDDTE}");
            builder.Append("{NOTES}");
            // The rewrite covers the whole builder, which so far holds only the INSERT prefix and
            // the names. It must therefore run before any values are appended, or braces inside
            // data would turn into brackets. The order of the three replacements matters:
            // {A}{B}{C} becomes {A], [B], [C} after the first Replace, and only then do the outer
            // braces turn into [ and ]. Reversing the order would erase every separator.
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            builder.Append(") VALUES (");
            // Integer fields are also written inside quotes, so OfficeID 12 becomes '12'. This
            // differs from the WHERE clauses elsewhere in the class, which use bare digits.
            builder.Append($"'{Officemetabank.OfficeMetabankID.ToString()}', ");
            builder.Append($"'{Officemetabank.OfficeID.ToString()}', ");
            // Status uses int.ToString() without a culture argument, unlike the float fees further
            // down.
            builder.Append($"'{Officemetabank.Status.ToString()}', ");
            // Each string value has every ' doubled so it stays inside its literal; for example,
            // it's becomes 'it''s'. A null property yields '', because ?. produces null and
            // interpolation prints null as nothing, so this method never writes SQL NULL.
            builder.Append($"'{Officemetabank.ProcessStatus?.Replace("'", "''")}', ");
            // The format gives a four-digit year, month and day, a literal T, then 24-hour hours,
            // minutes and seconds. Fractional seconds and any offset are dropped, so a value read
            // back can differ slightly from the model value that was inserted.
            builder.Append($"'{Officemetabank.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{Officemetabank.RecordType?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.RecordSubtype?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EPSProgram?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.DirectDeposit?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.Checks?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.Cards?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.KyckCash?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.LoanIndicator?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.PreackLoans?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.GroupEFINGroupID?.Replace("'", "''")}', ");
            // TaxYear is quoted text like its neighbours, and its content is not checked here.
            builder.Append($"'{Officemetabank.TaxYear?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.OfficeEfin?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ParentOfficeEfin?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.TypeOfOffice?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.OfficeNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ParentOfficeNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessName?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.TaxidType?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.TaxID?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.OfficeStreetAddress?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.OfficeCity?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.OfficeState?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.OfficeZipcode?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.PrimaryContactPrefix?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.PrimaryContactName?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.PrimaryContactPreferredLanguage?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.PrimaryContactEmail?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.PrimaryContactJobtitle?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.OfficePhoneNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.AlternateOfficePhoneNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.OfficeFaxNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.OfficeLocationType?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.CheckMailingAddressType?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.NumberOfPrincipals?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.NumberOfPersonnelInOffice?.Replace("'", "''")}', ");
            // The EFIN owner values follow the same order in which ToModel reads the columns,
            // which keeps the three lists comparable line by line when a column changes.
            builder.Append($"'{Officemetabank.EfinOwnerNamePrefix?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerFirstname?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerLastname?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerMiddleInitial?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerSSN?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerDateofbirth?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerHomephone?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerCellphone?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerAddress?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerCity?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerState?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerZip?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerIDNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerIDType?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerIDExpirationdate?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerIDIssuestate?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerEmailaddress?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.CustomerAccountNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.DeviceID?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ParentOfficeEfinOwnerssn?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BankAccountName?.Replace("'", "''")}', ");
            // Routing and account numbers keep any leading zeros because they are inserted as
            // quoted strings, matching how ToModel reads them.
            builder.Append($"'{Officemetabank.BankRoutingnumber?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BankAccountnumber?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BankRelationshipType?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BankAccountType?.Replace("'", "''")}', ");
            // Floats are formatted with CultureInfo.InvariantCulture, so the decimal separator is
            // always a period. For example, 12.5 becomes '12.5' even under a current culture that
            // would print 12,5.
            builder.Append($"'{Officemetabank.ServiceBureauFee.ToString(CultureInfo.InvariantCulture)}', ");
            builder.Append($"'{Officemetabank.TransmitterFee.ToString(CultureInfo.InvariantCulture)}', ");
            builder.Append($"'{Officemetabank.SoftwarePurchase?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.SoftwarePurchaseFee.ToString(CultureInfo.InvariantCulture)}', ");
            builder.Append($"'{Officemetabank.TotalPriorYearPrepFeeAmountPaid.ToString(CultureInfo.InvariantCulture)}', ");
            builder.Append($"'{Officemetabank.YearsInBusiness?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.YearsAtCurrentAddress?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.YearsDoingBankProducts?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.YearsDoingEfile?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.NumberOfRalsLastyear?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.NumberOfErcsErdsLastyear?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.PriorBankVolumeSource?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ProjectedNumberOfBankProductsForThisYear?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ActualNumberOfReturnsLastYear?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.PriorReturnVolumeSource?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.PreviousBank?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.TransmitterUsedLastyear?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EroTermsAgreementDate?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.FundingRatio?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.RefusedForRenewal?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.SharedEfin?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.OrganizationType?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.PriorEfin?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.NewToTransmitter?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.SecurityQuestion?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.SecurityAnswer?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.PrimaryContactPtin?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.EfinOwnerPtin?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.AuditProtectionProgram?.Replace("'", "''")}', ");
            // This is the fifth and last float value, formatted the same way as the four fee
            // values above.
            builder.Append($"'{Officemetabank.AuditProtectionProgramAddonFee.ToString(CultureInfo.InvariantCulture)}', ");
            builder.Append($"'{Officemetabank.Website?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ShippingAddressLine1?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ShippingAddressLine2?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ShippingAddressCity?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ShippingAddressState?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ShippingAddressZipcode?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.MailingAddressLine1?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.MailingAddressLine2?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.MailingAddressCity?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.MailingAddressState?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.MailingAddressZipcode?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ShipTo?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.MailTo?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerNameprefix?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerFirstname?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerLastname?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerMiddlename?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerSSN?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerDateofbirth?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerHomephone?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerCellphone?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerAddress?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerCity?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerState?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerZip?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerCountry?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerIdNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerIdType?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerIdIssueState?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerIdExpirationDate?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerPercentOwnership?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.BusinessOwnerEmail?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonNameprefix?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonFirstname?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonLastname?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonMiddlename?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonSsn?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonDateofbirth?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonHomephone?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonCellphone?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonAddress?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonCity?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonState?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonZip?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonCountry?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonIdNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonIdType?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonIdIssueState?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonIdExpirationDate?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.ControlPersonJobTitle?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.RTApprovalStatus?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.AdvanceApprovalStatus?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.CardDisbursement?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.DirectDepositDisbursement?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.PaperCheckDisbursement?.Replace("'", "''")}', ");
            // FileName, RecordData and MetabankResponse get the same quote doubling. A ' anywhere
            // inside a large record payload is doubled too, so the text grows by one character per
            // quote.
            builder.Append($"'{Officemetabank.FileName?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.RecordData?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.MetabankResponse?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.AddInt?.Replace("'", "''")}', ");
            // AddDate and UpdateDate use the same second-precision format as ProcessDate.
            builder.Append($"'{Officemetabank.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{Officemetabank.UpdateInt?.Replace("'", "''")}', ");
            builder.Append($"'{Officemetabank.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{Officemetabank.Notes?.Replace("'", "''")}', ");
            // Every value was appended with a trailing ", ". Cutting two characters leaves the
            // last value closed by its quote, ready for the closing parenthesis.
            builder.Length -= 2;
            builder.Append(")");
            string sql = builder.ToString();
            // All 158 values go in a single statement, so the database inserts the row as one unit
            // rather than column by column.
            ExecuteNonQuery(sql);
            return null;
        }

        /// <summary>
        /// Inserts one model at a time in list order, each with its own statement. The return value
        /// is list.Count whatever the database reports: an empty list runs nothing and returns 0,
        /// and a null list throws before any insert.
        /// </summary>
        public int Add(List<Model> list)
        {
            foreach (Model model in list)
            {
                Add(model);
            }
            return list.Count;
        }

        /// <summary>
        /// Builds UPDATE ... SET [field] = 'value' for the row matching both keys. Each ] in
        /// fieldName is doubled so the name stays inside its brackets (a]b becomes [a]]b]), and
        /// each ' in value is doubled. The value is always a quoted string literal, so a null value
        /// is written as ''.
        /// </summary>
        public void UpdateField(int officeMetabankID, int officeID, string fieldName, string value)
        {
            string safeFieldName = fieldName?.Replace("]", "]]");
            string safeValue = value?.Replace("'", "''");
            string sql = $"UPDATE [{TABLE_NAME}] SET [{safeFieldName}] = '{safeValue}' WHERE ";
            // The ints enter as bare digits, so UpdateField(5, 12, ...) touches only the row where
            // OFFICE_METABANKID is 5 and OFFICEID is 12. With no match, nothing is updated.
            sql += $"[OFFICE_METABANKID] = {officeMetabankID} AND [OFFICEID] = {officeID}";
            ExecuteNonQuery(sql);
        }
        /// <summary>
        /// Forwards FieldName and Data unchanged, so the same bracket and quote doubling applies.
        /// </summary>
        public void UpdateField(int officeMetabankID, int officeID, ChangeRequest change)
        {
            UpdateField(officeMetabankID, officeID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Calls UpdateField once per name in FieldUpdates, reading each value through
        /// update.Item.GetValue. Every field is its own statement and no transaction is opened
        /// here, so fields already written stay written if a later statement throws. An empty
        /// FieldUpdates runs no SQL.
        /// </summary>
        public void Update(int officeMetabankID, int officeID, BatchUpdateModel<Model> update)
        {
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(officeMetabankID, officeID, fieldName, update.Item.GetValue(fieldName));
            }
        }
        /// <summary>
        /// Deletes the rows matching both key values. With no match, the statement still runs and
        /// the table is left unchanged.
        /// </summary>
        public void Delete(int officeMetabankID, int officeID)
        {
            string sql = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            sql += $"[OFFICE_METABANKID] = {officeMetabankID} AND [OFFICEID] = {officeID}";
            ExecuteNonQuery(sql);
        }

    }
}
