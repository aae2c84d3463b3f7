namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter BillingSchedItemTypeDB.Search takes; Search applies none
    /// </summary>
    public class BillingSchedItemType
    {
    }
}
