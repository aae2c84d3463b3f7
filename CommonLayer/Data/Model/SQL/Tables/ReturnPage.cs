namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ReturnPage] table
    /// </summary>
    public class ReturnPage : BaseTableModel
    {
        public int ReturnID { get; set; }
        public int PageID { get; set; }
        public int Instance { get; set; }
        public int ParentInstance { get; set; }
    }
}
