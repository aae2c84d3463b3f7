namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [BillingSchedItemType] table
    /// </summary>
    public class BillingSchedItemType : BaseTableModel
    {
        public int ItemTypeID { get; set; }
        public string Description { get; set; }
    }
}
