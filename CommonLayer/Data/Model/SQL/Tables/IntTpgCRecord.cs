/*
 * Holds one row of the INT_TPG_C_RECORD table as a set of settable properties with no behaviour of
 * its own. Column attributes tie most properties to a differently spelled column. Properties
 * without one, such as OfficeID, Type, EFIN, Filler0 and Notes, are matched by their own name.
 * Apart from the int key, OfficeID and three DateTime stamps, every field is a string, so parsing
 * and range checks fall to callers.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_TPG_C_RECORD] table
    /// </summary>
    public class IntTpgCRecord : BaseTableModel
    {
        [Column("INT_TPG_C_RECORDID")]
        public int IntTpgCRecordID { get; set; }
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
        /// The amount is kept as text, and strings compare lexically, so "900" ranks above "1000";
        /// parse it before any arithmetic or ordering.
        /// </summary>
        [Column("CHECK_DISB_AMOUNT")]
        public string CheckDisbAmount { get; set; }
        [Column("CHECK_SEQ_NUMBER")]
        public string CheckSeqNumber { get; set; }
        [Column("CHECK_DISB_DATE")]
        public string CheckDisbDate { get; set; }
        [Column("CHECK_CLR_DATE")]
        public string CheckClrDate { get; set; }
        [Column("PRIMARY_LAST_NAME")]
        public string PrimaryLastName { get; set; }
        [Column("CHECK_CASH_DATE")]
        public string CheckCashDate { get; set; }
        [Column("CHECK_VERIFIED_DATE")]
        public string CheckVerifiedDate { get; set; }
        [Column("PRODUCT_INDICATOR")]
        public string ProductIndicator { get; set; }
        [Column("TRANSMITTER_GUID")]
        public string TransmitterGuid { get; set; }
        public string Filler0 { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        public string AddInt { get; set; }
        /// <summary>
        /// AddInt has no Column attribute and binds by its own name, while the matching update
        /// field maps to UPDINT.
        /// </summary>
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
    }
}
