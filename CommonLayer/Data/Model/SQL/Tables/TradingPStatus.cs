using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TradingPStatus] table
    /// </summary>
    public class TradingPStatus : BaseTableModel
    {
        public int TradingPID { get; set; }
        [Column("TradingPStatus")]
        public int TradingStatusP { get; set; }
        public string Description { get; set; }
    }
}
