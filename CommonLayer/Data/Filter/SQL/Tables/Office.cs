namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OfficeDB.Search takes; Search applies none
    /// </summary>
    public class Office
    {
    }
}
