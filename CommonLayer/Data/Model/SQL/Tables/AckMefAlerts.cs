/*
 * Holds one alert record linked to an acknowledgement, as plain properties with no logic. It has
 * int properties named AckMefID and ReturnID, as AckMef does, and, unlike AckMefErrors, an AckType
 * string. AddDate, UpdateInt and UpdateDate get their column names from [Column], and AddInt has
 * no attribute.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ACKMEFALERTS] table
    /// </summary>
    public class AckMefAlerts : BaseTableModel
    {
        public int AckMefAlertsID { get; set; }
        public int AckMefID { get; set; }
        public int ReturnID { get; set; }
        public int AlertID { get; set; }
        public string DocumentID { get; set; }
        public string XPath { get; set; }
        public string AlertCategory { get; set; }
        public string AlertMessage { get; set; }
        public string RuleNumber { get; set; }
        public string Severity { get; set; }
        public string DataValue { get; set; }
        public string AckType { get; set; }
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
