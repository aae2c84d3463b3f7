/*
 * Holds one row of a temporary table of rejected returns. It pairs a return and an office with the
 * return type, rule numbers, acknowledgement response and an approximate acknowledgement time.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TEMP_REJECTED_RETURNS_ACK_RULE_NUMBERS] table
    /// </summary>
    public class TempRejectedReturnsAckRuleNumbers : BaseTableModel
    {
        [Column("TEMP_REJECTED_RETURNS_ACK_RULE_NUMBERSID")]
        public int TempRejectedReturnsAckRuleNumbersID { get; set; }
        [Column("RETURN_ID")]
        public int ReturnID { get; set; }
        [Column("OFFICE_ID")]
        public int OfficeID { get; set; }
        [Column("RETURN_TYPE")]
        public string ReturnType { get; set; }
        /// <summary>
        /// RuleNumbers is a single string, and this class does not set how several numbers are
        /// separated inside it.
        /// </summary>
        [Column("RULE_NUMBERS")]
        public string RuleNumbers { get; set; }
        [Column("ACK_RESPONSE")]
        public string AckResponse { get; set; }
        [Column("APPROXIMATE_ACK_DATE_TIME")]
        public DateTime ApproximateAckDateTime { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
    }
}
