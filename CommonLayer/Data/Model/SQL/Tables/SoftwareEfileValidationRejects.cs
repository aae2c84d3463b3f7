/*
 * Maps one validation reject for a return in an office: the reject code, its description and the
 * rejected data as text, plus add/update audit columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [SOFTWARE_EFILE_VALIDATION_REJECTS] table
    /// </summary>
    public class SoftwareEfileValidationRejects : BaseTableModel
    {
        [Column("SOFTWARE_EFILE_VALIDATION_REJECTSID")]
        public int SoftwareEfileValidationRejectsID { get; set; }
        public int OfficeID { get; set; }
        public int ReturnID { get; set; }
        [Column("REJECT_CODE")]
        public string RejectCode { get; set; }
        [Column("REJECT_DESCRIPTION")]
        public string RejectDescription { get; set; }
        /// <summary>
        /// DATA_REJECTED is a plain string, so any structure inside it is left to the code that
        /// writes and reads it.
        /// </summary>
        [Column("DATA_REJECTED")]
        public string DataRejected { get; set; }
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
