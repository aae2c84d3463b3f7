namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter WebServiceRequestLogDB.Search takes; Search applies none
    /// </summary>
    public class WebServiceRequestLog
    {
    }
}
