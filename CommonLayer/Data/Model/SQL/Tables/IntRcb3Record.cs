/*
 * Maps one row of the INT_RCB_3_RECORD table. It holds the shared RCB lead fields, then Product,
 * RecordDate and the taxpayer id, all as strings, followed by the usual RECORD_DATA and audit
 * columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_RCB_3_RECORD] table
    /// </summary>
    public class IntRcb3Record : BaseTableModel
    {
        [Column("INT_RCB_3_RECORDID")]
        public int IntRcb3RecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        [Column("RECTYPE")]
        public string RecordType { get; set; }
        public string SubType { get; set; }
        /// <summary>
        /// SubType and ReceivedSubType map to separate columns (SubType and RCVDSUBTYPE). Nothing
        /// here copies one into the other, so each must be set on its own.
        /// </summary>
        [Column("RCVDSUBTYPE")]
        public string ReceivedSubType { get; set; }
        public string Filler0 { get; set; }
        public string Master { get; set; }
        public string EFIN { get; set; }
        public string PSSN { get; set; }
        public string HDRFiller { get; set; }
        public string Product { get; set; }
        /// <summary>
        /// RecordDate is text from RECDATE and is separate from the DateTime ProcessDate.
        /// </summary>
        [Column("RECDATE")]
        public string RecordDate { get; set; }
        public string SWCOTaxpayerID { get; set; }
        public string Filler1 { get; set; }
        public string Filler2 { get; set; }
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
