namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [RBTConfig] table
    /// </summary>
    public class RbtConfig : BaseTableModel
    {
        public int OfficeID { get; set; }
        public int UpdatedSessionID { get; set; }
    }
}
