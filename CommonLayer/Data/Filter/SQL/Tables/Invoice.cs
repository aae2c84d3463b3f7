namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter InvoiceDB.Search takes; Search applies none
    /// </summary>
    public class Invoice
    {
    }
}
