/*
 * Holds one row of the User table: login and profile fields, office and service bureau links,
 * security and lockout state, two-factor settings and audit columns. Most properties bind to
 * columns by their own names, with Column attributes only where the names differ.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [User] table
    /// </summary>
    public class User : BaseTableModel
    {
        public int UserID { get; set; }
        public string LoginId { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// SSN is an int here, unlike the string SSN fields of the temp tables. An int keeps no
        /// leading zeros, so any fixed-width formatting is up to the caller.
        /// </summary>
        public int SSN { get; set; }
        [Column("Email")]
        public string EmailAddress { get; set; }
        [Column("Phone")]
        public string PhoneNumber { get; set; }
        public string PTIN { get; set; }
        public string EROPIN { get; set; }
        public bool SelfEmployed { get; set; }
        public int DefaultOfficeId { get; set; }
        /// <summary>
        /// The column is IsSvbUser, and the attribute keeps that binding if the property is
        /// renamed.
        /// </summary>
        [Column("IsSvbUser")]
        public bool IsServiceBureauUser { get; set; }
        public bool IsActive { get; set; }
        public bool IsPredefined { get; set; }
        public int UpdatedSessionID { get; set; }
        public string PreferedLanguage { get; set; }
        public string SecurityQuestion { get; set; }
        public string SecurityAnswer { get; set; }
        public int ServiceBureauID { get; set; }
        public DateTime TimeStamp { get; set; }
        public string EULA { get; set; }
        public int InvalidLogins { get; set; }
        public bool InterviewStartupMode { get; set; }
        public string NavID { get; set; }
        [Column("SECURITY_LEVEL")]
        public int SecurityLevel { get; set; }
        [Column("SECURITY_GROUP")]
        public string SecurityGroup { get; set; }
        public DateTime LastLogin { get; set; }
        [Column("BROWSER_INFO")]
        public string BrowserInfo { get; set; }
        [Column("IP_ADDRESS")]
        public string IPAddress { get; set; }
        [Column("PRIMARY_OFFICE_LOGIN")]
        public int PrimaryOfficeLogin { get; set; }
        [Column("CLIENT_PORTAL_LOGIN_ALLOWED")]
        public int ClientPortalLoginAllowed { get; set; }
        /// <summary>
        /// ClientPortalLastLogin, LockoutEndDate and LastSuccessfulTwoFactorLogin are non-nullable
        /// DateTime values, so a user never given them holds DateTime.MinValue.
        /// </summary>
        [Column("CLIENT_PORTAL_LAST_LOGIN")]
        public DateTime ClientPortalLastLogin { get; set; }
        [Column("PASSWORD_RESET_COUNT")]
        public int PasswordResetCount { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
        public string Comments { get; set; }
        public string AllowedIP { get; set; }
        [Column("PERM_IGNORE_BUTTON")]
        public int PermIgnoreButton { get; set; }
        [Column("PREPARER_TYPE")]
        public string PreparerType { get; set; }
        /// <summary>
        /// TwoFactorEnabled and LockoutEnabled are strings, not bools like IsActive, so the values
        /// that switch them on come from the code that writes them.
        /// </summary>
        [Column("TWO_FACTOR_ENABLED")]
        public string TwoFactorEnabled { get; set; }
        [Column("TWO_FACTOR_COMMUNICATION_METHOD")]
        public string TwoFactorCommunicationMethod { get; set; }
        [Column("LOCKOUT_ENABLED")]
        public string LockoutEnabled { get; set; }
        /// <summary>
        /// AccessFailedCount, InvalidLogins and PasswordResetCount are separate counters, and
        /// nothing in this class links them.
        /// </summary>
        [Column("ACCESS_FAILED_COUNT")]
        public int AccessFailedCount { get; set; }
        [Column("LOCKOUT_END_DATE")]
        public DateTime LockoutEndDate { get; set; }
        [Column("LAST_SUCCESSFUL_TWO_FACTOR_LOGIN")]
        public DateTime LastSuccessfulTwoFactorLogin { get; set; }
    }
}
