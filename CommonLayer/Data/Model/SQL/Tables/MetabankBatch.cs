/*
 * Holds one batch row with its processing status and date, the office and user file names and
 * their counts, and audit fields; Column attributes map each property whose name differs from its
 * column.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [METABANK_BATCH] table
    /// </summary>
    public class MetabankBatch : BaseTableModel
    {
        [Column("METABANK_BATCHID")]
        public int MBBatchID { get; set; }
        public int Status { get; set; }
        [Column("PROCSTAT")]
        public string ProcStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcDttm { get; set; }
        [Column("SITUATIONAL_DATA_OFFICIAL_CODE")]
        public string SituationalDataOfficialCode { get; set; }
        [Column("OFFICE_FILENAME")]
        public string OfficeFilename { get; set; }
        [Column("OFFICE_COUNT")]
        public int OfficeCount { get; set; }
        [Column("USER_FILENAME")]
        public string UserFilename { get; set; }
        [Column("USER_COUNT")]
        public int UserCount { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        /// <summary>
        /// Unlike UpdDate below, this has no Column attribute, so its column name is the property
        /// name UpdInt rather than UPDINT.
        /// </summary>
        public string UpdInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdDate { get; set; }
        public string Notes { get; set; }
    }
}
