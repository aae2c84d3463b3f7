/*
 * Holds one row of a temporary prior year funding table. It carries a funding record key, the ERO
 * EFIN, taxpayer name and SSN, and IRS acknowledgement and refund details.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TEMP_REFUNDO_PRIOR_YEAR_FUNDING] table
    /// </summary>
    public class TempRefundoPriorYearFunding : BaseTableModel
    {
        [Column("TEMP_REFUNDO_PRIOR_YEAR_FUNDINGID")]
        public int TempRefundoPriorYearFundingID { get; set; }
        [Column("PR_PRIOR_YEAR_FUNDINGID")]
        public int PRPriorYearFundingID { get; set; }
        /// <summary>
        /// The property name adds Funding, but the column is PRIOR_YEAR_ERO_EFIN. The attribute
        /// string, not the property name, decides the match.
        /// </summary>
        [Column("PRIOR_YEAR_ERO_EFIN")]
        public string PriorYearFundingEROEFIN { get; set; }
        [Column("PRIOR_YEAR_FUNDING_TAXPAYER_NAME")]
        public string PriorYearFundingTaxpayerName { get; set; }
        [Column("PRIOR_YEAR_FUNDING_TAXPAYER_SSN")]
        public string PriorYearFundingTaxpayerSsn { get; set; }
        /// <summary>
        /// The dates and refund amounts in this class are all strings, so any parsing or numeric
        /// comparison happens in the code that uses the row.
        /// </summary>
        [Column("PRIOR_YEAR_FUNDING_IRS_ACK_DATE")]
        public string PriorYearFundingIrsAckDate { get; set; }
        [Column("PRIOR_YEAR_FUNDING_EXPECTED_IRS_REFUND_AMOUNT")]
        public string PriorYearFundingExpectedIrsRefundAmount { get; set; }
        [Column("PRIOR_YEAR_FUNDING_ACTUAL_IRS_REFUND_AMOUNT")]
        public string PriorYearFundingActualIrsRefundAmount { get; set; }
        [Column("PRIOR_YEAR_FUNDING_IRS_FUNDING_DATE")]
        public string PriorYearFundingIrsFundingDate { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
    }
}
