namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [OrgGroup] table
    /// </summary>
    public class Orggroup : BaseTableModel
    {
        public int OrgGroupID { get; set; }
        public int CreatedUserID { get; set; }
        public string Description { get; set; }
        public bool SharedByOffice { get; set; }
        public int UpdatedSessionID { get; set; }
    }
}
