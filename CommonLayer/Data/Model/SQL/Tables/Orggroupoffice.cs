namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [OrgGroupOffice] table
    /// </summary>
    public class Orggroupoffice : BaseTableModel
    {
        public int OrgGroupID { get; set; }
        public int OfficeID { get; set; }
        public int UpdatedSessionID { get; set; }
    }
}
