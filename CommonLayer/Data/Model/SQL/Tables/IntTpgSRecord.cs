/*
 * Holds one row of INT_TPG_S_RECORD with the common identity and audit fields plus a disbursement
 * number, amount, sequence number and date. Every business field is a string. Properties lacking a
 * Column attribute, like OfficeID, EFIN, Filler0, AddInt and Notes, bind by name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_TPG_S_RECORD] table
    /// </summary>
    public class IntTpgSRecord : BaseTableModel
    {
        [Column("INT_TPG_S_RECORDID")]
        public int IntTpgSRecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        [Column("PRIMARY_SSN")]
        public string PrimarySSN { get; set; }
        [Column("SECONDARY_SSN")]
        public string SecondarySSN { get; set; }
        [Column("MASTER_EFIN")]
        public string MasterEfin { get; set; }
        public string EFIN { get; set; }
        [Column("OFFICE_IDENT")]
        public string OfficeIdent { get; set; }
        [Column("DISB_NUMBER")]
        public string DisbNumber { get; set; }
        /// <summary>
        /// SpcDisbAmount is text, and comparing "80" against "125" as strings gives the wrong
        /// order, so parse first.
        /// </summary>
        [Column("SPC_DISB_AMOUNT")]
        public string SpcDisbAmount { get; set; }
        [Column("SPC_SEQ_NUMBER")]
        public string SpcSeqNumber { get; set; }
        /// <summary>
        /// The date is kept as a string, so only the stored format decides how it reads.
        /// </summary>
        [Column("SPC_DISB_DATE")]
        public string SpcDisbDate { get; set; }
        public string Filler0 { get; set; }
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
