namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter BillingSchedOfficeDB.Search takes; Search applies none
    /// </summary>
    public class BillingSchedOffice
    {
    }
}
