namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ReturnTradingPQueueStatusDB.Search takes; Search applies none
    /// </summary>
    public class ReturnTradingPQueueStatus
    {
    }
}
