namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [OfficeDefaultReturn] table
    /// </summary>
    public class Officedefaultreturn : BaseTableModel
    {
        public int OfficeID { get; set; }
        public string Name { get; set; }
        public string Data { get; set; }
    }
}
