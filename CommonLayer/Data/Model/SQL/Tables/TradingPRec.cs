using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TradingPRec] table
    /// </summary>
    public class TradingPRec : BaseTableModel
    {
        public int TradingPID { get; set; }
        [Column("RecCode")]
        public int RecordCode { get; set; }
        public string Description { get; set; }
    }
}
