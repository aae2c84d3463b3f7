/*
 * Has the same six properties as Resource but maps the separate Resources table. The two classes
 * share no base beyond BaseTableModel, so one cannot stand in for the other.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Resources] table
    /// </summary>
    public class Resources : BaseTableModel
    {
        public long UniqueID { get; set; }
        public int ResourceID { get; set; }
        public string ResourceName { get; set; }
        public int Color { get; set; }
        public object Image { get; set; }
        public string CustomField1 { get; set; }
    }
}
