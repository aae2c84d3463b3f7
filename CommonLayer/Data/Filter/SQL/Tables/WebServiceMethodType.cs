namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter WebServiceMethodTypeDB.Search takes; Search applies none
    /// </summary>
    public class WebServiceMethodType
    {
    }
}
