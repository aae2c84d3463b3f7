namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [MessageUser] table
    /// </summary>
    public class Messageuser : BaseTableModel
    {
        public int MessageID { get; set; }
        public int UserID { get; set; }
        public DateTime DeliveredTimeStamp { get; set; }
    }
}
