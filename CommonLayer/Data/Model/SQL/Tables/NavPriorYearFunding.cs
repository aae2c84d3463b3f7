/*
 * Holds an EFIN, an office name and two application counts for one row of the
 * [NAV_PRIOR_YEAR_FUNDING] table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [NAV_PRIOR_YEAR_FUNDING] table
    /// </summary>
    public class NavPriorYearFunding : BaseTableModel
    {
        [Column("NAV_PRIOR_YEAR_FUNDINGID")]
        public int NavPriorYearFundingID { get; set; }
        /// <summary>
        /// An int here, while Office.EFIN is a string, so comparing the two needs a conversion, and
        /// the int form keeps no leading zero.
        /// </summary>
        public int EFIN { get; set; }
        [Column("OFFICE_NAME")]
        public string OfficeName { get; set; }
        [Column("BANK_APPLICATION_COUNT")]
        public int BankApplicationCount { get; set; }
        [Column("FUNDED_BANK_APPLICATION_COUNT")]
        public int FundedBankApplicationCount { get; set; }
    }
}
