/*
 * Holds one billing schedule header. [Column] keeps the property named BillingScheduleID while the
 * column stays BillingSchedId, and BillingSchedItem uses the same mapping for its link to this
 * header.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [BillingSched] table
    /// </summary>
    public class BillingSched : BaseTableModel
    {
        [Column("BillingSchedId")]
        public int BillingScheduleID { get; set; }
        public string ScheduleName { get; set; }
        public bool IsActive { get; set; }
        public int UpdatedSessionID { get; set; }
    }
}
