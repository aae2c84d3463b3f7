namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OfficeEfinChangeLogDB.Search takes; Search applies none
    /// </summary>
    public class OfficeEfinChangeLog
    {
    }
}
