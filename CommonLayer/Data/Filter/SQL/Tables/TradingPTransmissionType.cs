namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TradingPTransmissionTypeDB.Search takes; Search applies none
    /// </summary>
    public class TradingPTransmissionType
    {
    }
}
