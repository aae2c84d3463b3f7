namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [CHASEConfig] table
    /// </summary>
    public class ChaseConfig : BaseTableModel
    {
        public int OfficeID { get; set; }
        public int UpdatedSessionID { get; set; }
    }
}
