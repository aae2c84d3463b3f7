namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [BillingSchedOffice] table
    /// </summary>
    public class BillingSchedOffice : BaseTableModel
    {
        public int OfficeID { get; set; }
        public int BillingSchedID { get; set; }
        public bool IsDefault { get; set; }
        public bool IsActive { get; set; }
        public int UpdatedSessionID { get; set; }
    }
}
