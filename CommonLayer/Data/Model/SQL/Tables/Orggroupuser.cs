namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [OrgGroupUser] table
    /// </summary>
    public class Orggroupuser : BaseTableModel
    {
        public int OrgGroupID { get; set; }
        public int UserID { get; set; }
        public int UpdatedSessionID { get; set; }
        public int RoleID { get; set; }
    }
}
