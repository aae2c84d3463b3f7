namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ServiceBureauDB.Search takes; Search applies none
    /// </summary>
    public class ServiceBureau
    {
    }
}
