namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Event] table
    /// </summary>
    public class Event : BaseTableModel
    {
        public int EventID { get; set; }
        public string EventType { get; set; }
        public string Description { get; set; }
    }
}
