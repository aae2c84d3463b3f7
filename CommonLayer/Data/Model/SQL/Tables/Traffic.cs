/*
 * Holds one row of the traffic table, recording a process name, audit text, a running value, start
 * and end times, and audit columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TRAFFIC] table
    /// </summary>
    public class Traffic : BaseTableModel
    {
        public int TrafficID { get; set; }
        [Column("PROCNAME")]
        public string ProcessName { get; set; }
        [Column("PROCAUDIT")]
        public string ProcessAudit { get; set; }
        /// <summary>
        /// Running is a string rather than a bool, so the values that mark a process as running are
        /// set by whoever writes the row.
        /// </summary>
        public string Running { get; set; }
        [Column("PRCSTRTDTE")]
        public DateTime PRCSTRTDate { get; set; }
        [Column("PRCENDDTE")]
        public DateTime PRCEndDate { get; set; }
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
