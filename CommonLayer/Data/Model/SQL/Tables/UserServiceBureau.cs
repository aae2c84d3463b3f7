namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [UserServiceBureau] table
    /// </summary>
    public class UserServiceBureau : BaseTableModel
    {
        public string LoginId { get; set; }
        public int ServiceBureauID { get; set; }
    }
}
