/*
 * Holds one row of INT_TPG_X_RECORD, a batch-level record. It carries the transmitter name, batch
 * date, time and identifier, and a count per record type letter, with amounts for R, A, U, P, S,
 * C, F and V only. Unlike the other models it has no SSN, EFIN or office identifier fields. Every
 * count and amount is a string, and OfficeID, Type, SubType, Filler0, Filler1, AddInt and Notes
 * bind by property name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_TPG_X_RECORD] table
    /// </summary>
    public class IntTpgXRecord : BaseTableModel
    {
        [Column("INT_TPG_X_RECORDID")]
        public int IntTpgXRecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// OfficeID binds by name and is 0 when unset.
        /// </summary>
        public int OfficeID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        public string Filler0 { get; set; }
        [Column("TRANSMITTER_NAME")]
        public string TransmitterName { get; set; }
        /// <summary>
        /// The batch timestamp is kept as text rather than DateTime, so it is not parsed or
        /// validated here.
        /// </summary>
        [Column("BATCH_DATE_TIME")]
        public string BatchDateTime { get; set; }
        [Column("BATCH_IDENT")]
        public string BatchIdent { get; set; }
        /// <summary>
        /// TotalRecordCount and the per-type counts below are strings. Checking that the parts add
        /// up requires parsing each one, and the class does not do it.
        /// </summary>
        [Column("TOTAL_RECORD_COUNT")]
        public string TotalRecordCount { get; set; }
        [Column("TOTAL_RECORD_AMOUNT")]
        public string TotalRecordAmount { get; set; }
        /// <summary>
        /// Amount columns exist only for R, A, U, P, S, C, F and V; the X, G, Z, B, D and O entries
        /// carry a count alone.
        /// </summary>
        [Column("X_RECORD_COUNT")]
        public string XRecordCount { get; set; }
        [Column("R_RECORD_COUNT")]
        public string RRecordCount { get; set; }
        [Column("R_RECORD_AMOUNT")]
        public string RRecordAmount { get; set; }
        [Column("A_RECORD_COUNT")]
        public string ARecordCount { get; set; }
        [Column("A_RECORD_AMOUNT")]
        public string ARecordAmount { get; set; }
        [Column("U_RECORD_COUNT")]
        public string URecordCount { get; set; }
        [Column("U_RECORD_AMOUNT")]
        public string URecordAmount { get; set; }
        [Column("P_RECORD_COUNT")]
        public string PRecordCount { get; set; }
        [Column("P_RECORD_AMOUNT")]
        public string PRecordAmount { get; set; }
        [Column("S_RECORD_COUNT")]
        public string SRecordCount { get; set; }
        [Column("S_RECORD_AMOUNT")]
        public string SRecordAmount { get; set; }
        [Column("C_RECORD_COUNT")]
        public string CRecordCount { get; set; }
        [Column("C_RECORD_AMOUNT")]
        public string CRecordAmount { get; set; }
        [Column("F_RECORD_COUNT")]
        public string FRecordCount { get; set; }
        [Column("F_RECORD_AMOUNT")]
        public string FRecordAmount { get; set; }
        [Column("V_RECORD_COUNT")]
        public string VRecordCount { get; set; }
        [Column("V_RECORD_AMOUNT")]
        public string VRecordAmount { get; set; }
        /// <summary>
        /// Counts stored as strings sort lexically, so "9" ranks above "10" unless parsed first.
        /// </summary>
        [Column("G_RECORD_COUNT")]
        public string GRecordCount { get; set; }
        [Column("Z_RECORD_COUNT")]
        public string ZRecordCount { get; set; }
        [Column("B_RECORD_COUNT")]
        public string BRecordCount { get; set; }
        [Column("D_RECORD_COUNT")]
        public string DRecordCount { get; set; }
        [Column("O_RECORD_COUNT")]
        public string ORecordCount { get; set; }
        [Column("TPG_INTERNAL_USE_B")]
        public string TpgInternalUseB { get; set; }
        public string Filler1 { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        /// <summary>
        /// Holds DateTime.MinValue on an instance never loaded.
        /// </summary>
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
    }
}
