/*
 * Holds one row of INT_TPG_V_RECORD, which describes adjustments through an adjustment number,
 * received amounts, related dates and running IRS, manual and state totals. All of these are
 * strings. OfficeID, Type, SubType, EFIN, Filler0, AddInt and Notes lack a Column attribute and
 * bind by name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_TPG_V_RECORD] table
    /// </summary>
    public class IntTpgVRecord : BaseTableModel
    {
        [Column("INT_TPG_V_RECORDID")]
        public int IntTpgVRecordID { get; set; }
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
        [Column("ADJ_NUMBER")]
        public string AdjNumber { get; set; }
        /// <summary>
        /// Property names expand the column abbreviations, so ADJ_RECD_AMOUNT becomes
        /// AdjReceivedAmount and ADJ_REV_DATE becomes AdjRevisionDate. A search by column name must
        /// use the attribute text.
        /// </summary>
        [Column("ADJ_RECD_AMOUNT")]
        public string AdjReceivedAmount { get; set; }
        [Column("ADJ_RECD_DATE")]
        public string AdjReceivedDate { get; set; }
        [Column("ADJ_REV_DATE")]
        public string AdjRevisionDate { get; set; }
        /// <summary>
        /// The expected date is a string, not DateTime, so its format is whatever the column holds.
        /// </summary>
        [Column("EXP_IRS_ACH_DATE")]
        public string ExpIrsAchDate { get; set; }
        /// <summary>
        /// The three totals are held apart as text. Adding them, for example "100.00" plus "25.50",
        /// needs each one parsed, and no grand total is stored.
        /// </summary>
        [Column("TOTAL_IRS_ADJ_RECD_AMOUNT")]
        public string TotalIrsAdjRecdAmount { get; set; }
        [Column("TOTAL_MANUAL_ADJ_RECD_AMOUNT")]
        public string TotalManualAdjRecdAmount { get; set; }
        [Column("TOTAL_STATE_ADJ_RECD_AMOUNT")]
        public string TotalStateAdjRecdAmount { get; set; }
        [Column("PRODUCT_INDICATOR")]
        public string ProductIndicator { get; set; }
        [Column("STATE_OF_ADJUSTMENT")]
        public string StateOfAdjustment { get; set; }
        [Column("PRIMARY_LAST_NAME")]
        public string PrimaryLastName { get; set; }
        [Column("TRANSMITTER_GUID")]
        public string TransmitterGuid { get; set; }
        [Column("ADJUSTMENT_ID")]
        public string AdjustmentID { get; set; }
        public string Filler0 { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        /// <summary>
        /// Holds DateTime.MinValue when never set.
        /// </summary>
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
    }
}
