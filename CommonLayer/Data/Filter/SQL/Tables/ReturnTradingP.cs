namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ReturnTradingPDB.Search takes; Search applies none
    /// </summary>
    public class ReturnTradingP
    {
    }
}
