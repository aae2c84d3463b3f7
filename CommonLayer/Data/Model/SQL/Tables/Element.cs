namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Element] table
    /// </summary>
    public class Element : BaseTableModel
    {
        public int ElementID { get; set; }
        public string ElementName { get; set; }
        public string ElementType { get; set; }
    }
}
