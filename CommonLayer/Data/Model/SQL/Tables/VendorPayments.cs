/*
 * Holds one row of the vendor payments table: process status and date, payment type, payee and
 * amount, one reference field for each kind of payment number, and audit columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [VENDOR_PAYMENTS] table
    /// </summary>
    public class VendorPayments : BaseTableModel
    {
        [Column("VENDOR_PAYMENTSID")]
        public int VendorPaymentsID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        /// <summary>
        /// ProcessDate is non-nullable, so a row built in code without it holds DateTime.MinValue.
        /// </summary>
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        [Column("PAYMENT_TYPE")]
        public string PaymentType { get; set; }
        [Column("PAY_TO")]
        public string PayTo { get; set; }
        [Column("PAYMENT_AMOUNT")]
        public float PaymentAmount { get; set; }
        /// <summary>
        /// CheckNumber, AchNumber, ConfirmationNumber and WireTransferNumber are separate strings.
        /// Nothing here requires exactly one of them to be set or ties the choice to PaymentType.
        /// </summary>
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
