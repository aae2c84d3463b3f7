namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [AtlasGuid] table
    /// </summary>
    public class AtlasGuid : BaseTableModel
    {
        public int ReturnID { get; set; }
        public string GuidString { get; set; }
    }
}
