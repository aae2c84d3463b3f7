namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter VendorPaymentsDB.Search takes; Search applies none
    /// </summary>
    public class VendorPayments
    {
    }
}
