namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter VwClientSummaryInfoDB.Search takes; Search applies none
    /// </summary>
    public class VwClientSummaryInfo
    {
    }
}
