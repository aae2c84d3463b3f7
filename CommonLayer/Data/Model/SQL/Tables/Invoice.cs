/*
 * Holds one row of the [Invoice] table as plain settable properties; none carries a Column
 * attribute, so each maps to the column of its own name.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Invoice] table
    /// </summary>
    public class Invoice : BaseTableModel
    {
        public int InvoiceID { get; set; }
        public int ClientID { get; set; }
        public int ReturnID { get; set; }
        public int BillingSchedID { get; set; }
        public int InvoiceStatus { get; set; }
        public string Notes { get; set; }
        public float TotalAmount { get; set; }
        public int UpdatedSessionID { get; set; }
        public int GeneratedSessionID { get; set; }
    }
}
