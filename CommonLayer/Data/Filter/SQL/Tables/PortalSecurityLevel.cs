namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter PortalSecurityLevelDB.Search takes; Search applies none
    /// </summary>
    public class PortalSecurityLevel
    {
    }
}
