namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter BillingSchedItemLookupDB.Search takes; Search applies none
    /// </summary>
    public class BillingSchedItemLookup
    {
    }
}
