namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OfficeRefundoDB.Search takes; Search applies none
    /// </summary>
    public class OfficeRefundo
    {
    }
}
