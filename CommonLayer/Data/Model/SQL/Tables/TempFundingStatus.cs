/*
 * Holds one row of the temporary funding status table. Each Column attribute ties a property to
 * its database column name, so a property can be renamed freely but the attribute string must
 * still match the table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TEMP_FUNDING_STATUS] table
    /// </summary>
    public class TempFundingStatus : BaseTableModel
    {
        [Column("TEMP_FUNDING_STATUSID")]
        public int TempFundingStatusID { get; set; }
        /// <summary>
        /// This property has no Column attribute, so the mapper must find a column named exactly
        /// OfficeID. Renaming the property therefore moves the mapping.
        /// </summary>
        public int OfficeID { get; set; }
        [Column("RETURN_ID")]
        public int ReturnID { get; set; }
        [Column("BANK_INDICATOR")]
        public int BankIndicator { get; set; }
        [Column("TAXPAYER_NAME")]
        public string TaxpayerName { get; set; }
        [Column("TAXPAYER_PRIMARY_SSN")]
        public string TaxpayerPrimarySsn { get; set; }
        [Column("FUNDING_STATUS")]
        public string FundingStatus { get; set; }
        [Column("FUNDING_AMOUNT_STATUS")]
        public string FundingAmountStatus { get; set; }
        [Column("SB_FEE")]
        public float SBFee { get; set; }
        [Column("REQUESTED_REFUND")]
        public float RequestedRefund { get; set; }
        [Column("FUNDING_RECORD_REFUND_AMOUNT")]
        public float FundingRecordRefundAmount { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
    }
}
