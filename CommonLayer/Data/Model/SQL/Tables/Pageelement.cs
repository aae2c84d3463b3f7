namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [PageElement] table
    /// </summary>
    public class Pageelement : BaseTableModel
    {
        public int PageID { get; set; }
        public int ElementID { get; set; }
    }
}
