namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter InvoicedetailDB.Search takes; Search applies none
    /// </summary>
    public class Invoicedetail
    {
    }
}
