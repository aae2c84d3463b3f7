/*
 * Holds one row recording an office's current and new EFIN values with the common audit fields; it
 * points to the office only through the OfficeID value.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [OFFICE_EFIN_CHANGE_LOG] table
    /// </summary>
    public class OfficeEfinChangeLog : BaseTableModel
    {
        [Column("OFFICE_EFIN_CHANGE_LOGID")]
        public int OfficeEfinChangeLogID { get; set; }
        public int OfficeID { get; set; }
        /// <summary>
        /// Both EFIN values are strings, the same type as Office.EFIN, so they compare with it as
        /// text.
        /// </summary>
        [Column("CURRENT_EFIN")]
        public string CurrentEfin { get; set; }
        [Column("NEW_EFIN")]
        public string NewEfin { get; set; }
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
