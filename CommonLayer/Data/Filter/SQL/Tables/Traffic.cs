namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TrafficDB.Search takes; Search applies none
    /// </summary>
    public class Traffic
    {
    }
}
