/*
 * Maps one row of the INT_RCB_6_RECORD table. It holds the shared RCB lead fields, then payment
 * fields such as type, amount, check, print and cleared dates, and the cleared check number. All
 * are strings, so dates and amounts stay unparsed.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_RCB_6_RECORD] table
    /// </summary>
    public class IntRcb6Record : BaseTableModel
    {
        [Column("INT_RCB_6_RECORDID")]
        public int IntRcb6RecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        [Column("RECTYPE")]
        public string RecordType { get; set; }
        public string SubType { get; set; }
        public string Filler0 { get; set; }
        public string Master { get; set; }
        public string EFIN { get; set; }
        public string PSSN { get; set; }
        public string HDRFiller { get; set; }
        /// <summary>
        /// PaymentType, PaymentAmount and ClearedCHQNumber map to shortened columns (PMTTYPE,
        /// PMTAMT, CLEAREDCHQNUM). CHQDate, PrintDate and ClearedDate map by their own names.
        /// </summary>
        [Column("PMTTYPE")]
        public string PaymentType { get; set; }
        public string CHQDate { get; set; }
        public string PrintDate { get; set; }
        public string CFM { get; set; }
        [Column("PMTAMT")]
        public string PaymentAmount { get; set; }
        [Column("CLEAREDCHQNUM")]
        public string ClearedCHQNumber { get; set; }
        public string ClearedDate { get; set; }
        public string LastName { get; set; }
        public string CHQSeq { get; set; }
        /// <summary>
        /// RecordedEFIN maps to RECEFIN and is a separate column from EFIN above. Nothing here
        /// keeps the two equal.
        /// </summary>
        [Column("RECEFIN")]
        public string RecordedEFIN { get; set; }
        /// <summary>
        /// PaymentID and CHQSeq also appear in the RCB 1 record, with the same column names PMTID
        /// and CHQSeq.
        /// </summary>
        [Column("PMTID")]
        public string PaymentID { get; set; }
        public string SWCOTaxpayerID { get; set; }
        public string Filler1 { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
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
