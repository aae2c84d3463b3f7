/*
 * Holds one row of the [InvoiceDetail] table; only a matching InvoiceID value ties it to an
 * Invoice row, and each property maps by its own name.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [InvoiceDetail] table
    /// </summary>
    public class Invoicedetail : BaseTableModel
    {
        public int InvoiceID { get; set; }
        public string ItemCode { get; set; }
        public int RowID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public float Amount { get; set; }
        public int UpdatedSessionID { get; set; }
    }
}
