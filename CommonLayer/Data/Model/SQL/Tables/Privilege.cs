namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Privilege] table
    /// </summary>
    public class Privilege : BaseTableModel
    {
        public int PrivilegeID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
