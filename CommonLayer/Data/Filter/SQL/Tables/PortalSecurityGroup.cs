namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter PortalSecurityGroupDB.Search takes; Search applies none
    /// </summary>
    public class PortalSecurityGroup
    {
    }
}
