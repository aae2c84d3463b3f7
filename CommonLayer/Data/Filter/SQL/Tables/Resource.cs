namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ResourceDB.Search takes; Search applies none
    /// </summary>
    public class Resource
    {
    }
}
