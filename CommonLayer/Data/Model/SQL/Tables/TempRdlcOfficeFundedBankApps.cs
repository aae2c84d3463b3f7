/*
 * Holds one row of a temporary office funded bank apps table: office identity and contact fields,
 * plus per-bank funded app counts and their total.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TEMP_RDLC_OFFICE_FUNDED_BANK_APPS] table
    /// </summary>
    public class TempRdlcOfficeFundedBankApps : BaseTableModel
    {
        [Column("TEMP_RDLC_OFFICE_FUNDED_BANK_APPSID")]
        public int TempRdlcOfficeFundedBankAppsID { get; set; }
        /// <summary>
        /// OfficeID binds by its property name, while every other property here goes through a
        /// Column attribute.
        /// </summary>
        public int OfficeID { get; set; }
        [Column("OFFICE_NAME")]
        public string OfficeName { get; set; }
        [Column("OFFICE_EFIN")]
        public string OfficeEfin { get; set; }
        [Column("OFFICE_MANAGER_FIRST_NAME")]
        public string OfficeManagerFirstName { get; set; }
        [Column("OFFICE_MANAGER_LAST_NAME")]
        public string OfficeManagerLastName { get; set; }
        [Column("OFFICE_PHONE")]
        public string OfficePhone { get; set; }
        [Column("OFFICE_STATE")]
        public string OfficeState { get; set; }
        /// <summary>
        /// TotalFundedBankAppCount is stored as its own column rather than computed from
        /// TpgBankAppCount and RefundoBankAppCount, so nothing in this class keeps the three counts
        /// consistent.
        /// </summary>
        [Column("TPG_BANK_APP_COUNT")]
        public int TpgBankAppCount { get; set; }
        [Column("REFUNDO_BANK_APP_COUNT")]
        public int RefundoBankAppCount { get; set; }
        [Column("TOTAL_FUNDED_BANK_APP_COUNT")]
        public int TotalFundedBankAppCount { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
    }
}
