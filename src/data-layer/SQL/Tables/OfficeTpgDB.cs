/*
 * Maps rows of the OFFICE_TPG table to OfficeTpg models and back by building SQL statements as
 * text. Reads pass a query to the base class's GetData and turn each returned DataRow into a model
 * with ToModel. Writes build INSERT, UPDATE or DELETE text and pass it to the base class's
 * ExecuteNonQuery. Get, UpdateField and Delete address a row by the pair OFFICE_TPGID and
 * OFFICEID. Values are embedded as quoted literals with single quotes doubled, so the column names
 * in ToModel and Add must stay in step with the table.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Globalization;
using static jalneLin.Filing.DataLayer.SQL.Tables.OfficeTpgDB;
using OfficeTpgFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.OfficeTpg;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class OfficeTpgDB : BaseSQLTable
    {
      
        /// <summary>
        /// Read by GetSize and UpdateField. The SELECT, INSERT and DELETE statements spell
        /// [OFFICE_TPG] out literally, so a table rename has to change both this constant and those
        /// strings.
        /// </summary>
        public const string TABLE_NAME = "OFFICE_TPG";

        /// <summary>
        /// Builds one model from a row returned by SELECT *. Each column is looked up by name, so
        /// the order of columns in the result does not matter, but every name listed here must
        /// exist in it. A missing name makes the DataRow indexer throw, which is handled by the
        /// catch at the end.
        /// </summary>
        private OfficeTpg ToModel(DataRow row)
        {
            OfficeTpg item = new OfficeTpg();

            // All assignments share one try block. If one column fails, none of the fields after
            // it are set, and the item keeps their default values.
            try
            {  
                    // Integer, date and float columns pass through DbValue before conversion. Text
                    // columns below go straight to Convert.ToString.
                    item.OfficeTpgID = Convert.ToInt32(DbValue(row["OFFICE_TPGID"])); 
                    item.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"])); 
                    item.Status = Convert.ToInt32(DbValue(row["STATUS"])); 
                    // Convert.ToString turns a DBNull into an empty string. A NULL text column
                    // therefore reads back as "" rather than null, and Add then writes it as ''
                    // rather than NULL.
                    item.ProcessStatus = Convert.ToString(row["PROCSTAT"]); 
                    // PROCDTE is parsed into a date here, as ADDDTE and UPDDTE are further down.
                    // Add writes all three back to seconds precision.
                    item.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"])); 
                    item.RecordType = Convert.ToString(row["RECORD_TYPE"]); 
                    item.RecordSubtype = Convert.ToString(row["RECORD_SUBTYPE"]); 
                    item.FilingYear = Convert.ToString(row["FILING_YEAR"]); 
                    item.EnrollmentRequestIdentifier = Convert.ToString(row["ENROLLMENT_REQUEST_IDENTIFIER"]); 
                    item.PartnerProductCode = Convert.ToString(row["PARTNER_PRODUCT_CODE"]); 
                    item.TransmitterID = Convert.ToString(row["TRANSMITTER_ID"]); 
                    item.SsbEfin = Convert.ToString(row["SSB_EFIN"]); 
                    item.SubSsbEfin = Convert.ToString(row["SUB_SSB_EFIN"]); 
                    item.SbEfin = Convert.ToString(row["SB_EFIN"]); 
                    item.EFIN = Convert.ToString(row["EFIN"]); 
                    item.SsbClientIdentifier = Convert.ToString(row["SSB_CLIENT_IDENTIFIER"]); 
                    item.SubSsbClientIdentifier = Convert.ToString(row["SUB_SSB_CLIENT_IDENTIFIER"]); 
                    item.SBClientIdentifier = Convert.ToString(row["SB_CLIENT_IDENTIFIER"]); 
                    item.EfinClientIdentifier = Convert.ToString(row["EFIN_CLIENT_IDENTIFIER"]); 
                    item.TransmitterCustomerId = Convert.ToString(row["TRANSMITTER_CUSTOMER_ID"]); 
                    item.BusinessName = Convert.ToString(row["BUSINESS_NAME"]); 
                    item.BusinessType = Convert.ToString(row["BUSINESS_TYPE"]); 
                    item.BusinessTin = Convert.ToString(row["BUSINESS_TIN"]); 
                    item.BusinessOwnersSSN = Convert.ToString(row["BUSINESS_OWNERS_SSN"]); 
                    // Dates of birth are copied as text without parsing. The same applies to the
                    // other date-like text columns below, such as SHIPMENT_START_DATE and
                    // FSA_AGREEMENT_DATE_TIME.
                    item.BusinessOwnersDateOfBirth = Convert.ToString(row["BUSINESS_OWNERS_DATE_OF_BIRTH"]); 
                    item.BusinessOwnersFirstName = Convert.ToString(row["BUSINESS_OWNERS_FIRST_NAME"]); 
                    item.BusinessOwnersLastName = Convert.ToString(row["BUSINESS_OWNERS_LAST_NAME"]); 
                    item.BusinessOwnersAddress = Convert.ToString(row["BUSINESS_OWNERS_ADDRESS"]); 
                    item.BusinessOwnersCity = Convert.ToString(row["BUSINESS_OWNERS_CITY"]); 
                    item.BusinessOwnersState = Convert.ToString(row["BUSINESS_OWNERS_STATE"]); 
                    item.BusinessOwnersZipCode = Convert.ToString(row["BUSINESS_OWNERS_ZIP_CODE"]); 
                    item.BusinessOwnersOfficeTelephoneNumber = Convert.ToString(row["BUSINESS_OWNERS_OFFICE_TELEPHONE_NUMBER"]); 
                    item.BusinessOwnersMobileTelephoneNumber = Convert.ToString(row["BUSINESS_OWNERS_MOBILE_TELEPHONE_NUMBER"]); 
                    item.BusinessOwnersEmailAddress = Convert.ToString(row["BUSINESS_OWNERS_EMAIL_ADDRESS"]); 
                    item.EfinOwnersSsn = Convert.ToString(row["EFIN_OWNERS_SSN"]); 
                    item.EfinOwnersDateOfBirth = Convert.ToString(row["EFIN_OWNERS_DATE_OF_BIRTH"]); 
                    item.EfinOwnersFirstName = Convert.ToString(row["EFIN_OWNERS_FIRST_NAME"]); 
                    item.EfinOwnersLastName = Convert.ToString(row["EFIN_OWNERS_LAST_NAME"]); 
                    item.EfinOwnersAddress = Convert.ToString(row["EFIN_OWNERS_ADDRESS"]); 
                    item.EfinOwnersCity = Convert.ToString(row["EFIN_OWNERS_CITY"]); 
                    item.EfinOwnersState = Convert.ToString(row["EFIN_OWNERS_STATE"]); 
                    item.EfinOwnersZipCode = Convert.ToString(row["EFIN_OWNERS_ZIP_CODE"]); 
                    item.EfinOwnersOfficeTelephoneNumber = Convert.ToString(row["EFIN_OWNERS_OFFICE_TELEPHONE_NUMBER"]); 
                    item.EfinOwnersMobileTelephoneNumber = Convert.ToString(row["EFIN_OWNERS_MOBILE_TELEPHONE_NUMBER"]); 
                    item.EfinOwnersEmailAddress = Convert.ToString(row["EFIN_OWNERS_EMAIL_ADDRESS"]); 
                    item.OfficeManagersFirstName = Convert.ToString(row["OFFICE_MANAGERS_FIRST_NAME"]); 
                    item.OfficeManagersLastName = Convert.ToString(row["OFFICE_MANAGERS_LAST_NAME"]); 
                    item.OfficeManagersEmailAddress = Convert.ToString(row["OFFICE_MANAGERS_EMAIL_ADDRESS"]); 
                    item.OfficeIdent = Convert.ToString(row["OFFICE_IDENT"]); 
                    item.OfficeAddress = Convert.ToString(row["OFFICE_ADDRESS"]); 
                    item.OfficeCity = Convert.ToString(row["OFFICE_CITY"]); 
                    item.OfficeState = Convert.ToString(row["OFFICE_STATE"]); 
                    item.OfficeZipCode = Convert.ToString(row["OFFICE_ZIP_CODE"]); 
                    item.OfficeTelephoneNumber = Convert.ToString(row["OFFICE_TELEPHONE_NUMBER"]); 
                    item.ShippingAddress = Convert.ToString(row["SHIPPING_ADDRESS"]); 
                    item.ShippingCity = Convert.ToString(row["SHIPPING_CITY"]); 
                    item.ShippingState = Convert.ToString(row["SHIPPING_STATE"]); 
                    item.ShippingZipCode = Convert.ToString(row["SHIPPING_ZIP_CODE"]); 
                    item.BankName = Convert.ToString(row["BANK_NAME"]); 
                    item.NameOnBankAccount = Convert.ToString(row["NAME_ON_BANK_ACCOUNT"]); 
                    item.BankRoutingNumber = Convert.ToString(row["BANK_ROUTING_NUMBER"]); 
                    item.BankAccountNumber = Convert.ToString(row["BANK_ACCOUNT_NUMBER"]); 
                    item.BankAccountType = Convert.ToString(row["BANK_ACCOUNT_TYPE"]); 
                    // Flag columns such as IS_PRIOR_YEAR_CLIENT keep the column's text and are not
                    // converted to bool.
                    item.IsPriorYearClient = Convert.ToString(row["IS_PRIOR_YEAR_CLIENT"]); 
                    item.PriorYearBank = Convert.ToString(row["PRIOR_YEAR_BANK"]); 
                    item.PriorYearBankProductsVolume = Convert.ToString(row["PRIOR_YEAR_BANK_PRODUCTS_VOLUME"]); 
                    item.PriorYearBankProductsFunded = Convert.ToString(row["PRIOR_YEAR_BANK_PRODUCTS_FUNDED"]); 
                    item.IsVolumeVerified = Convert.ToString(row["IS_VOLUME_VERIFIED"]); 
                    item.PriorYearEfin = Convert.ToString(row["PRIOR_YEAR_EFIN"]); 
                    item.IsNoLongerTpgClient = Convert.ToString(row["IS_NO_LONGER_TPG_CLIENT"]); 
                    item.AcknowledgementID = Convert.ToString(row["ACKNOWLEDGEMENT_ID"]); 
                    item.SitePrintCheckChoice = Convert.ToString(row["SITE_PRINT_CHECK_CHOICE"]); 
                    item.IsBankPrintCheck = Convert.ToString(row["IS_BANK_PRINT_CHECK"]); 
                    item.ShipmentStartDate = Convert.ToString(row["SHIPMENT_START_DATE"]); 
                    item.IsOfficeRequestingSpanishMaterials = Convert.ToString(row["IS_OFFICE_REQUESTING_SPANISH_MATERIALS"]); 
                    item.IsOfficeRequestingSoftwarePurchaseAssistance = Convert.ToString(row["IS_OFFICE_REQUESTING_SOFTWARE_PURCHASE_ASSISTANCE"]); 
                    item.SoftwarePurchaseAssistanceAmount = Convert.ToString(row["SOFTWARE_PURCHASE_ASSISTANCE_AMOUNT"]); 
                    item.SoftwarePurchaseAssistanceAgreementDatetime = Convert.ToString(row["SOFTWARE_PURCHASE_ASSISTANCE_AGREEMENT_DATETIME"]); 
                    item.IsCurrentProduct = Convert.ToString(row["IS_CURRENT_PRODUCT"]); 
                    item.FsaAgreementDateTime = Convert.ToString(row["FSA_AGREEMENT_DATE_TIME"]); 
                    item.EroStateLocationSpecialHandlingIndicator = Convert.ToString(row["ERO_STATE_LOCATION_SPECIAL_HANDLING_INDICATOR"]); 
                    item.TransactionalTextingConsent = Convert.ToString(row["TRANSACTIONAL_TEXTING_CONSENT"]); 
                    item.MarketingTextingConsent = Convert.ToString(row["MARKETING_TEXTING_CONSENT"]); 
                    item.Filler0 = Convert.ToString(row["FILLER0"]); 
                    // SBFEE is the only column read as a float. Add writes it back with the
                    // invariant culture so the decimal separator survives the round trip.
                    item.ServiceBureauFEE = Convert.ToSingle(DbValue(row["SBFEE"])); 
                    item.RTApprovalStatus = Convert.ToString(row["RT_APPROVAL_STATUS"]); 
                    item.AdvanceApprovalStatus = Convert.ToString(row["ADVANCE_APPROVAL_STATUS"]); 
                    item.CardDisbursement = Convert.ToString(row["CARD_DISBURSEMENT"]); 
                    item.DirectDepositDisbursement = Convert.ToString(row["DIRECT_DEPOSIT_DISBURSEMENT"]); 
                    item.PaperCheckDisbursement = Convert.ToString(row["PAPER_CHECK_DISBURSEMENT"]); 
                    item.FileName = Convert.ToString(row["FILENAME"]); 
                    item.RecordData = Convert.ToString(row["RECORDDATA"]); 
                    item.TpgResponse = Convert.ToString(row["TPG_RESPONSE"]); 
                    item.AddInt = Convert.ToString(row["ADDINT"]); 
                    // The ADDINT and UPDINT columns stay text, while their matching date columns
                    // are parsed like PROCDTE.
                    item.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"])); 
                    item.UpdateInt = Convert.ToString(row["UPDINT"]); 
                    item.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"])); 
                    item.Notes = Convert.ToString(row["NOTES"]); 
                    item.ChangeSb = Convert.ToString(row["CHANGE_SB"]); 
            } catch (Exception x) {
                // On any failure the message goes to the console and no exception reaches the
                // caller. The partly filled item is still returned.
                Console.WriteLine(x.Message);
            }
            return item;
        }

        /// <summary>
        /// This is an iterator, so no query runs until the caller starts enumerating, and each new
        /// enumeration runs the SELECT again. GetData has already loaded the result into a
        /// DataTable before the first model is yielded. Models are then built one row at a time as
        /// the caller advances. There is no ORDER BY, so rows come back in whatever order the
        /// database returns.
        /// </summary>
        public IEnumerable<OfficeTpg> GetPage(int pageSize, int pageNumber) {
            string sqlQuery = "SELECT * FROM [OFFICE_TPG]";
            DataTable dt = GetData(sqlQuery);
            foreach (DataRow row in dt.Rows) {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// The count comes from the base class's GetCount for TABLE_NAME; no rows are loaded here.
        /// </summary>
        public long GetSize() {
            return base.GetCount(TABLE_NAME);
        }

        public IEnumerable<OfficeTpg> Search(OfficeTpgFilter filter) {
            return GetPage(0,0);
        }

        /// <summary>
        /// Both ids must match. Returns null when no row matches, and only the first row when
        /// several do.
        /// </summary>
        public OfficeTpg Get(int officeTpgID , int officeID ) {
            string sqlQuery = $"SELECT * FROM [OFFICE_TPG] WHERE ";
            // The ids are ints, so they are interpolated as plain numbers without quotes. For
            // example, (5, 7) gives [OFFICE_TPGID] = 5 AND [OFFICEID] = 7.
            sqlQuery +=  $"[OFFICE_TPGID] = {officeTpgID} AND [OFFICEID] = {officeID}" ;
            DataTable dt = GetData(sqlQuery); 

            // An empty result is the only case that yields null. Any row found goes through
            // ToModel, which returns an item even if conversion fails partway.
            if(dt.Rows.Count == 0) {
                return null; 
            }

            DataRow row = dt.Rows[0]; 
            
            return ToModel(row);
        }

        /// <summary>
        /// Builds one INSERT that names every mapped column, followed by a matching VALUES list,
        /// and runs it through ExecuteNonQuery. Names and values pair by position: the nth column
        /// takes the nth value. A new column therefore needs a name in the first list and a value
        /// at the same position in the second, or every later value shifts into the wrong column. A
        /// null argument throws on the first value line.
        /// </summary>
        public OfficeTpg Add(OfficeTpg Officetpg)
        {
            // The table name has no braces, so the brace replacement further down leaves this
            // prefix as it is.
            var sqlInsert = new StringBuilder("INSERT INTO [OFFICE_TPG] (");
            // Column names are appended as {NAME} with no separators. The Replace chain after the
            // last name turns the run into a bracketed, comma-separated list.
            sqlInsert.Append("{OFFICE_TPGID}");
            sqlInsert.Append("{OFFICEID}");
            sqlInsert.Append("{STATUS}"); 
			sqlInsert.Append("{PROCSTAT}"); 
			sqlInsert.Append("{PROCDTE}"); 
			sqlInsert.Append("{RECORD_TYPE}"); 
			sqlInsert.Append("{RECORD_SUBTYPE}"); 
			sqlInsert.Append("{FILING_YEAR}"); 
			sqlInsert.Append("{ENROLLMENT_REQUEST_IDENTIFIER}"); 
			sqlInsert.Append("{PARTNER_PRODUCT_CODE}"); 
			sqlInsert.Append("{TRANSMITTER_ID}"); 
			sqlInsert.Append("{SSB_EFIN}"); 
			sqlInsert.Append("{SUB_SSB_EFIN}"); 
			sqlInsert.Append("{SB_EFIN}"); 
			sqlInsert.Append("{EFIN}"); 
			sqlInsert.Append("{SSB_CLIENT_IDENTIFIER}"); 
			sqlInsert.Append("{SUB_SSB_CLIENT_IDENTIFIER}"); 
			sqlInsert.Append("{SB_CLIENT_IDENTIFIER}"); 
			sqlInsert.Append("{EFIN_CLIENT_IDENTIFIER}"); 
			sqlInsert.Append("{TRANSMITTER_CUSTOMER_ID}"); 
			sqlInsert.Append("{BUSINESS_NAME}"); 
			sqlInsert.Append("{BUSINESS_TYPE}"); 
			sqlInsert.Append("{BUSINESS_TIN}"); 
			sqlInsert.Append("{BUSINESS_OWNERS_SSN}"); 
			sqlInsert.Append("{BUSINESS_OWNERS_DATE_OF_BIRTH}"); 
			sqlInsert.Append("{BUSINESS_OWNERS_FIRST_NAME}"); 
			sqlInsert.Append("{BUSINESS_OWNERS_LAST_NAME}"); 
			sqlInsert.Append("{BUSINESS_OWNERS_ADDRESS}"); 
			sqlInsert.Append("{BUSINESS_OWNERS_CITY}"); 
			sqlInsert.Append("{BUSINESS_OWNERS_STATE}"); 
			sqlInsert.Append("{BUSINESS_OWNERS_ZIP_CODE}"); 
			sqlInsert.Append("{BUSINESS_OWNERS_OFFICE_TELEPHONE_NUMBER}"); 
			sqlInsert.Append("{BUSINESS_OWNERS_MOBILE_TELEPHONE_NUMBER}"); 
			sqlInsert.Append("{BUSINESS_OWNERS_EMAIL_ADDRESS}"); 
			sqlInsert.Append("{EFIN_OWNERS_SSN}"); 
			sqlInsert.Append("{EFIN_OWNERS_DATE_OF_BIRTH}"); 
			sqlInsert.Append("{EFIN_OWNERS_FIRST_NAME}"); 
			sqlInsert.Append("{EFIN_OWNERS_LAST_NAME}"); 
			sqlInsert.Append("{EFIN_OWNERS_ADDRESS}"); 
			sqlInsert.Append("{EFIN_OWNERS_CITY}"); 
			sqlInsert.Append("{EFIN_OWNERS_STATE}"); 
			sqlInsert.Append("{EFIN_OWNERS_ZIP_CODE}"); 
			sqlInsert.Append("{EFIN_OWNERS_OFFICE_TELEPHONE_NUMBER}"); 
			sqlInsert.Append("{EFIN_OWNERS_MOBILE_TELEPHONE_NUMBER}"); 
			sqlInsert.Append("{EFIN_OWNERS_EMAIL_ADDRESS}"); 
			sqlInsert.Append("{OFFICE_MANAGERS_FIRST_NAME}"); 
			sqlInsert.Append("{OFFICE_MANAGERS_LAST_NAME}"); 
			sqlInsert.Append("{OFFICE_MANAGERS_EMAIL_ADDRESS}"); 
			sqlInsert.Append("{OFFICE_IDENT}"); 
			sqlInsert.Append("{OFFICE_ADDRESS}"); 
			sqlInsert.Append("{OFFICE_CITY}"); 
			sqlInsert.Append("{OFFICE_STATE}"); 
			sqlInsert.Append("{OFFICE_ZIP_CODE}"); 
			sqlInsert.Append("{OFFICE_TELEPHONE_NUMBER}"); 
			sqlInsert.Append("{SHIPPING_ADDRESS}"); 
			sqlInsert.Append("{SHIPPING_CITY}"); 
			sqlInsert.Append("{SHIPPING_STATE}"); 
			sqlInsert.Append("{SHIPPING_ZIP_CODE}"); 
			sqlInsert.Append("{BANK_NAME}"); 
			sqlInsert.Append("{NAME_ON_BANK_ACCOUNT}"); 
			sqlInsert.Append("{BANK_ROUTING_NUMBER}"); 
			sqlInsert.Append("{BANK_ACCOUNT_NUMBER}"); 
			sqlInsert.Append("{BANK_ACCOUNT_TYPE}"); 
			sqlInsert.Append("{IS_PRIOR_YEAR_CLIENT}"); 
			sqlInsert.Append("{PRIOR_YEAR_BANK}"); 
			sqlInsert.Append("{PRIOR_YEAR_BANK_PRODUCTS_VOLUME}"); 
			sqlInsert.Append("{PRIOR_YEAR_BANK_PRODUCTS_FUNDED}"); 
			sqlInsert.Append("{IS_VOLUME_VERIFIED}"); 
			sqlInsert.Append("{PRIOR_YEAR_EFIN}"); 
			sqlInsert.Append("{IS_NO_LONGER_TPG_CLIENT}"); 
			sqlInsert.Append("{ACKNOWLEDGEMENT_ID}"); 
			sqlInsert.Append("{SITE_PRINT_CHECK_CHOICE}"); 
			sqlInsert.Append("{IS_BANK_PRINT_CHECK}"); 
			sqlInsert.Append("{SHIPMENT_START_DATE}"); 
			sqlInsert.Append("{IS_OFFICE_REQUESTING_SPANISH_MATERIALS}"); 
			sqlInsert.Append("{IS_OFFICE_REQUESTING_SOFTWARE_PURCHASE_ASSISTANCE}"); 
			sqlInsert.Append("{SOFTWARE_PURCHASE_ASSISTANCE_AMOUNT}"); 
			sqlInsert.Append("{SOFTWARE_PURCHASE_ASSISTANCE_AGREEMENT_DATETIME}"); 
			sqlInsert.Append("{IS_CURRENT_PRODUCT}"); 
			sqlInsert.Append("{FSA_AGREEMENT_DATE_TIME}"); 
			sqlInsert.Append("{ERO_STATE_LOCATION_SPECIAL_HANDLING_INDICATOR}"); 
			sqlInsert.Append("{TRANSACTIONAL_TEXTING_CONSENT}"); 
			sqlInsert.Append("{MARKETING_TEXTING_CONSENT}"); 
			sqlInsert.Append("{FILLER0}"); 
			sqlInsert.Append("{SBFEE}"); 
			sqlInsert.Append("{RT_APPROVAL_STATUS}"); 
			sqlInsert.Append("{ADVANCE_APPROVAL_STATUS}"); 
			sqlInsert.Append("{CARD_DISBURSEMENT}"); 
			sqlInsert.Append("{DIRECT_DEPOSIT_DISBURSEMENT}"); 
			sqlInsert.Append("{PAPER_CHECK_DISBURSEMENT}"); 
			sqlInsert.Append("{FILENAME}"); 
			sqlInsert.Append("{RECORDDATA}"); 
			sqlInsert.Append("{TPG_RESPONSE}"); 
			sqlInsert.Append("{ADDINT}"); 
			sqlInsert.Append("{ADDDTE}"); 
			sqlInsert.Append("{UPDINT}"); 
			sqlInsert.Append("{UPDDTE}"); 
			sqlInsert.Append("{NOTES}"); 
			// CHANGE_SB is the last column and pairs with ChangeSb, the last value appended before
			// the trailing separator is trimmed.
			sqlInsert.Append("{CHANGE_SB}"); 
			// Example: {OFFICE_TPGID}{OFFICEID} becomes {OFFICE_TPGID], [OFFICEID}, then
			// [OFFICE_TPGID], [OFFICEID}, then [OFFICE_TPGID], [OFFICEID]. The order of the three
			// replacements matters, because "}{" must be handled before single braces are
			// rewritten. This step must run before any values are appended, since Replace works on
			// the whole builder and would also rewrite braces inside data.
			sqlInsert.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            // From here on only values are added; each one is followed by ", ", and the surplus
            // pair is trimmed at the end.
            sqlInsert.Append(") VALUES (");
            // Integers are also written inside quotes, for example 42 as '42', so the database has
            // to convert the text to the column's type.
            sqlInsert.Append($"'{Officetpg.OfficeTpgID.ToString()}', ");
            sqlInsert.Append($"'{Officetpg.OfficeID.ToString()}', ");
            sqlInsert.Append($"'{Officetpg.Status.ToString()}', ");
            // Doubling single quotes keeps text inside its literal: O'Neil is written as
            // 'O''Neil'. When the property is null, the whole ?. expression is null, interpolation
            // writes nothing, and the column gets '' rather than NULL.
            sqlInsert.Append($"'{Officetpg.ProcessStatus?.Replace("'", "''")}', ");
            // The custom format has no fractional part, so a time of 14:05:09.750 is stored as
            // 14:05:09. The literal T separates the date from the time.
            sqlInsert.Append($"'{Officetpg.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlInsert.Append($"'{Officetpg.RecordType?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.RecordSubtype?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.FilingYear?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.EnrollmentRequestIdentifier?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.PartnerProductCode?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.TransmitterID?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.SsbEfin?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.SubSsbEfin?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.SbEfin?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.EFIN?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.SsbClientIdentifier?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.SubSsbClientIdentifier?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.SBClientIdentifier?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.EfinClientIdentifier?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.TransmitterCustomerId?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BusinessName?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BusinessType?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BusinessTin?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BusinessOwnersSSN?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BusinessOwnersDateOfBirth?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BusinessOwnersFirstName?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BusinessOwnersLastName?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BusinessOwnersAddress?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BusinessOwnersCity?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BusinessOwnersState?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BusinessOwnersZipCode?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BusinessOwnersOfficeTelephoneNumber?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BusinessOwnersMobileTelephoneNumber?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BusinessOwnersEmailAddress?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.EfinOwnersSsn?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.EfinOwnersDateOfBirth?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.EfinOwnersFirstName?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.EfinOwnersLastName?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.EfinOwnersAddress?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.EfinOwnersCity?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.EfinOwnersState?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.EfinOwnersZipCode?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.EfinOwnersOfficeTelephoneNumber?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.EfinOwnersMobileTelephoneNumber?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.EfinOwnersEmailAddress?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.OfficeManagersFirstName?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.OfficeManagersLastName?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.OfficeManagersEmailAddress?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.OfficeIdent?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.OfficeAddress?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.OfficeCity?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.OfficeState?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.OfficeZipCode?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.OfficeTelephoneNumber?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.ShippingAddress?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.ShippingCity?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.ShippingState?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.ShippingZipCode?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BankName?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.NameOnBankAccount?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BankRoutingNumber?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BankAccountNumber?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.BankAccountType?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.IsPriorYearClient?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.PriorYearBank?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.PriorYearBankProductsVolume?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.PriorYearBankProductsFunded?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.IsVolumeVerified?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.PriorYearEfin?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.IsNoLongerTpgClient?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.AcknowledgementID?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.SitePrintCheckChoice?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.IsBankPrintCheck?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.ShipmentStartDate?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.IsOfficeRequestingSpanishMaterials?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.IsOfficeRequestingSoftwarePurchaseAssistance?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.SoftwarePurchaseAssistanceAmount?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.SoftwarePurchaseAssistanceAgreementDatetime?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.IsCurrentProduct?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.FsaAgreementDateTime?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.EroStateLocationSpecialHandlingIndicator?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.TransactionalTextingConsent?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.MarketingTextingConsent?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.Filler0?.Replace("'", "''")}', ");
            // The invariant culture always uses a dot. 12.5 is written as '12.5' even when the
            // current culture would produce 12,5, which the database would not read as the same
            // number.
            sqlInsert.Append($"'{Officetpg.ServiceBureauFEE.ToString(CultureInfo.InvariantCulture)}', ");
            sqlInsert.Append($"'{Officetpg.RTApprovalStatus?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.AdvanceApprovalStatus?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.CardDisbursement?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.DirectDepositDisbursement?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.PaperCheckDisbursement?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.FileName?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.RecordData?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.TpgResponse?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.AddInt?.Replace("'", "''")}', ");
            // AddDate and UpdateDate use the same seconds-precision format as ProcessDate.
            sqlInsert.Append($"'{Officetpg.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlInsert.Append($"'{Officetpg.UpdateInt?.Replace("'", "''")}', ");
            sqlInsert.Append($"'{Officetpg.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlInsert.Append($"'{Officetpg.Notes?.Replace("'", "''")}', ");
            // Every value line ends with ", ", including this last one.
            sqlInsert.Append($"'{Officetpg.ChangeSb?.Replace("'", "''")}', ");
            // Removes the final ", " so the statement ends …'x') rather than …'x', ).
            sqlInsert.Length -= 2;
            sqlInsert.Append(")");
            string sqlQuery = sqlInsert.ToString();
            // The statement runs as a single command, so the row is either written whole or not at
            // all, depending on the outcome of that command.
            base.ExecuteNonQuery(sqlQuery);
            
            return null;
        }

        /// <summary>
        /// Inserts each item in list order with its own INSERT statement. The return value is the
        /// list's length, not a row count reported by the database. A null list throws when the
        /// foreach starts.
        /// </summary>
        public int Add(List<OfficeTpg> list) {
            foreach (var item in list) {
                Add(item);
            }
            return list.Count();
        }

        /// <summary>
        /// Sets one column, chosen by name, on the row with this key pair, and always writes the
        /// value as a quoted string literal. Example: ("NOTES", "it's") on (5, 7) gives UPDATE
        /// [OFFICE_TPG] SET [NOTES] = 'it''s' WHERE [OFFICE_TPGID] = 5 AND [OFFICEID] = 7. A null
        /// value becomes '' and a null fieldName becomes []. Setting OFFICE_TPGID or OFFICEID
        /// changes the row's key, so later calls must use the new pair.
        /// </summary>
        public void UpdateField(int officeTpgID , int officeID ,string fieldName, string value)
        {
            // Doubling ']' keeps a bracketed name closed: a name a]b is written as [a]]b].
            string sqlQuery = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";

            // The key filter is appended after the SET clause, so the same two ids used by Get and
            // Delete pick the row.
            sqlQuery +=  $"[OFFICE_TPGID] = {officeTpgID} AND [OFFICEID] = {officeID}" ;
            base.ExecuteNonQuery(sqlQuery);
        }

        /// <summary>
        /// Passes the request's FieldName and Data through unchanged; a null request throws when
        /// its members are read.
        /// </summary>
        public void UpdateField(int officeTpgID , int officeID ,ChangeRequest change) {
            UpdateField(officeTpgID,officeID,change.FieldName, change.Data);
        }

        /// <summary>
        /// Issues one UPDATE per name in FieldUpdates, in that order, each taking its value from
        /// update.Item.GetValue. The names are used directly as column names, so they must match
        /// the table's columns. If an earlier name changes a key column, later updates in the same
        /// batch use the old pair and no longer reach the row.
        /// </summary>
        public void Update(int officeTpgID , int officeID ,BatchUpdateModel<OfficeTpg> update) {

            foreach (string key in update.FieldUpdates) {
                UpdateField(officeTpgID,officeID,key,update.Item.GetValue(key));
            }
        }


        /// <summary>
        /// Removes every row that matches both ids; nothing happens if no row matches.
        /// </summary>
        public void Delete(int officeTpgID , int officeID ) {
            string sqlQuery = $"DELETE FROM [OFFICE_TPG] WHERE ";
            
            sqlQuery +=  $"[OFFICE_TPGID] = {officeTpgID} AND [OFFICEID] = {officeID}" ;

            base.ExecuteNonQuery(sqlQuery);
        }

    }
}
