namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TradingPRecordLayoutDB.Search takes; Search applies none
    /// </summary>
    public class TradingPRecordLayout
    {
    }
}
