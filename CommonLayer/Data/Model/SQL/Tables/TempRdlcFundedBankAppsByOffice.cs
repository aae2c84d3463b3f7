/*
 * Holds one row of a temporary funded bank apps by office table, keyed by office, return and
 * trading partner, with the funding status and funding date.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TEMP_RDLC_FUNDED_BANK_APPS_BY_OFFICE] table
    /// </summary>
    public class TempRdlcFundedBankAppsByOffice : BaseTableModel
    {
        [Column("TEMP_RDLC_FUNDED_BANK_APPS_BY_OFFICEID")]
        public int TempRdlcFundedBankAppsByOfficeID { get; set; }
        public int OfficeID { get; set; }
        [Column("TAXPAYER_SSN")]
        public string TaxpayerSsn { get; set; }
        public int ReturnID { get; set; }
        [Column("TRADING_PARTNER_ID")]
        public int TradingPartnerID { get; set; }
        [Column("FUNDING_STATUS")]
        public string FundingStatus { get; set; }
        /// <summary>
        /// This is a non-nullable DateTime, so an instance not filled from the table holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        [Column("FUNDING_DATE")]
        public DateTime FundingDate { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
    }
}
