/*
 * Maps one row of the INT_RCB_5_RECORD table. It holds the shared RCB lead fields plus Flag, two
 * name fields, PayToName and Filler0. These are all strings without attributes, so each maps to a
 * column of its own name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_RCB_5_RECORD] table
    /// </summary>
    public class IntRcb5Record : BaseTableModel
    {
        [Column("INT_RCB_5_RECORDID")]
        public int IntRcb5RecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        [Column("RECTYPE")]
        public string RecordType { get; set; }
        public string SubType { get; set; }
        /// <summary>
        /// Flag is a string and is not parsed here, so tests must compare its stored text.
        /// </summary>
        public string Flag { get; set; }
        public string Master { get; set; }
        public string EFIN { get; set; }
        public string PSSN { get; set; }
        public string HDRFiller { get; set; }
        public string PFName { get; set; }
        public string PLName { get; set; }
        public string PayToName { get; set; }
        public string Filler0 { get; set; }
        /// <summary>
        /// In this class only RECTYPE, RECORD_DATA and the id, process and audit columns need
        /// attributes.
        /// </summary>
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
