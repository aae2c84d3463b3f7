/*
 * Describes one item code with its name, its description, and int IDs for type, value type and
 * return type. IsReadOnly is a plain bool, and nothing here checks the IDs against other records.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [BillingSchedItemLookup] table
    /// </summary>
    public class BillingSchedItemLookup : BaseTableModel
    {
        public string ItemCode { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int TypeID { get; set; }
        public int ValueTypeID { get; set; }
        public int ReturnTypeID { get; set; }
        public bool IsReadOnly { get; set; }
    }
}
