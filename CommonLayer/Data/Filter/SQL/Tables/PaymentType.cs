namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter PaymentTypeDB.Search takes; Search applies none
    /// </summary>
    public class PaymentType
    {
    }
}
