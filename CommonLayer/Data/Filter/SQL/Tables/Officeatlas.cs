namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OfficeatlasDB.Search takes; Search applies none
    /// </summary>
    public class Officeatlas
    {
    }
}
