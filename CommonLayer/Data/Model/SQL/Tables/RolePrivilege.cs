namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [RolePrivilege] table
    /// </summary>
    public class RolePrivilege : BaseTableModel
    {
        public int RoleID { get; set; }
        public int PrivilegeId { get; set; }
        public int UpdatedSessionID { get; set; }
    }
}
