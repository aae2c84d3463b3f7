namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter MessageDB.Search takes; Search applies none
    /// </summary>
    public class Message
    {
    }
}
