namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TradingPTransmissionStatusDB.Search takes; Search applies none
    /// </summary>
    public class TradingPTransmissionStatus
    {
    }
}
