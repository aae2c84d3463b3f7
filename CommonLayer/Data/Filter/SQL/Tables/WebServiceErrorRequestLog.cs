namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter WebServiceErrorRequestLogDB.Search takes; Search applies none
    /// </summary>
    public class WebServiceErrorRequestLog
    {
    }
}
