/*
 * Maps one row of the INT_RCB_8_RECORD table. It holds the shared RCB lead fields, then two
 * federal and two state ACH date and amount pairs, kept as strings.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_RCB_8_RECORD] table
    /// </summary>
    public class IntRcb8Record : BaseTableModel
    {
        [Column("INT_RCB_8_RECORDID")]
        public int IntRcb8RecordID { get; set; }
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
        /// The federal pairs map to FEDACH1DATE/FEDACH1AMT and FEDACH2DATE/FEDACH2AMT. Each date is
        /// tied to its amount only by the number in the name.
        /// </summary>
        [Column("FEDACH1DATE")]
        public string FederalACH1Date { get; set; }
        [Column("FEDACH1AMT")]
        public string FederalACH1Amount { get; set; }
        [Column("FEDACH2DATE")]
        public string FederalACH2Date { get; set; }
        [Column("FEDACH2AMT")]
        public string FederalACH2Amount { get; set; }
        /// <summary>
        /// STAAch1Date and STAAch2Date have no attribute and map to columns of exactly those names,
        /// while their amounts map to STAACH1AMT and STAACH2AMT. Renaming a date property changes
        /// its column.
        /// </summary>
        public string STAAch1Date { get; set; }
        [Column("STAACH1AMT")]
        public string STAAch1Amount { get; set; }
        public string STAAch2Date { get; set; }
        [Column("STAACH2AMT")]
        public string STAAch2Amount { get; set; }
        /// <summary>
        /// RecordDate is text from RECDATE and is not linked in this class to the DateTime process
        /// and audit dates.
        /// </summary>
        [Column("RECDATE")]
        public string RecordDate { get; set; }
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
