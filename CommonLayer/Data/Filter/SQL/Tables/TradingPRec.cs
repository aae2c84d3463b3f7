namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TradingPRecDB.Search takes; Search applies none
    /// </summary>
    public class TradingPRec
    {
    }
}
