namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [VW_TaxPrepNotes] table
    /// </summary>
    public class VwTaxprepNotes : BaseTableModel
    {
        public int Instance { get; set; }
        /// <summary>
        /// ReturnID is the same integer key used by VwClientfs and VwFC.
        /// </summary>
        public int ReturnID { get; set; }
        public string Response { get; set; }
    }
}
