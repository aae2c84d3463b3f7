namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Application] table
    /// </summary>
    public class Application : BaseTableModel
    {
        public int ApplicationID { get; set; }
        public string ApplicationName { get; set; }
        public bool ProcessMef { get; set; }
        public bool ProcessImage { get; set; }
    }
}
