namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Page] table
    /// </summary>
    public class Page : BaseTableModel
    {
        public int PageID { get; set; }
        public string PageName { get; set; }
        public string Source { get; set; }
        public int ParentPageID { get; set; }
        public string SingleInstanceOnly { get; set; }
    }
}
