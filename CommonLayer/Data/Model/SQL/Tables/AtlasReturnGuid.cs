namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [AtlasReturnGuid] table
    /// </summary>
    public class AtlasReturnGuid : BaseTableModel
    {
        public int ReturnID { get; set; }
        public string GuidString { get; set; }
    }
}
