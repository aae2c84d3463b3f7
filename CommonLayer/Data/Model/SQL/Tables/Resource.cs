/*
 * Maps one row of the Resource table. Image is declared as object, so callers must cast it to
 * whatever type the data layer delivers, and Color is held as a plain int.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Resource] table
    /// </summary>
    public class Resource : BaseTableModel
    {
        public long UniqueID { get; set; }
        public int ResourceID { get; set; }
        public string ResourceName { get; set; }
        public int Color { get; set; }
        public object Image { get; set; }
        public string CustomField1 { get; set; }
    }
}
