namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [PrintSet] table
    /// </summary>
    public class Printset : BaseTableModel
    {
        public int PrintSetID { get; set; }
        public string Description { get; set; }
        public bool IsPredefined { get; set; }
        public int CreatedUserID { get; set; }
    }
}
