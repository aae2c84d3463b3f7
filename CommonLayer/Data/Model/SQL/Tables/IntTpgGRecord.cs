/*
 * Holds one row of INT_TPG_G_RECORD: the shared identity and audit fields plus a disbursement
 * number and an adjustment number. All fields are strings except the int key, OfficeID and the
 * DateTime stamps. Properties without a Column attribute, such as OfficeID, Type, EFIN, Filler0,
 * AddInt and Notes, bind by their own names.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_TPG_G_RECORD] table
    /// </summary>
    public class IntTpgGRecord : BaseTableModel
    {
        [Column("INT_TPG_G_RECORDID")]
        public int IntTpgGRecordID { get; set; }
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
        /// AdjNumber is text, so compared as strings "10" sorts before "9"; parse it before numeric
        /// ordering.
        /// </summary>
        [Column("ADJ_NUMBER")]
        public string AdjNumber { get; set; }
        public string Filler0 { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        /// <summary>
        /// DateTime.MinValue when unset.
        /// </summary>
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
    }
}
