/*
 * Holds one row of the [Office] table: address and contact details, bank account, tax identifiers,
 * status and delete flags, software package and fee values, several data strings and audit fields.
 * Column attributes give the database name wherever it differs from the property name, for example
 * ZIP for ZipCode and Parent_OfficeId for ParentOfficeId. The int, bool, float and DateTime
 * properties can never be null in C#, so an unset one reads as 0, false or DateTime.MinValue.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Office] table
    /// </summary>
    public class Office : BaseTableModel
    {
        public int OfficeID { get; set; }
        public string UserDefOfficeID { get; set; }
        /// <summary>
        /// EFIN is text here but an int in NavPriorYearFunding, so the two need a conversion before
        /// they can be compared.
        /// </summary>
        public string EFIN { get; set; }
        public string OfficeName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public int ServiceBureauID { get; set; }
        [Column("ZIP")]
        public string ZipCode { get; set; }
        [Column("EMail")]
        public string EmailAddress { get; set; }
        [Column("Phone")]
        public string PhoneNumber { get; set; }
        public string Fax { get; set; }
        [Column("ContactFName")]
        public string ContactFirstName { get; set; }
        [Column("ContactLNames")]
        public string ContactLastNames { get; set; }
        public string BankName { get; set; }
        public string RTN { get; set; }
        public string AccountNumber { get; set; }
        public bool SavingsOrChecking { get; set; }
        public int TradingPID { get; set; }
        public int TradingPStatus { get; set; }
        public string OfficeType { get; set; }
        /// <summary>
        /// EIN, SSNIfNoEIN and StateEIN are ints, so a leading zero is not kept: 012345678 is held
        /// as 12345678, and any zero-padded form has to be rebuilt when it is shown.
        /// </summary>
        public int EIN { get; set; }
        public int SSNIfNoEIN { get; set; }
        public int StateEIN { get; set; }
        public bool IsActive { get; set; }
        public int UpdatedSessionID { get; set; }
        [Column("Phone2")]
        public string PhoneNumber2 { get; set; }
        /// <summary>
        /// As a non-nullable int, an office with no parent can only be marked by a value such as 0,
        /// never by null.
        /// </summary>
        [Column("Parent_OfficeId")]
        public int ParentOfficeId { get; set; }
        public string SalesPerson { get; set; }
        public string Status { get; set; }
        public int StartYear { get; set; }
        public DateTime CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public DateTime UpdatedDate { get; set; }
        public int UpdatedBy { get; set; }
        /// <summary>
        /// DeletedDate is non-nullable, so it still holds DateTime.MinValue when nothing was set;
        /// IsDeleted is kept as a separate flag.
        /// </summary>
        public DateTime DeletedDate { get; set; }
        public int DeletedBy { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// An int here, while OfficeMetabank keeps its TaxYear as a string.
        /// </summary>
        public int TaxYear { get; set; }
        public int ImportId { get; set; }
        public DateTime ImportDate { get; set; }
        public string TrackingNumber { get; set; }
        [Column("SOFTWARE_FEE")]
        public float SoftwareFee { get; set; }
        public string AtlasData { get; set; }
        public string RCBData { get; set; }
        public string RefundoData { get; set; }
        [Column("SOFTWARE_PURCHASE_PRICE")]
        public float SoftwarePurchasePrice { get; set; }
        [Column("SOFTWARE_PACKAGE")]
        public string SoftwarePackage { get; set; }
        /// <summary>
        /// Typed as object, so the runtime type comes from whatever fills it and callers must cast
        /// before use.
        /// </summary>
        [Column("OFFICE_LOGO")]
        public object OfficeLogo { get; set; }
        [Column("PREVIOUS_SOFTWARE")]
        public string PreviousSoftware { get; set; }
        [Column("PREVIOUS_SOFTWARE_BACKUP_FILENAME")]
        public string PreviousSoftwareBackupFilename { get; set; }
        [Column("CONVERSION_BACKUP_DATE")]
        public DateTime ConversionBackupDate { get; set; }
        [Column("CONVERSION_UPLOAD_DATE")]
        public DateTime ConversionUploadDate { get; set; }
        [Column("SignCredit")]
        public int SignatureCredit { get; set; }
        [Column("Can_Change_SB")]
        public string CanChangeSb { get; set; }
        public string PathwardData { get; set; }
        [Column("EFILE_RETURN_CREDITS")]
        public int EfileReturnCredits { get; set; }
        [Column("PAY_PER_RETURN_SOFTWARE_PACKAGE")]
        public string PayPerReturnSoftwarePackage { get; set; }
        /// <summary>
        /// UPDDTE, UPDINT and ADDDTE are mapped by attribute, while AddInt has none and takes its
        /// own name as the column name.
        /// </summary>
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        public string Notes { get; set; }
        public string Comments { get; set; }
        [Column("SOFTWARE_PACKAGE_FEES")]
        public string SoftwarePackageFees { get; set; }
    }
}
