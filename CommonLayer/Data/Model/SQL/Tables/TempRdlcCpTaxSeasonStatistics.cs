/*
 * Holds one row of a temporary tax season statistics table. It links an office and a return to a
 * trading partner, its status and its acknowledgement data.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TEMP_RDLC_CP_TAX_SEASON_STATISTICS] table
    /// </summary>
    public class TempRdlcCpTaxSeasonStatistics : BaseTableModel
    {
        [Column("TEMP_RDLC_CP_TAX_SEASON_STATISTICSID")]
        public int TempRdlcCpTaxSeasonStatisticsID { get; set; }
        public int OfficeID { get; set; }
        [Column("OFFICE_NAME")]
        public string OfficeName { get; set; }
        [Column("TRADING_PARTNER_ID")]
        public int TradingPartnerID { get; set; }
        /// <summary>
        /// Unlike the RETURN_ID columns of other temp tables, this property maps by its name alone,
        /// so the column must be named ReturnID.
        /// </summary>
        public int ReturnID { get; set; }
        [Column("TRADING_PARTNER_STATUS")]
        public int TradingPartnerStatus { get; set; }
        [Column("ACK_DATA")]
        public string AckData { get; set; }
        [Column("PRIMARY_SSN")]
        public string PrimarySSN { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
    }
}
