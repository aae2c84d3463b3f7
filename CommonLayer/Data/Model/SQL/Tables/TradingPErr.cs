namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TradingPErr] table
    /// </summary>
    public class TradingPErr : BaseTableModel
    {
        public int TradingPID { get; set; }
        public string RejectionCode { get; set; }
        public string Description { get; set; }
    }
}
