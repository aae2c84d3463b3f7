/*
 * Maps one row of the temporary current-rejects table for bank applications. It holds the primary
 * SSN and taxpayer name, bank, office and ERO contact details, up to ten reject codes in fixed
 * columns, the latest reject add date and a PROCSTAT value.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TEMP_BANK_APP_CURRENT_REJECTS_CP] table
    /// </summary>
    public class TempBankAppCurrentRejectsCp : BaseTableModel
    {
        [Column("TEMP_BANK_APP_CURRENT_REJECTS_CPID")]
        public int TempBankAppCurrentRejectsCPID { get; set; }
        [Column("PRIMARY_SSN")]
        public string PrimarySSN { get; set; }
        [Column("TAXPAYER_NAME")]
        public string TaxpayerName { get; set; }
        public string Bank { get; set; }
        public int OfficeID { get; set; }
        [Column("ERO_PHONE_NUMBER")]
        public string EroPhoneNumber { get; set; }
        [Column("ERO_CITY")]
        public string EroCity { get; set; }
        [Column("ERO_STATE")]
        public string EroState { get; set; }
        /// <summary>
        /// Reject codes sit in ten numbered columns, so a row can carry at most ten, and code
        /// reading them must check each of RejectCode1 to RejectCode10.
        /// </summary>
        [Column("REJECT_CODE_1")]
        public string RejectCode1 { get; set; }
        [Column("REJECT_CODE_2")]
        public string RejectCode2 { get; set; }
        [Column("REJECT_CODE_3")]
        public string RejectCode3 { get; set; }
        [Column("REJECT_CODE_4")]
        public string RejectCode4 { get; set; }
        [Column("REJECT_CODE_5")]
        public string RejectCode5 { get; set; }
        [Column("REJECT_CODE_6")]
        public string RejectCode6 { get; set; }
        [Column("REJECT_CODE_7")]
        public string RejectCode7 { get; set; }
        [Column("REJECT_CODE_8")]
        public string RejectCode8 { get; set; }
        [Column("REJECT_CODE_9")]
        public string RejectCode9 { get; set; }
        [Column("REJECT_CODE_10")]
        public string RejectCode10 { get; set; }
        /// <summary>
        /// LatestRejectAdddte keeps the column's abbreviation in its name, whereas PROCSTAT binds
        /// to the longer ProcessStatus.
        /// </summary>
        [Column("LATEST_REJECT_ADDDTE")]
        public DateTime LatestRejectAdddte { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
    }
}
