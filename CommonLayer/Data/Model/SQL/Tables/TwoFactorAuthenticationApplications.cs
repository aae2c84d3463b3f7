/*
 * Holds one row of the two-factor authentication applications table: an application name with its
 * TwoFactorInterval, lockout attempt count, active value and audit columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TWO_FACTOR_AUTHENTICATION_APPLICATIONS] table
    /// </summary>
    public class TwoFactorAuthenticationApplications : BaseTableModel
    {
        [Column("TWO_FACTOR_AUTHENTICATION_APPLICATIONSID")]
        public int TwoFactorAuthenticationApplicationsID { get; set; }
        [Column("APPLICATION_NAME")]
        public string ApplicationName { get; set; }
        /// <summary>
        /// The class gives no unit for TwoFactorInterval and no limit for AccountLockoutAttempts.
        /// Both are plain ints that default to 0 in a new instance.
        /// </summary>
        [Column("TWO_FACTOR_INTERVAL")]
        public int TwoFactorInterval { get; set; }
        [Column("ACCOUNT_LOCKOUT_ATTEMPTS")]
        public int AccountLockoutAttempts { get; set; }
        public string Active { get; set; }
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
