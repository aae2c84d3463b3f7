/*
 * Maps one stored response. ReturnID, PageID, Instance and ElementID place it within a return's
 * page, Response holds its value as text, and IsOverride flags it.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ReturnPageResponse] table
    /// </summary>
    public class ReturnPageResponse : BaseTableModel
    {
        public int ReturnID { get; set; }
        public int PageID { get; set; }
        public int Instance { get; set; }
        public int ElementID { get; set; }
        public string Response { get; set; }
        public bool IsOverride { get; set; }
    }
}
