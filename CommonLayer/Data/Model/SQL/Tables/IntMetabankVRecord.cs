/*
 * Maps one row of the INT_METABANK_V_RECORD table. Unlike the other Metabank records, every field
 * after Type is a string, including the batch date-times, record positions and error count. The
 * class does no parsing, so callers must convert those values themselves.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_METABANK_V_RECORD] table
    /// </summary>
    public class IntMetabankVRecord : BaseTableModel
    {
        [Column("INT_METABANK_V_RECORDID")]
        public int IntMetabankVRecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// The original-batch fields are text columns and are not converted to dates or numbers on
        /// the way in or out.
        /// </summary>
        [Column("ORIGINAL_BATCH_DATETIME")]
        public string OriginalBatchDatetime { get; set; }
        [Column("ORIGINAL_FILENAME")]
        public string OriginalFilename { get; set; }
        [Column("ORIGINAL_BATCH_NUMBER")]
        public string OriginalBatchNumber { get; set; }
        [Column("ORIGINAL_TRANSMITTER_TOKEN")]
        public string OriginalTransmitterToken { get; set; }
        [Column("ORIGINAL_RECORD_TYPE")]
        public string OriginalRecordType { get; set; }
        [Column("ORIGINAL_RECORD_SUBTYPE")]
        public string OriginalRecordSubtype { get; set; }
        [Column("ORIGINAL_RECORD_POSITION")]
        public string OriginalRecordPosition { get; set; }
        [Column("EPS_IDENTIFIER")]
        public string EpsIdentifier { get; set; }
        /// <summary>
        /// ProcessedDatetime is a string column, separate from the DateTime ProcessDate above. This
        /// class does not keep the two in step.
        /// </summary>
        [Column("PROCESSED_DATETIME")]
        public string ProcessedDatetime { get; set; }
        /// <summary>
        /// NumberOfErrors is text, so comparing it as a string puts "10" before "9".
        /// </summary>
        [Column("NUMBER_OF_ERRORS")]
        public string NumberOfErrors { get; set; }
        [Column("RECORD_SUMMARY")]
        public string RecordSummary { get; set; }
        [Column("ERROR_SUMMARY")]
        public string ErrorSummary { get; set; }
        public string XMLResponse { get; set; }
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
