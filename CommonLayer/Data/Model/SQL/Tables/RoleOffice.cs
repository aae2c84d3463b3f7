namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [RoleOffice] table
    /// </summary>
    public class RoleOffice : BaseTableModel
    {
        public int RoleID { get; set; }
        public int OfficeID { get; set; }
        public int UpdatedSessionID { get; set; }
    }
}
