namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ReturnPageResponseDB.Search takes; Search applies none
    /// </summary>
    public class ReturnPageResponse
    {
    }
}
