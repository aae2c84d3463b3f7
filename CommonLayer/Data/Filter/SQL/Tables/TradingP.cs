namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TradingPDB.Search takes; Search applies none
    /// </summary>
    public class TradingP
    {
    }
}
