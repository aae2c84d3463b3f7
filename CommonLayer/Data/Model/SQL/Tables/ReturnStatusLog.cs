/*
 * Maps one status-log row for a return. It records the office, return and return type, an integer
 * RETURN_STATUS value, add/update audit columns, comments and notes.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [RETURN_STATUS_LOG] table
    /// </summary>
    public class ReturnStatusLog : BaseTableModel
    {
        [Column("RETURN_STATUS_LOGID")]
        public int ReturnStatusLogID { get; set; }
        public int OfficeID { get; set; }
        public int ReturnID { get; set; }
        public int ReturnTypeID { get; set; }
        /// <summary>
        /// [Column] binds ReturnStatus to RETURN_STATUS; OfficeID, ReturnID and ReturnTypeID need
        /// no attribute because their names already match.
        /// </summary>
        [Column("RETURN_STATUS")]
        public int ReturnStatus { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Comments { get; set; }
        public string Notes { get; set; }
    }
}
