namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [SBTConfig] table
    /// </summary>
    public class SbtConfig : BaseTableModel
    {
        public int OfficeID { get; set; }
        public int UpdatedSessionID { get; set; }
    }
}
