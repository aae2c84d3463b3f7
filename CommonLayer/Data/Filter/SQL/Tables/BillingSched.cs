namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter BillingSchedDB.Search takes; Search applies none
    /// </summary>
    public class BillingSched
    {
    }
}
