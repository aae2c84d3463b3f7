namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter WebServiceTypeDB.Search takes; Search applies none
    /// </summary>
    public class WebServiceType
    {
    }
}
