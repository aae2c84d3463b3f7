namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter BillingSchedItemDB.Search takes; Search applies none
    /// </summary>
    public class BillingSchedItem
    {
    }
}
