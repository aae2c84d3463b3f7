/*
 * Holds one row of INT_TPG_Z_RECORD: company and contact details, a company RTN, DAN and account
 * type, and fee intercept settings, keyed by master EFIN, EFIN and office identifier. Every field
 * but the int key, OfficeID and the DateTime stamps is a string. Address, City, State, OfficeID,
 * Type, SubType, EFIN, Filler0 to Filler4, AddInt and Notes carry no Column attribute and bind by
 * their own names.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_TPG_Z_RECORD] table
    /// </summary>
    public class IntTpgZRecord : BaseTableModel
    {
        [Column("INT_TPG_Z_RECORDID")]
        public int IntTpgZRecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        public string Filler0 { get; set; }
        [Column("MASTER_EFIN")]
        public string MasterEfin { get; set; }
        public string EFIN { get; set; }
        [Column("OFFICE_IDENT")]
        public string OfficeIdent { get; set; }
        public string Filler1 { get; set; }
        [Column("COMPANY_NAME")]
        public string CompanyName { get; set; }
        [Column("CONTACT_FIRST_NAME")]
        public string ContactFirstName { get; set; }
        [Column("CONTACT_LAST_NAME")]
        public string ContactLastName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        /// <summary>
        /// The zip code is a string, so a value starting with 0 keeps its leading zero, which an
        /// int would drop.
        /// </summary>
        [Column("ZIP_CODE")]
        public string ZipCode { get; set; }
        [Column("COMPANY_TELEPHONE_NUMBER")]
        public string CompanyTelephoneNumber { get; set; }
        [Column("COMPANY_FAX_NUMBER")]
        public string CompanyFaxNumber { get; set; }
        /// <summary>
        /// Company RTN, DAN and account type are three separate strings, and nothing here checks
        /// their length or digits.
        /// </summary>
        [Column("COMPANY_RTN")]
        public string CompanyRtn { get; set; }
        [Column("COMPANY_DAN")]
        public string CompanyDan { get; set; }
        [Column("COMPANY_ACCT_TYPE")]
        public string CompanyAcctType { get; set; }
        public string Filler2 { get; set; }
        /// <summary>
        /// EinOrSSN holds either kind of number in one string with no field saying which, so
        /// callers must tell them apart.
        /// </summary>
        [Column("EIN_OR_SSN")]
        public string EinOrSSN { get; set; }
        [Column("CONTACT_EMAIL_ADDRESS")]
        public string ContactEmailAddress { get; set; }
        [Column("TRANSMITTER_USE")]
        public string TransmitterUse { get; set; }
        public string Filler3 { get; set; }
        [Column("FEE_INTERCEPT_AMOUNT_PRO_ONLY")]
        public string FeeInterceptAmountProOnly { get; set; }
        [Column("FEE_INTERCEPT_INDICATOR_PRO_ONLY")]
        public string FeeInterceptIndicatorProOnly { get; set; }
        /// <summary>
        /// The fee intercept amount, indicator and percentage are all text; a percentage such as
        /// "12.5" must be parsed before it can be applied to an amount.
        /// </summary>
        [Column("FEE_INTERCEPT_PERCENTAGE_PRO_ONLY")]
        public string FeeInterceptPercentageProOnly { get; set; }
        [Column("TPG_INTERNAL_USE_A")]
        public string TpgInternalUseA { get; set; }
        [Column("TPG_INTERNAL_USE_B")]
        public string TpgInternalUseB { get; set; }
        [Column("TPG_INTERNAL_USE_E_1")]
        public string TpgInternalUseE1 { get; set; }
        [Column("TPG_INTERNAL_USE_E_2")]
        public string TpgInternalUseE2 { get; set; }
        public string Filler4 { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        /// <summary>
        /// Holds DateTime.MinValue when never set.
        /// </summary>
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
    }
}
