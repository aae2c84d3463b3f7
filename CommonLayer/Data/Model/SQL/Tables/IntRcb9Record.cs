/*
 * Maps one row of the INT_RCB_9_RECORD table. It holds the shared RCB lead fields, SubType and
 * ReceivedSubType, product and record date, then ten numbered code-section columns and an IsPREAck
 * flag. All of these are strings.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_RCB_9_RECORD] table
    /// </summary>
    public class IntRcb9Record : BaseTableModel
    {
        [Column("INT_RCB_9_RECORDID")]
        public int IntRcb9RecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        [Column("RECTYPE")]
        public string RecordType { get; set; }
        public string SubType { get; set; }
        /// <summary>
        /// As in the RCB 3 record, ReceivedSubType maps to RCVDSUBTYPE and is stored apart from
        /// SubType.
        /// </summary>
        [Column("RCVDSUBTYPE")]
        public string ReceivedSubType { get; set; }
        public string Filler0 { get; set; }
        public string Master { get; set; }
        public string EFIN { get; set; }
        public string PSSN { get; set; }
        public string HDRFiller { get; set; }
        public string Product { get; set; }
        [Column("RECDATE")]
        public string RecordDate { get; set; }
        /// <summary>
        /// The ten Codesection properties map to CODESECTION_0 through CODESECTION_9. They are
        /// separate properties, not an array, so code reading all of them must name each one.
        /// </summary>
        [Column("CODESECTION_0")]
        public string Codesection0 { get; set; }
        [Column("CODESECTION_1")]
        public string Codesection1 { get; set; }
        [Column("CODESECTION_2")]
        public string Codesection2 { get; set; }
        [Column("CODESECTION_3")]
        public string Codesection3 { get; set; }
        [Column("CODESECTION_4")]
        public string Codesection4 { get; set; }
        [Column("CODESECTION_5")]
        public string Codesection5 { get; set; }
        [Column("CODESECTION_6")]
        public string Codesection6 { get; set; }
        [Column("CODESECTION_7")]
        public string Codesection7 { get; set; }
        [Column("CODESECTION_8")]
        public string Codesection8 { get; set; }
        [Column("CODESECTION_9")]
        public string Codesection9 { get; set; }
        public string SWCOTaxpayerID { get; set; }
        public string Filler1 { get; set; }
        /// <summary>
        /// IsPREAck is a string flag with the same column name as in the RCB 1 record, and it is
        /// not converted to bool here.
        /// </summary>
        public string IsPREAck { get; set; }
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
