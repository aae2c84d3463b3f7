namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter WebServiceSecurityDB.Search takes; Search applies none
    /// </summary>
    public class WebServiceSecurity
    {
    }
}
