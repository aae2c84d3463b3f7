/*
 * Maps one row of INT_METABANK_C_RECORD: the PROCSTAT/PROCDTE pair, office and return ids, check
 * and action fields, and the add/update bookkeeping columns. Unlike the ExtTpgBankApp row, some
 * fields are typed. Amount is a float, and CustomerId and AuthorizationNumber are ints, while
 * CheckDate and ActionDate stay strings.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_METABANK_C_RECORD] table
    /// </summary>
    public class IntMetabankCRecord : BaseTableModel
    {
        [Column("INT_METABANK_C_RECORDID")]
        public int IntMetabankCRecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        public int ReturnID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        [Column("OFFICE_EFIN")]
        public string OfficeEfin { get; set; }
        [Column("PARENT_OFFICE_EFIN")]
        public string ParentOfficeEfin { get; set; }
        [Column("CUSTOMER_ID")]
        public int CustomerId { get; set; }
        [Column("SOCIAL_SECURITY_NUMBER")]
        public string SocialSecurityNumber { get; set; }
        [Column("CHECK_NUMBER")]
        public string CheckNumber { get; set; }
        [Column("CHECK_DATE")]
        public string CheckDate { get; set; }
        /// <summary>
        /// Amount has no Column attribute and binds by its property name. As a non-nullable float
        /// it reads 0 when unset.
        /// </summary>
        public float Amount { get; set; }
        [Column("PRIOR_CHECK_NUMBER")]
        public string PriorCheckNumber { get; set; }
        /// <summary>
        /// As an int, AuthorizationNumber keeps no leading zeros, so text 00123 would be stored as
        /// 123, and an unset value is 0.
        /// </summary>
        [Column("AUTHORIZATION_NUMBER")]
        public int AuthorizationNumber { get; set; }
        [Column("ACTION_DATE")]
        public string ActionDate { get; set; }
        [Column("REASON_CODE")]
        public string ReasonCode { get; set; }
        [Column("ALTERNATE_TAXPAYER_ID")]
        public string AlternateTaxpayerId { get; set; }
        /// <summary>
        /// XMLResponse, AddInt and Notes have no attribute and rely on their property names.
        /// </summary>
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
