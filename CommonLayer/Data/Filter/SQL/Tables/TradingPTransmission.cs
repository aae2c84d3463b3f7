namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TradingPTransmissionDB.Search takes; Search applies none
    /// </summary>
    public class TradingPTransmission
    {
    }
}
