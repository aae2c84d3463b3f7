namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter FeePaymentsDB.Search takes; Search applies none
    /// </summary>
    public class FeePayments
    {
    }
}
