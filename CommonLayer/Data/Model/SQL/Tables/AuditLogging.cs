namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [AuditLogging] table
    /// </summary>
    public class AuditLogging : BaseTableModel
    {
        public int AuditLogID { get; set; }
        public int EventID { get; set; }
        public int EntityID { get; set; }
        public string EventData { get; set; }
        public int SessionID { get; set; }
    }
}
