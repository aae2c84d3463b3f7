/*
 * Holds one stored answer for a return: the page and element, each by ID and name, the instance
 * number, and the response as text.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [VW_Response] table
    /// </summary>
    public class VwResponse : BaseTableModel
    {
        public int ReturnID { get; set; }
        public int PageID { get; set; }
        public string PageName { get; set; }
        public int Instance { get; set; }
        public int ElementID { get; set; }
        public string ElementName { get; set; }
        public string Response { get; set; }
    }
}
