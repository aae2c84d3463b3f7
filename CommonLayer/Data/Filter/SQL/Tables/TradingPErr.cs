namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TradingPErrDB.Search takes; Search applies none
    /// </summary>
    public class TradingPErr
    {
    }
}
