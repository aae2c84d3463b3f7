/*
 * Holds one error record linked to an acknowledgement. It has the same shape as AckMefAlerts,
 * except that its names say Error where that class says Alert and it has no AckType. Severity,
 * RuleNumber and DataValue are strings, so any ordering or numeric check on them has to parse the
 * text first.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ACKMEFERRORS] table
    /// </summary>
    public class AckMefErrors : BaseTableModel
    {
        public int AckMefErrorsID { get; set; }
        public int AckMefID { get; set; }
        public int ReturnID { get; set; }
        public int ErrorID { get; set; }
        public string DocumentID { get; set; }
        public string XPath { get; set; }
        public string ErrorCategory { get; set; }
        public string ErrorMessage { get; set; }
        public string RuleNumber { get; set; }
        public string Severity { get; set; }
        public string DataValue { get; set; }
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
