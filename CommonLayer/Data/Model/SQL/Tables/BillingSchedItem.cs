/*
 * Holds one line of a billing schedule, linked to its header by the same
 * BillingScheduleID-to-BillingSchedId mapping that BillingSched uses. Rate is a float, and RowID
 * and ItemCode are stored separately, with no rule here on which one identifies the line.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [BillingSchedItem] table
    /// </summary>
    public class BillingSchedItem : BaseTableModel
    {
        [Column("BillingSchedId")]
        public int BillingScheduleID { get; set; }
        public string ItemCode { get; set; }
        public int RowID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public float Rate { get; set; }
        public int ReturnTypeID { get; set; }
        public int UpdatedSessionID { get; set; }
    }
}
