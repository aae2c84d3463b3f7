namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ReturnTradingPQueueDB.Search takes; Search applies none
    /// </summary>
    public class ReturnTradingPQueue
    {
    }
}
