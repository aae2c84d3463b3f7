/*
 * Maps one row of the PORTAL_SECURITY table, holding login, contact, two-factor and lockout
 * fields. Three of the enabled indicators are strings rather than bools, so their meaning depends
 * on the stored text. All date fields are non-nullable DateTimes, so an unset value reads
 * DateTime.MinValue rather than NULL.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [PORTAL_SECURITY] table
    /// </summary>
    public class PortalSecurity : BaseTableModel
    {
        [Column("PORTAL_SECURITYID")]
        public int PortalSecurityID { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// A password expiry that was never set reads DateTime.MinValue, which lies before any real
        /// date.
        /// </summary>
        [Column("PASSWORD_EXP_DATE")]
        public DateTime PasswordExpDate { get; set; }
        [Column("SECURITY_LEVEL")]
        public int SecurityLevel { get; set; }
        /// <summary>
        /// The SECURITY_GROUP column has the same name as the one mapped in PortalSecurityGroup.
        /// </summary>
        [Column("SECURITY_GROUP")]
        public string SecurityGroup { get; set; }
        [Column("SERVICE_BUREAU_ID")]
        public int ServiceBureauID { get; set; }
        [Column("BANK_TRADING_PARTNER_ID")]
        public int BankTradingPartnerID { get; set; }
        /// <summary>
        /// Enabled has no attribute and is a string, so its allowed values are not fixed by the
        /// type.
        /// </summary>
        public string Enabled { get; set; }
        [Column("FIRST_NAME")]
        public string FirstName { get; set; }
        [Column("LAST_NAME")]
        public string LastName { get; set; }
        [Column("EMAIL_ADDRESS")]
        public string EmailAddress { get; set; }
        public string Initials { get; set; }
        /// <summary>
        /// LastLogin binds by its own name and cannot be null.
        /// </summary>
        public DateTime LastLogin { get; set; }
        [Column("BROWSER_INFO")]
        public string BrowserInfo { get; set; }
        [Column("IP_ADDRESS")]
        public string IPAddress { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
        public string Comments { get; set; }
        [Column("TWO_FACTOR_ENABLED")]
        public string TwoFactorEnabled { get; set; }
        [Column("TWO_FACTOR_COMMUNICATION_METHOD")]
        public string TwoFactorCommunicationMethod { get; set; }
        [Column("LOCKOUT_ENABLED")]
        public string LockoutEnabled { get; set; }
        /// <summary>
        /// The failed-access count is an int that reads 0 on a new instance.
        /// </summary>
        [Column("ACCESS_FAILED_COUNT")]
        public int AccessFailedCount { get; set; }
        /// <summary>
        /// LockoutEndDate and LastSuccessfulTwoFactorLogin cannot be null, so "never" shows up as
        /// DateTime.MinValue.
        /// </summary>
        [Column("LOCKOUT_END_DATE")]
        public DateTime LockoutEndDate { get; set; }
        [Column("LAST_SUCCESSFUL_TWO_FACTOR_LOGIN")]
        public DateTime LastSuccessfulTwoFactorLogin { get; set; }
        /// <summary>
        /// The PHONE column is bound to the longer name PhoneNumber.
        /// </summary>
        [Column("PHONE")]
        public string PhoneNumber { get; set; }
    }
}
