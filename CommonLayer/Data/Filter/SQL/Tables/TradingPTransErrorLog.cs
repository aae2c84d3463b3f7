namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TradingPTransErrorLogDB.Search takes; Search applies none
    /// </summary>
    public class TradingPTransErrorLog
    {
    }
}
