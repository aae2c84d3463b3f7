/*
 * Logs one resubmission for a ReturnID with an int BankIndicator, plus the add and update stamps
 * and the two free-text fields shared by these records. Only BANK_APP_RESUBMIT_LOGID,
 * BANK_INDICATOR and the three stamp columns need [Column].
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [BANK_APP_RESUBMIT_LOG] table
    /// </summary>
    public class BankAppResubmitLog : BaseTableModel
    {
        [Column("BANK_APP_RESUBMIT_LOGID")]
        public int BankAppResubmitLogID { get; set; }
        public int ReturnID { get; set; }
        [Column("BANK_INDICATOR")]
        public int BankIndicator { get; set; }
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
