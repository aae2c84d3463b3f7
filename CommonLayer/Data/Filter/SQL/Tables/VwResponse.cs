namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter VwResponseDB.Search takes; Search applies none
    /// </summary>
    public class VwResponse
    {
    }
}
