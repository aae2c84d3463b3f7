/*
 * Maps one fee record for a return. The fee amounts are integers, and there are two sets of fee
 * columns, the second prefixed CRNT. FeeDate and RecordDate are strings, while Timestamp is a
 * DateTime.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ReturnRCBFees] table
    /// </summary>
    public class ReturnRcbFees : BaseTableModel
    {
        public int RCBFeeID { get; set; }
        public int ReturnID { get; set; }
        /// <summary>
        /// SSN is a string here, unlike the int SSN on Return.
        /// </summary>
        public string SSN { get; set; }
        public string ProductType { get; set; }
        public int PrepFee { get; set; }
        public int EFileFee { get; set; }
        public int FilingFee1 { get; set; }
        /// <summary>
        /// FilingFee1 and the FillingFee2, 3, 5 and 6 properties each follow their column's
        /// spelling exactly, and there is no FillingFee4 property.
        /// </summary>
        public int FillingFee2 { get; set; }
        public string FeeDate { get; set; }
        public int FillingFee3 { get; set; }
        public int PrepDeposit { get; set; }
        [Column("RecDate")]
        public string RecordDate { get; set; }
        public int Direct2CashFee { get; set; }
        public int FillingFee5 { get; set; }
        public int FillingFee6 { get; set; }
        public int CRNTPrepFee { get; set; }
        public int CRNTEFileFee { get; set; }
        public int CRNTSrvcBurFee { get; set; }
        public int CRNTSwCoFee { get; set; }
        public int CRNTAdtShldFee { get; set; }
        public int CRNTDirect2CashFee { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
