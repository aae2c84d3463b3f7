namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter BillingSchedItemValueTypeDB.Search takes; Search applies none
    /// </summary>
    public class BillingSchedItemValueType
    {
    }
}
