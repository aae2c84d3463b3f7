namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ReturnTradingPLogDB.Search takes; Search applies none
    /// </summary>
    public class ReturnTradingPLog
    {
    }
}
