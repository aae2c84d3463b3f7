namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter PortalSecurityDB.Search takes; Search applies none
    /// </summary>
    public class PortalSecurity
    {
    }
}
