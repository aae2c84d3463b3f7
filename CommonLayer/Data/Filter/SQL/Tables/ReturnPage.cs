namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ReturnPageDB.Search takes; Search applies none
    /// </summary>
    public class ReturnPage
    {
    }
}
