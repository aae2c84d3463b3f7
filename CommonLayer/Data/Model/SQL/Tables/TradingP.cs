namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TradingP] table
    /// </summary>
    public class TradingP : BaseTableModel
    {
        public int TradingPID { get; set; }
        public string Description { get; set; }
        public string URI { get; set; }
    }
}
