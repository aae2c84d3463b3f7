namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TradingPStatusDB.Search takes; Search applies none
    /// </summary>
    public class TradingPStatus
    {
    }
}
