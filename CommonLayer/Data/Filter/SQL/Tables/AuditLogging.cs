namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter AuditLoggingDB.Search takes; Search applies none
    /// </summary>
    public class AuditLogging
    {
    }
}
