namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ClientDB.Search takes; Search applies none
    /// </summary>
    public class Client
    {
    }
}
