namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter PageDB.Search takes; Search applies none
    /// </summary>
    public class Page
    {
    }
}
