namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [BillingSchedItemValueType] table
    /// </summary>
    public class BillingSchedItemValueType : BaseTableModel
    {
        public int ItemValueTypeID { get; set; }
        public string Description { get; set; }
    }
}
