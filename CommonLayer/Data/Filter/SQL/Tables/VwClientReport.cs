namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter VwClientReportDB.Search takes; Search applies none
    /// </summary>
    public class VwClientReport
    {
    }
}
