namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter VwClientfsDB.Search takes; Search applies none
    /// </summary>
    public class VwClientfs
    {
    }
}
