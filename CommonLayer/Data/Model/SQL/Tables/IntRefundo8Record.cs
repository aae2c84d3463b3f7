/*
 * Maps one row of INT_REFUNDO_8_RECORD: a deposit's date and amount, year-to-date federal and
 * state funding, a state abbreviation and a payment type for an SSN pair under the master and tax
 * office EFINs. Values other than the key, OfficeID and timestamps are strings.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_REFUNDO_8_RECORD] table
    /// </summary>
    public class IntRefundo8Record : BaseTableModel
    {
        [Column("INT_REFUNDO_8_RECORDID")]
        public int IntRefundo8RecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        [Column("PRIMARY_SSN")]
        public string PrimarySSN { get; set; }
        [Column("SECONDARY_SSN")]
        public string SecondarySSN { get; set; }
        [Column("MASTER_EFIN")]
        public string MasterEfin { get; set; }
        [Column("TAX_OFFICE_EFIN")]
        public string TaxOfficeEfin { get; set; }
        public string Filler0 { get; set; }
        /// <summary>
        /// DepositDate is text, unlike the DateTime ProcessDate, so a filter on it compares
        /// characters rather than dates unless the value is parsed.
        /// </summary>
        [Column("DEPOSIT_DATE")]
        public string DepositDate { get; set; }
        [Column("DEPOSIT_AMOUNT")]
        public string DepositAmount { get; set; }
        /// <summary>
        /// YTD funding totals are text; adding federal and state requires parsing, since "+" on two
        /// strings concatenates them.
        /// </summary>
        [Column("YTD_FEDERAL_FUNDING")]
        public string YtdFederalFunding { get; set; }
        [Column("YTD_STATE_FUNDING")]
        public string YtdStateFunding { get; set; }
        [Column("STATE_ABBREVIATION")]
        public string StateAbbreviation { get; set; }
        [Column("TAXPAYER_ID")]
        public string TaxpayerID { get; set; }
        [Column("PAYMENT_TYPE")]
        public string PaymentType { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        /// <summary>
        /// Notes binds by name, and AddDate and UpdateDate above read DateTime.MinValue when never
        /// set.
        /// </summary>
        public string Notes { get; set; }
    }
}
