namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter VwClientGridDB.Search takes; Search applies none
    /// </summary>
    public class VwClientGrid
    {
    }
}
