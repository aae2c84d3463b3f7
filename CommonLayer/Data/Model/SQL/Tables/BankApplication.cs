/*
 * Links an OfficeID and a ReturnID to an int TradingPartnerID, which Banks also uses with the same
 * property name and column. Its free-text fields come in the order Notes then Comments, the
 * reverse of most records here.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [BANK_APPLICATION] table
    /// </summary>
    public class BankApplication : BaseTableModel
    {
        [Column("BANK_APPLICATIONID")]
        public int BankApplicationID { get; set; }
        public int OfficeID { get; set; }
        public int ReturnID { get; set; }
        [Column("TRADING_PARTNER_ID")]
        public int TradingPartnerID { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
        public string Comments { get; set; }
    }
}
