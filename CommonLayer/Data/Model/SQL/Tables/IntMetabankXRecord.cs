/*
 * Maps one row of the INT_METABANK_X_RECORD table with typed properties. Ids and CustomerId are
 * int, ExceptionDatetime is DateTime, Amount is float, and the account and identity fields are
 * strings. The class has no behavior, so reads and writes go straight through these properties.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_METABANK_X_RECORD] table
    /// </summary>
    public class IntMetabankXRecord : BaseTableModel
    {
        [Column("INT_METBANK_X_RECORDID")]
        public int IntMetbankXRecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// OfficeID and ReturnID have no attribute, map by their own names, and default to 0 when
        /// unset.
        /// </summary>
        public int OfficeID { get; set; }
        public int ReturnID { get; set; }
        public string Type { get; set; }
        [Column("EXCEPTION_ID")]
        public int ExceptionId { get; set; }
        [Column("EXCEPTION_TYPE")]
        public string ExceptionType { get; set; }
        /// <summary>
        /// ExceptionDatetime is a DateTime, unlike the string date-time fields of the V record, and
        /// reads 0001-01-01 until it is set.
        /// </summary>
        [Column("EXCEPTION_DATETIME")]
        public DateTime ExceptionDatetime { get; set; }
        [Column("CUSTOMER_ID")]
        public int CustomerId { get; set; }
        [Column("SOCIAL_SECURITY_NUMBER")]
        public string SocialSecurityNumber { get; set; }
        [Column("OFFICE_EFIN")]
        public string OfficeEfin { get; set; }
        [Column("PARENT_OFFICE_EFIN")]
        public string ParentOfficeEfin { get; set; }
        /// <summary>
        /// The destination account fields are all strings, so routing and account numbers keep any
        /// leading zeros as stored.
        /// </summary>
        [Column("DESTINATION_ROUTING_NUMBER")]
        public string DestinationRoutingNumber { get; set; }
        [Column("DESTINATION_ACCOUNT_NUMBER")]
        public string DestinationAccountNumber { get; set; }
        [Column("DESTINATION_ACCOUNT_TYPE")]
        public string DestinationAccountType { get; set; }
        [Column("DESTINATION_ACCOUNT_OWNER")]
        public string DestinationAccountOwner { get; set; }
        /// <summary>
        /// Amount has no attribute, so it maps to a column named Amount. It is float, like the fee
        /// fields of the P record.
        /// </summary>
        public float Amount { get; set; }
        [Column("ALTERNATE_TAXPAYER_ID")]
        public string AlternateTaxpayerId { get; set; }
        public string XMLResponse { get; set; }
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
