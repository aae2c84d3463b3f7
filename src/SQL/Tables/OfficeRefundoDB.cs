/*
 * Moves OFFICE_REFUNDO rows between the database and OfficeRefundo models, reading through GetData
 * and writing through ExecuteNonQuery from BaseSQLTable. Each read path (GetPage, Search, Get)
 * selects whole rows and passes every DataRow through ToModel, which copies 114 columns into model
 * properties one at a time. Writes are built as plain SQL text. Add assembles an INSERT whose
 * column list and VALUES list must stay in the same order, UpdateField sends one UPDATE per
 * column, and Delete removes by key. Rows are identified by the pair OFFICE_REFUNDOID and
 * OFFICEID, and every keyed statement filters on both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Globalization;

using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// The class keeps no instance state of its own, only the table-name constant, so each method
    /// call stands alone and builds and runs its own statement.
    /// </summary>
    public class OfficeRefundoDB : BaseSQLTable
    {
        /// <summary>
        /// The table name is spliced into every statement inside square brackets. It contains no
        /// brace characters, and Add depends on that because its brace-to-bracket rewrite runs over
        /// the whole builder, including the INSERT INTO prefix.
        /// </summary>
        public const string TABLE_NAME = "OFFICE_REFUNDO";

        #region Functions

        /// <summary>
        /// Converts a DataRow to an appropriate Model.
        /// </summary>
        /// <param name="row">The data row.</param>
        private OfficeRefundo ToModel(DataRow row)
        {
            // The model is created before the try, so a failed conversion still leaves an object
            // to return. Properties assigned before the failure keep their values and later ones
            // keep their defaults.
            OfficeRefundo model = new OfficeRefundo();

            try
            {
                // Integer, Single and DateTime columns go through DbValue before conversion, while
                // text columns go straight to Convert.ToString, which turns a DBNull cell into an
                // empty string. Convert.ToInt32 given DBNull itself would throw
                // InvalidCastException.
                model.OfficeRefundoID = Convert.ToInt32(DbValue(row["OFFICE_REFUNDOID"]));
                // Together with OFFICE_REFUNDOID this column forms the key that Get, UpdateField
                // and Delete put in their WHERE clauses.
                model.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                model.Status = Convert.ToInt32(DbValue(row["STATUS"]));
                model.Type = Convert.ToString(row["TYPE"]);
                model.SubType = Convert.ToString(row["SUB_TYPE"]);
                model.MasterEfin = Convert.ToString(row["MASTER_EFIN"]);
                model.TaxOfficeEfin = Convert.ToString(row["TAX_OFFICE_EFIN"]);
                model.TransmitterTrackingID = Convert.ToString(row["TRANSMITTER_TRACKING_ID"]);
                model.EfinOwnerFirstName = Convert.ToString(row["EFIN_OWNER_FIRST_NAME"]);
                model.EfinOwnerLastName = Convert.ToString(row["EFIN_OWNER_LAST_NAME"]);
                model.EfinOwnerSSN = Convert.ToString(row["EFIN_OWNER_SSN"]);
                model.EfinOwnerDOB = Convert.ToString(row["EFIN_OWNER_DOB"]);
                model.EfinOwnerEmailAddress = Convert.ToString(row["EFIN_OWNER_EMAIL_ADDRESS"]);
                model.EfinOwnerPhoneNumber = Convert.ToString(row["EFIN_OWNER_PHONE_NUMBER"]);
                model.EfinOwnerStreetAddress = Convert.ToString(row["EFIN_OWNER_STREET_ADDRESS"]);
                model.EfinOwnerStreetAddress2 = Convert.ToString(row["EFIN_OWNER_STREET_ADDRESS2"]);
                model.EfinOwnerCityAddress = Convert.ToString(row["EFIN_OWNER_CITY_ADDRESS"]);
                model.EfinOwnerStateCode = Convert.ToString(row["EFIN_OWNER_STATE_CODE"]);
                model.EfinOwnerZipCode = Convert.ToString(row["EFIN_OWNER_ZIP_CODE"]);
                model.OfficeEmailAddress = Convert.ToString(row["OFFICE_EMAIL_ADDRESS"]);
                model.OfficeName = Convert.ToString(row["OFFICE_NAME"]);
                model.OfficeStreetAddress = Convert.ToString(row["OFFICE_STREET_ADDRESS"]);
                model.OfficeStreetAddress2 = Convert.ToString(row["OFFICE_STREET_ADDRESS2"]);
                model.OfficeCityAddress = Convert.ToString(row["OFFICE_CITY_ADDRESS"]);
                model.OfficeStateCode = Convert.ToString(row["OFFICE_STATE_CODE"]);
                model.OfficeZipCode = Convert.ToString(row["OFFICE_ZIP_CODE"]);
                model.OfficeMainPhoneNumber = Convert.ToString(row["OFFICE_MAIN_PHONE_NUMBER"]);
                model.OfficeMainContactFirstName = Convert.ToString(row["OFFICE_MAIN_CONTACT_FIRST_NAME"]);
                model.OfficeMainContactLastName = Convert.ToString(row["OFFICE_MAIN_CONTACT_LAST_NAME"]);
                model.OfficeMainContactEmailAddress = Convert.ToString(row["OFFICE_MAIN_CONTACT_EMAIL_ADDRESS"]);
                model.OfficeMainContactFirstName2 = Convert.ToString(row["OFFICE_MAIN_CONTACT_FIRST_NAME2"]);
                model.OfficeMainContactLastName2 = Convert.ToString(row["OFFICE_MAIN_CONTACT_LAST_NAME2"]);
                model.OfficeMainContactEmailAddress2 = Convert.ToString(row["OFFICE_MAIN_CONTACT_EMAIL_ADDRESS2"]);
                model.OfficeFaxNumber = Convert.ToString(row["OFFICE_FAX_NUMBER"]);
                model.PreparationFeeRtn = Convert.ToString(row["PREPARATION_FEE_RTN"]);
                model.PreparationFeeBankDan = Convert.ToString(row["PREPARATION_FEE_BANK_DAN"]);
                model.PreparationFeeBankAccountType = Convert.ToString(row["PREPARATION_FEE_BANK_ACCOUNT_TYPE"]);
                // Counts are read as Int32. A stored value beyond Int32 range makes
                // Convert.ToInt32 throw OverflowException, which the catch below absorbs, leaving
                // every later property at its default.
                model.RequestedNumberOfChecksNeeded = Convert.ToInt32(DbValue(row["REQUESTED_NUMBER_OF_CHECKS_NEEDED"]));
                model.OwnerName = Convert.ToString(row["OWNER_NAME"]);
                model.OwnerType = Convert.ToString(row["OWNER_TYPE"]);
                model.OwnerSSN = Convert.ToString(row["OWNER_SSN"]);
                model.IrsTransmittingOfficeIndicator = Convert.ToString(row["IRS_TRANSMITTING_OFFICE_INDICATOR"]);
                model.ComplianceWithStateLocalLaws = Convert.ToString(row["COMPLIANCE_WITH_STATE_LOCAL_LAWS"]);
                model.YearsInBusiness = Convert.ToInt32(DbValue(row["YEARS_IN_BUSINESS"]));
                model.SelfStatedNumberOfBankProductsLastYear = Convert.ToInt32(DbValue(row["SELF_STATED_NUMBER_OF_BANK_PRODUCTS_LAST_YEAR"]));
                model.PreviousBankProductFacilitator = Convert.ToString(row["PREVIOUS_BANK_PRODUCT_FACILITATOR"]);
                model.CardProgram = Convert.ToString(row["CARD_PROGRAM"]);
                model.AuditAssistanceCountLastYear = Convert.ToInt32(DbValue(row["AUDIT_ASSISTANCE_COUNT_LAST_YEAR"]));
                model.PreauthorizedDebit = Convert.ToString(row["PREAUTHORIZED_DEBIT"]);
                model.TermsAgreementCreditReportPermission = Convert.ToString(row["TERMS_AGREEMENT_CREDIT_REPORT_PERMISSION"]);
                model.MultiOffice = Convert.ToString(row["MULTI_OFFICE"]);
                model.BankCheckStock = Convert.ToString(row["BANK_CHECK_STOCK"]);
                model.TaxPreparationLicensing = Convert.ToString(row["TAX_PREPARATION_LICENSING"]);
                model.ServiceBureauEfin = Convert.ToString(row["SERVICE_BUREAU_EFIN"]);
                model.PreviousViolationsAndFines = Convert.ToString(row["PREVIOUS_VIOLATIONS_AND_FINES"]);
                // The model property here is named ADVERTISING_MARKETING_APPROVAL, in the column's
                // style rather than the Pascal case of its neighbours; Add reads the same property
                // back.
                model.ADVERTISING_MARKETING_APPROVAL = Convert.ToString(row["ADVERTISING_MARKETING_APPROVAL"]);
                model.WebsiteAddress = Convert.ToString(row["WEBSITE_ADDRESS"]);
                model.TaxOfficeEIN = Convert.ToString(row["TAX_OFFICE_EIN"]);
                // Fee amounts are read as Single, which holds about seven significant digits. An
                // amount of 123456.789 is kept as the nearest float, 123456.7890625, and that is
                // what Add later writes back.
                model.EroAddonFee = Convert.ToSingle(DbValue(row["ERO_ADDON_FEE"]));
                model.EroFee = Convert.ToSingle(DbValue(row["ERO_FEE"]));
                model.ServiceBureauFeeDefault = Convert.ToSingle(DbValue(row["SERVICE_BUREAU_FEE_DEFAULT"]));
                model.TransmitterFeeDefault = Convert.ToSingle(DbValue(row["TRANSMITTER_FEE_DEFAULT"]));
                model.ProdAP = Convert.ToString(row["PROD_AP"]);
                model.ProdBP = Convert.ToString(row["PROD_BP"]);
                model.ProdPP = Convert.ToString(row["PROD_PP"]);
                model.SpaIndicator = Convert.ToString(row["SPA_INDICATOR"]);
                model.SpaAmountReq = Convert.ToSingle(DbValue(row["SPA_AMOUNT_REQ"]));
                // This stamp is kept as a string, unlike ADDDTE and UPDDTE below, which are
                // converted to DateTime.
                model.SpaAgreementDtStamp = Convert.ToString(row["SPA_AGREEMENT_DT_STAMP"]);
                model.ReferralCode = Convert.ToString(row["REFERRAL_CODE"]);
                // The TP and SB fee splits each have three numbered slots, and each slot holds an
                // EFIN, a type and a Single amount. Add writes them in this same order, so a slot
                // moved here must move there too.
                model.SplitTpFeeEfin1 = Convert.ToString(row["SPLIT_TP_FEE_EFIN1"]);
                model.SplitTpFeeType1 = Convert.ToString(row["SPLIT_TP_FEE_TYPE1"]);
                model.SplitTpFeeAmount1 = Convert.ToSingle(DbValue(row["SPLIT_TP_FEE_AMOUNT1"]));
                model.SplitTpFeeEfin2 = Convert.ToString(row["SPLIT_TP_FEE_EFIN2"]);
                model.SplitTpFeeType2 = Convert.ToString(row["SPLIT_TP_FEE_TYPE2"]);
                model.SplitTpFeeAmount2 = Convert.ToSingle(DbValue(row["SPLIT_TP_FEE_AMOUNT2"]));
                model.SplitTpFeeEfin3 = Convert.ToString(row["SPLIT_TP_FEE_EFIN3"]);
                model.SplitTpFeeType3 = Convert.ToString(row["SPLIT_TP_FEE_TYPE3"]);
                model.SplitTpFeeAmount3 = Convert.ToSingle(DbValue(row["SPLIT_TP_FEE_AMOUNT3"]));
                model.SplitSbFeeEfin1 = Convert.ToString(row["SPLIT_SB_FEE_EFIN1"]);
                model.SplitSbFeeType1 = Convert.ToString(row["SPLIT_SB_FEE_TYPE1"]);
                model.SplitSbFeeAmount1 = Convert.ToSingle(DbValue(row["SPLIT_SB_FEE_AMOUNT1"]));
                model.SplitSbFeeEfin2 = Convert.ToString(row["SPLIT_SB_FEE_EFIN2"]);
                model.SplitSbFeeType2 = Convert.ToString(row["SPLIT_SB_FEE_TYPE2"]);
                model.SplitSbFeeAmount2 = Convert.ToSingle(DbValue(row["SPLIT_SB_FEE_AMOUNT2"]));
                model.SplitSbFeeEfin3 = Convert.ToString(row["SPLIT_SB_FEE_EFIN3"]);
                model.SplitSbFeeType3 = Convert.ToString(row["SPLIT_SB_FEE_TYPE3"]);
                model.SplitSbFeeAmount3 = Convert.ToSingle(DbValue(row["SPLIT_SB_FEE_AMOUNT3"]));
                // These last-year figures go through DbValue and Convert.ToInt32 like the other
                // counts, so any failure here also skips every assignment after it.
                model.ActualNumberOfBankProductsLastYear = Convert.ToInt32(DbValue(row["ACTUAL_NUMBER_OF_BANK_PRODUCTS_LAST_YEAR"]));
                model.FundingRateLastYear = Convert.ToInt32(DbValue(row["FUNDING_RATE_LAST_YEAR"]));
                model.FederalEfileCountLastYear = Convert.ToInt32(DbValue(row["FEDERAL_EFILE_COUNT_LAST_YEAR"]));
                model.OfficeMailingStreetAddress = Convert.ToString(row["OFFICE_MAILING_STREET_ADDRESS"]);
                model.OfficeMailingStreetAddress2 = Convert.ToString(row["OFFICE_MAILING_STREET_ADDRESS2"]);
                model.OfficeMailingCityAddress = Convert.ToString(row["OFFICE_MAILING_CITY_ADDRESS"]);
                model.OfficeMailingStateCode = Convert.ToString(row["OFFICE_MAILING_STATE_CODE"]);
                model.OfficeMailingZipCode = Convert.ToString(row["OFFICE_MAILING_ZIP_CODE"]);
                model.DPFee = Convert.ToSingle(DbValue(row["DP_FEE"]));
                model.EfinVerificationStatus = Convert.ToString(row["EFIN_VERIFICATION_STATUS"]);
                model.AuditProPrepFee = Convert.ToSingle(DbValue(row["AUDIT_PRO_PREP_FEE"]));
                model.DBA = Convert.ToString(row["DBA"]);
                // The column is named SBFEE while the property is ServiceBureauFEE, so a search
                // for one name will not find the other; the same pairing appears in Add.
                model.ServiceBureauFEE = Convert.ToSingle(DbValue(row["SBFEE"]));
                model.RTApprovalStatus = Convert.ToString(row["RT_APPROVAL_STATUS"]);
                model.AdvanceApprovalStatus = Convert.ToString(row["ADVANCE_APPROVAL_STATUS"]);
                model.CardDisbursement = Convert.ToString(row["CARD_DISBURSEMENT"]);
                model.DirectDepositDisbursement = Convert.ToString(row["DIRECT_DEPOSIT_DISBURSEMENT"]);
                model.PaperCheckDisbursement = Convert.ToString(row["PAPER_CHECK_DISBURSEMENT"]);
                // The enrollment request and response are stored as raw JSON text and copied as
                // strings; nothing in this class parses them.
                model.JsonEnrollmentRequest = Convert.ToString(row["JSON_ENROLLMENT_REQUEST"]);
                model.JsonEnrollmentResponse = Convert.ToString(row["JSON_ENROLLMENT_RESPONSE"]);
                model.AddInt = Convert.ToString(row["ADDINT"]);
                // ADDDTE and UPDDTE are converted with Convert.ToDateTime. Add writes them back
                // with no fractional seconds, so a read-then-insert round trip keeps whole seconds
                // only.
                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = Convert.ToString(row["UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Notes = Convert.ToString(row["NOTES"]);
                model.Comments = Convert.ToString(row["COMMENTS"]);
                model.ChangeSb = Convert.ToString(row["CHANGE_SB"]);
            }
            catch (Exception ex)
            {
                // A missing column makes the DataRow indexer throw ArgumentException, and a bad
                // value makes a Convert call throw. Either way only the message goes to the
                // console and the partly filled model is returned, so callers get no exception for
                // a bad row.
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        #region Queries



        /// <summary>
        /// Selects every row and yields one model per row. Because this is an iterator, the query
        /// runs only when the caller starts enumerating, and each new enumeration sends the query
        /// again.
        /// </summary>
        public IEnumerable<OfficeRefundo> GetPage(int pageSize, int pageNumber)
        {
            String sqlText = "SELECT * FROM [" + TABLE_NAME + "]";

            DataTable table = GetData(sqlText);

            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// Returns whatever GetCount in BaseSQLTable reports for this table name.
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Returns the same lazy sequence as GetPage(0, 0), so enumerating it yields every row of
        /// the table.
        /// </summary>
        public IEnumerable<OfficeRefundo> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.OfficeRefundo filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Looks up one row by the composite key. Both integers are concatenated into the WHERE
        /// clause, so Get(7, 3) sends ... WHERE [OFFICE_REFUNDOID] = 7 AND [OFFICEID] = 3. Returns
        /// null when no row matches, and maps only the first row when several do.
        /// </summary>
        public OfficeRefundo Get(int officeRefundoID, int officeID)
        {
            String sqlText = "SELECT * FROM [" + TABLE_NAME + "] WHERE ";
            sqlText += "[OFFICE_REFUNDOID] = " + officeRefundoID + " AND [OFFICEID] = " + officeID;

            DataTable table = GetData(sqlText);

            if (table.Rows.Count == 0)
            {
                  return null;
            }

            DataRow row = table.Rows[0];

            return ToModel(row);
        }

        /// <summary>
        /// Builds and runs one INSERT from every model property. The column list and the VALUES
        /// list each have 114 entries and are matched only by position. A new column must be added
        /// to both lists at the same position, and to ToModel.
        /// </summary>
        public OfficeRefundo Add(OfficeRefundo Officerefundo)
        {
            StringBuilder sql = new StringBuilder("INSERT INTO [" + TABLE_NAME + "] (");

            // Each column name is appended in braces with no separator. The Replace chain after
            // the last name turns the run into a bracketed, comma-separated list.
            sql.Append("{OFFICE_REFUNDOID}");
            sql.Append("{OFFICEID}");
            sql.Append("{STATUS}");
            sql.Append("{TYPE}");
            sql.Append("{SUB_TYPE}");
            sql.Append("{MASTER_EFIN}");
            sql.Append("{TAX_OFFICE_EFIN}");
            sql.Append("{TRANSMITTER_TRACKING_ID}");
            sql.Append("{EFIN_OWNER_FIRST_NAME}");
            sql.Append("{EFIN_OWNER_LAST_NAME}");
            sql.Append("{EFIN_OWNER_SSN}");
            sql.Append("{EFIN_OWNER_DOB}");
            sql.Append("{EFIN_OWNER_EMAIL_ADDRESS}");
            sql.Append("{EFIN_OWNER_PHONE_NUMBER}");
            sql.Append("{EFIN_OWNER_STREET_ADDRESS}");
            sql.Append("{EFIN_OWNER_STREET_ADDRESS2}");
            sql.Append("{EFIN_OWNER_CITY_ADDRESS}");
            sql.Append("{EFIN_OWNER_STATE_CODE}");
            sql.Append("{EFIN_OWNER_ZIP_CODE}");
            sql.Append("{OFFICE_EMAIL_ADDRESS}");
            sql.Append("{OFFICE_NAME}");
            sql.Append("{OFFICE_STREET_ADDRESS}");
            sql.Append("{OFFICE_STREET_ADDRESS2}");
            sql.Append("{OFFICE_CITY_ADDRESS}");
            sql.Append("{OFFICE_STATE_CODE}");
            sql.Append("{OFFICE_ZIP_CODE}");
            sql.Append("{OFFICE_MAIN_PHONE_NUMBER}");
            sql.Append("{OFFICE_MAIN_CONTACT_FIRST_NAME}");
            sql.Append("{OFFICE_MAIN_CONTACT_LAST_NAME}");
            sql.Append("{OFFICE_MAIN_CONTACT_EMAIL_ADDRESS}");
            sql.Append("{OFFICE_MAIN_CONTACT_FIRST_NAME2}");
            sql.Append("{OFFICE_MAIN_CONTACT_LAST_NAME2}");
            sql.Append("{OFFICE_MAIN_CONTACT_EMAIL_ADDRESS2}");
            sql.Append("{OFFICE_FAX_NUMBER}");
            sql.Append("{PREPARATION_FEE_RTN}");
            sql.Append("{PREPARATION_FEE_BANK_DAN}");
            sql.Append("{PREPARATION_FEE_BANK_ACCOUNT_TYPE}");
            sql.Append("{REQUESTED_NUMBER_OF_CHECKS_NEEDED}");
            sql.Append("{OWNER_NAME}");
            sql.Append("{OWNER_TYPE}");
            sql.Append("{OWNER_SSN}");
            sql.Append("{IRS_TRANSMITTING_OFFICE_INDICATOR}");
            sql.Append("{COMPLIANCE_WITH_STATE_LOCAL_LAWS}");
            sql.Append("{YEARS_IN_BUSINESS}");
            sql.Append("{SELF_STATED_NUMBER_OF_BANK_PRODUCTS_LAST_YEAR}");
            sql.Append("{PREVIOUS_BANK_PRODUCT_FACILITATOR}");
            sql.Append("{CARD_PROGRAM}");
            sql.Append("{AUDIT_ASSISTANCE_COUNT_LAST_YEAR}");
            sql.Append("{PREAUTHORIZED_DEBIT}");
            sql.Append("{TERMS_AGREEMENT_CREDIT_REPORT_PERMISSION}");
            sql.Append("{MULTI_OFFICE}");
            sql.Append("{BANK_CHECK_STOCK}");
            sql.Append("{TAX_PREPARATION_LICENSING}");
            sql.Append("{SERVICE_BUREAU_EFIN}");
            sql.Append("{PREVIOUS_VIOLATIONS_AND_FINES}");
            // The column list keeps the order used in ToModel, which makes it easier to check the
            // two against each other and against the VALUES list below.
            sql.Append("{ADVERTISING_MARKETING_APPROVAL}");
            sql.Append("{WEBSITE_ADDRESS}");
            sql.Append("{TAX_OFFICE_EIN}");
            sql.Append("{ERO_ADDON_FEE}");
            sql.Append("{ERO_FEE}");
            sql.Append("{SERVICE_BUREAU_FEE_DEFAULT}");
            sql.Append("{TRANSMITTER_FEE_DEFAULT}");
            sql.Append("{PROD_AP}");
            sql.Append("{PROD_BP}");
            sql.Append("{PROD_PP}");
            sql.Append("{SPA_INDICATOR}");
            sql.Append("{SPA_AMOUNT_REQ}");
            sql.Append("{SPA_AGREEMENT_DT_STAMP}");
            sql.Append("{REFERRAL_CODE}");
            sql.Append("{SPLIT_TP_FEE_EFIN1}");
            sql.Append("{SPLIT_TP_FEE_TYPE1}");
            sql.Append("{SPLIT_TP_FEE_AMOUNT1}");
            sql.Append("{SPLIT_TP_FEE_EFIN2}");
            sql.Append("{SPLIT_TP_FEE_TYPE2}");
            sql.Append("{SPLIT_TP_FEE_AMOUNT2}");
            sql.Append("{SPLIT_TP_FEE_EFIN3}");
            sql.Append("{SPLIT_TP_FEE_TYPE3}");
            sql.Append("{SPLIT_TP_FEE_AMOUNT3}");
            sql.Append("{SPLIT_SB_FEE_EFIN1}");
            sql.Append("{SPLIT_SB_FEE_TYPE1}");
            sql.Append("{SPLIT_SB_FEE_AMOUNT1}");
            sql.Append("{SPLIT_SB_FEE_EFIN2}");
            sql.Append("{SPLIT_SB_FEE_TYPE2}");
            sql.Append("{SPLIT_SB_FEE_AMOUNT2}");
            sql.Append("{SPLIT_SB_FEE_EFIN3}");
            sql.Append("{SPLIT_SB_FEE_TYPE3}");
            sql.Append("{SPLIT_SB_FEE_AMOUNT3}");
            sql.Append("{ACTUAL_NUMBER_OF_BANK_PRODUCTS_LAST_YEAR}");
            sql.Append("{FUNDING_RATE_LAST_YEAR}");
            sql.Append("{FEDERAL_EFILE_COUNT_LAST_YEAR}");
            sql.Append("{OFFICE_MAILING_STREET_ADDRESS}");
            sql.Append("{OFFICE_MAILING_STREET_ADDRESS2}");
            sql.Append("{OFFICE_MAILING_CITY_ADDRESS}");
            sql.Append("{OFFICE_MAILING_STATE_CODE}");
            sql.Append("{OFFICE_MAILING_ZIP_CODE}");
            sql.Append("{DP_FEE}");
            sql.Append("{EFIN_VERIFICATION_STATUS}");
            sql.Append("{AUDIT_PRO_PREP_FEE}");
            sql.Append("{DBA}");
            // SBFEE sits at the same position as ServiceBureauFEE in the VALUES list.
            sql.Append("{SBFEE}");
            sql.Append("{RT_APPROVAL_STATUS}");
            sql.Append("{ADVANCE_APPROVAL_STATUS}");
            sql.Append("{CARD_DISBURSEMENT}");
            sql.Append("{DIRECT_DEPOSIT_DISBURSEMENT}");
            sql.Append("{PAPER_CHECK_DISBURSEMENT}");
            sql.Append("{JSON_ENROLLMENT_REQUEST}");
            sql.Append("{JSON_ENROLLMENT_RESPONSE}");
            sql.Append("{ADDINT}");
            sql.Append("{ADDDTE}");
            sql.Append("{UPDINT}");
            sql.Append("{UPDDTE}");
            sql.Append("{NOTES}");
            sql.Append("{COMMENTS}");
            sql.Append("{CHANGE_SB}");
            // Traced on three names, {A}{B}{C} becomes {A], [B], [C} after the first Replace and
            // [A], [B], [C] after the other two. The first Replace must run first, or the outer
            // braces would be rewritten before the separators are inserted.
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            sql.Append(") VALUES (");

            // Every value, numeric ones included, is written as a single-quoted literal followed
            // by a comma and a space. Integers use ToString(), so an id of 42 is written as '42'.
            sql.Append($"'{Officerefundo.OfficeRefundoID.ToString()}', ");
            sql.Append($"'{Officerefundo.OfficeID.ToString()}', ");
            sql.Append($"'{Officerefundo.Status.ToString()}', ");
            // Each single quote in a string value is doubled, so it's becomes 'it''s'. With ?. a
            // null property yields null, which the interpolation writes as nothing, giving ''.
            sql.Append($"'{Officerefundo.Type?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.SubType?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.MasterEfin?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.TaxOfficeEfin?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.TransmitterTrackingID?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.EfinOwnerFirstName?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.EfinOwnerLastName?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.EfinOwnerSSN?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.EfinOwnerDOB?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.EfinOwnerEmailAddress?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.EfinOwnerPhoneNumber?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.EfinOwnerStreetAddress?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.EfinOwnerStreetAddress2?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.EfinOwnerCityAddress?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.EfinOwnerStateCode?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.EfinOwnerZipCode?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeEmailAddress?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeName?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeStreetAddress?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeStreetAddress2?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeCityAddress?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeStateCode?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeZipCode?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeMainPhoneNumber?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeMainContactFirstName?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeMainContactLastName?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeMainContactEmailAddress?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeMainContactFirstName2?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeMainContactLastName2?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeMainContactEmailAddress2?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeFaxNumber?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.PreparationFeeRtn?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.PreparationFeeBankDan?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.PreparationFeeBankAccountType?.Replace("'", "''")}', ");
            // This integer count is quoted like the text values around it and sits at the position
            // of REQUESTED_NUMBER_OF_CHECKS_NEEDED.
            sql.Append($"'{Officerefundo.RequestedNumberOfChecksNeeded.ToString()}', ");
            sql.Append($"'{Officerefundo.OwnerName?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OwnerType?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OwnerSSN?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.IrsTransmittingOfficeIndicator?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.ComplianceWithStateLocalLaws?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.YearsInBusiness.ToString()}', ");
            sql.Append($"'{Officerefundo.SelfStatedNumberOfBankProductsLastYear.ToString()}', ");
            sql.Append($"'{Officerefundo.PreviousBankProductFacilitator?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.CardProgram?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.AuditAssistanceCountLastYear.ToString()}', ");
            sql.Append($"'{Officerefundo.PreauthorizedDebit?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.TermsAgreementCreditReportPermission?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.MultiOffice?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.BankCheckStock?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.TaxPreparationLicensing?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.ServiceBureauEfin?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.PreviousViolationsAndFines?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.ADVERTISING_MARKETING_APPROVAL?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.WebsiteAddress?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.TaxOfficeEIN?.Replace("'", "''")}', ");
            // Single fees are formatted with InvariantCulture, so the decimal separator is always
            // a period: 12.5 is written as '12.5' even where the current culture would write 12,5.
            sql.Append($"'{Officerefundo.EroAddonFee.ToString(CultureInfo.InvariantCulture)}', ");
            sql.Append($"'{Officerefundo.EroFee.ToString(CultureInfo.InvariantCulture)}', ");
            sql.Append($"'{Officerefundo.ServiceBureauFeeDefault.ToString(CultureInfo.InvariantCulture)}', ");
            sql.Append($"'{Officerefundo.TransmitterFeeDefault.ToString(CultureInfo.InvariantCulture)}', ");
            sql.Append($"'{Officerefundo.ProdAP?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.ProdBP?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.ProdPP?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.SpaIndicator?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.SpaAmountReq.ToString(CultureInfo.InvariantCulture)}', ");
            sql.Append($"'{Officerefundo.SpaAgreementDtStamp?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.ReferralCode?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.SplitTpFeeEfin1?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.SplitTpFeeType1?.Replace("'", "''")}', ");
            // Each split amount follows its EFIN and type, in the same three-value rhythm as the
            // column list.
            sql.Append($"'{Officerefundo.SplitTpFeeAmount1.ToString(CultureInfo.InvariantCulture)}', ");
            sql.Append($"'{Officerefundo.SplitTpFeeEfin2?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.SplitTpFeeType2?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.SplitTpFeeAmount2.ToString(CultureInfo.InvariantCulture)}', ");
            sql.Append($"'{Officerefundo.SplitTpFeeEfin3?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.SplitTpFeeType3?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.SplitTpFeeAmount3.ToString(CultureInfo.InvariantCulture)}', ");
            sql.Append($"'{Officerefundo.SplitSbFeeEfin1?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.SplitSbFeeType1?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.SplitSbFeeAmount1.ToString(CultureInfo.InvariantCulture)}', ");
            sql.Append($"'{Officerefundo.SplitSbFeeEfin2?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.SplitSbFeeType2?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.SplitSbFeeAmount2.ToString(CultureInfo.InvariantCulture)}', ");
            sql.Append($"'{Officerefundo.SplitSbFeeEfin3?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.SplitSbFeeType3?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.SplitSbFeeAmount3.ToString(CultureInfo.InvariantCulture)}', ");
            // The three last-year counters are Int32 values formatted without a culture argument,
            // unlike the Single amounts above.
            sql.Append($"'{Officerefundo.ActualNumberOfBankProductsLastYear.ToString()}', ");
            sql.Append($"'{Officerefundo.FundingRateLastYear.ToString()}', ");
            sql.Append($"'{Officerefundo.FederalEfileCountLastYear.ToString()}', ");

            // The mailing address values must stay at the positions of the OFFICE_MAILING_*
            // columns.
            sql.Append($"'{Officerefundo.OfficeMailingStreetAddress?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeMailingStreetAddress2?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeMailingCityAddress?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeMailingStateCode?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.OfficeMailingZipCode?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.DPFee.ToString(CultureInfo.InvariantCulture)}', ");
            sql.Append($"'{Officerefundo.EfinVerificationStatus?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.AuditProPrepFee.ToString(CultureInfo.InvariantCulture)}', ");
            sql.Append($"'{Officerefundo.DBA?.Replace("'", "''")}', ");
            // ServiceBureauFEE feeds the SBFEE column and, like the other Single amounts, uses the
            // invariant format.
            sql.Append($"'{Officerefundo.ServiceBureauFEE.ToString(CultureInfo.InvariantCulture)}', ");
            sql.Append($"'{Officerefundo.RTApprovalStatus?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.AdvanceApprovalStatus?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.CardDisbursement?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.DirectDepositDisbursement?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.PaperCheckDisbursement?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.JsonEnrollmentRequest?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.JsonEnrollmentResponse?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.AddInt?.Replace("'", "''")}', ");
            // Dates use the custom format yyyy-MM-ddTHH:mm:ss, with the T as a literal and no
            // fractional seconds or offset.
            sql.Append($"'{Officerefundo.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Officerefundo.UpdateInt?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Officerefundo.Notes?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.Comments?.Replace("'", "''")}', ");
            sql.Append($"'{Officerefundo.ChangeSb?.Replace("'", "''")}', ");
            // Every value line ends with a comma and a space, so the last two characters are cut
            // before the closing parenthesis: ..., 'x', becomes ..., 'x').
            sql.Length -= 2;
            sql.Append(")");

            string sqlText = sql.ToString();

            // The finished INSERT goes to the database as one statement.
            ExecuteNonQuery(sqlText);

            // Returns null in every case. A caller that needs the stored row must read it back
            // with Get.
            return null;
        }

        /// <summary>
        /// Inserts the items one at a time in list order, each as its own statement. If one throws,
        /// the loop stops: earlier items stay inserted and later ones are not sent. Returns
        /// list.Count, the number of items passed in.
        /// </summary>
        public int Add(List<OfficeRefundo> list)
        {
            foreach (OfficeRefundo officerefundo in list)
            {
                Add(officerefundo);
            }

            return list.Count;
        }

        /// <summary>
        /// Sets one column on the row with the given key. Each ] in the column name is doubled, so
        /// A]B becomes [A]]B]. The value is always written as a quoted string literal with its
        /// quotes doubled, and a null value becomes ''.
        /// </summary>
        public void UpdateField(int officeRefundoID, int officeID, string fieldName, string value)
        {
            string sqlText = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";

            sqlText += "[OFFICE_REFUNDOID] = " + officeRefundoID + " AND [OFFICEID] = " + officeID;

            ExecuteNonQuery(sqlText);
        }

        /// <summary>
        /// Unpacks a ChangeRequest into its FieldName and Data and forwards them to the string
        /// overload.
        /// </summary>
        public void UpdateField(int officeRefundoID, int officeID, ChangeRequest change)
        {
            UpdateField(officeRefundoID, officeID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Sends one UPDATE per name in FieldUpdates, reading each value through
        /// update.Item.GetValue. Three names mean three separate statements. If one throws, the
        /// loop stops with the earlier fields already changed.
        /// </summary>
        public void Update(int officeRefundoID, int officeID, BatchUpdateModel<OfficeRefundo> update)
        {
            foreach (string fieldUpdate in update.FieldUpdates)
            {
                UpdateField(officeRefundoID, officeID, fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }

        /// <summary>
        /// Deletes the specified office refundo i.d.
        /// </summary>
        /// <param name="officeRefundoID">The office refundo i.d.</param>
        public void Delete(int officeRefundoID, int officeID)
        {
            // Deletes by both key columns, with the integer ids concatenated unquoted as in Get.
            String sqlText = "DELETE FROM [" + TABLE_NAME + "] WHERE ";

            sqlText += "[OFFICE_REFUNDOID] = " + officeRefundoID + " AND [OFFICEID] = " + officeID;

            ExecuteNonQuery(sqlText);
        }

        #endregion // Queries

        #endregion // Functions
    }
}
