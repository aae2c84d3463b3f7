namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ReturnTradingPQueueStatus] table
    /// </summary>
    public class ReturnTradingPQueueStatus : BaseTableModel
    {
        public int StatusID { get; set; }
        public string Description { get; set; }
    }
}
