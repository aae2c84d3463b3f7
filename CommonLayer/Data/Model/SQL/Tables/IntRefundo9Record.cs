/*
 * Maps one row of INT_REFUNDO_9_RECORD, which holds an original batch number, original record type
 * and subtype and a rejected-errors column alongside transmitter identifiers, for an SSN pair
 * under the master and tax office EFINs. Every value but the key, OfficeID and the three
 * timestamps is a string.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_REFUNDO_9_RECORD] table
    /// </summary>
    public class IntRefundo9Record : BaseTableModel
    {
        [Column("INT_REFUNDO_9_RECORDID")]
        public int IntRefundo9RecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        /// <summary>
        /// Type and SubType describe this row and bind by name; the ORIGINAL_RECORD_TYPE and
        /// ORIGINAL_RECORD_SUBTYPE columns below are separate and can hold different values.
        /// </summary>
        public string Type { get; set; }
        public string SubType { get; set; }
        [Column("PRIMARY_SSN")]
        public string PrimarySSN { get; set; }
        [Column("SECONDARY_SSN")]
        public string SecondarySSN { get; set; }
        [Column("MASTER_EFIN")]
        public string MasterEfin { get; set; }
        [Column("TAX_OFFICE_EFIN")]
        public string TaxOfficeEfin { get; set; }
        public string Filler0 { get; set; }
        [Column("ORIGINAL_BATCH_NUMBER")]
        public string OriginalBatchNumber { get; set; }
        [Column("ORIGINAL_RECORD_TYPE")]
        public string OriginalRecordType { get; set; }
        [Column("ORIGINAL_RECORD_SUBTYPE")]
        public string OriginalRecordSubtype { get; set; }
        /// <summary>
        /// All rejected errors share one text column; the type exposes it as a single string and
        /// does no splitting.
        /// </summary>
        [Column("REJECTED_ERRORS")]
        public string RejectedErrors { get; set; }
        [Column("TRANSMITTER_TRACKING_ID")]
        public string TransmitterTrackingID { get; set; }
        [Column("TRANSMITTER_ERO_ID")]
        public string TransmitterEroID { get; set; }
        [Column("TAXPAYER_ID")]
        public string TaxpayerID { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        /// <summary>
        /// AddInt binds by name while UpdateInt maps to UPDINT; both dates are non-nullable and
        /// read DateTime.MinValue when unset.
        /// </summary>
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
