namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Version] table
    /// </summary>
    public class Version : BaseTableModel
    {
        public int VersionID { get; set; }
        public DateTime VersionTimeStamp { get; set; }
        public string DBVersion { get; set; }
    }
}
