/*
 * Maps one payment row for BaseTableModel.GetValue; columns such as PROCSTAT and PROCDTE reach
 * ProcessStatus and ProcessDate only through their Column attributes.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [FEE_PAYMENTS] table
    /// </summary>
    public class FeePayments : BaseTableModel
    {
        [Column("FEE_PAYMENTSID")]
        public int FeePaymentsID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// OfficeID and ReturnID are unattributed ints, so GetValue returns "0" rather than null
        /// for a row that never set them.
        /// </summary>
        public int OfficeID { get; set; }
        public int ReturnID { get; set; }
        [Column("SERVICE_BUREAU_ID")]
        public int ServiceBureauID { get; set; }
        [Column("MASTER_EFIN")]
        public string MasterEfin { get; set; }
        /// <summary>
        /// EFIN matches only the column EFIN in any case, never MASTER_EFIN, since names are
        /// compared whole.
        /// </summary>
        public string EFIN { get; set; }
        [Column("PAYMENT_TYPE")]
        public string PaymentType { get; set; }
        [Column("PAY_TO")]
        public string PayTo { get; set; }
        /// <summary>
        /// GetValue writes this float with the invariant culture, so 12.5 comes back as "12.5"
        /// whatever the machine's locale.
        /// </summary>
        [Column("FEE_AMOUNT")]
        public float FeeAmount { get; set; }
        [Column("CHECK_NUMBER")]
        public string CheckNumber { get; set; }
        [Column("ACH_NUMBER")]
        public string AchNumber { get; set; }
        [Column("CONFIRMATION_NUMBER")]
        public string ConfirmationNumber { get; set; }
        [Column("WIRE_TRANSFER_NUMBER")]
        public string WireTransferNumber { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
        public string Comments { get; set; }
    }
}
