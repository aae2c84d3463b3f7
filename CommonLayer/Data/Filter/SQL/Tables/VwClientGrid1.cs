namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter VwClientGrid1DB.Search takes; Search applies none
    /// </summary>
    public class VwClientGrid1
    {
    }
}
