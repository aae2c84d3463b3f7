/*
 * Maps the system settings row for a tax year. It holds address, password, port and SMTP server
 * for a support mailbox and a separate onboarding mailbox, Twilio account settings, a password
 * reset limit, and Authorize.Net API login, key and environment.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [SYSSET] table
    /// </summary>
    public class SysSet : BaseTableModel
    {
        /// <summary>
        /// SYSSetID and TaxYear bind by name; every other property is renamed from an upper-case
        /// column through [Column].
        /// </summary>
        public int SYSSetID { get; set; }
        public int TaxYear { get; set; }
        [Column("PORTAL_SUPPORT_EMAIL_ADDRESS")]
        public string PortalSupportEmailAddress { get; set; }
        [Column("PORTAL_SUPPORT_EMAIL_PASSWORD")]
        public string PortalSupportEmailPassword { get; set; }
        [Column("PORTAL_SUPPORT_EMAIL_PORT")]
        public int PortalSupportEmailPort { get; set; }
        [Column("PORTAL_SUPPORT_EMAIL_SMTP")]
        public string PortalSupportEmailSmtp { get; set; }
        /// <summary>
        /// The onboarding settings mirror the support settings field for field, so each mailbox
        /// keeps its own address, password, port and server.
        /// </summary>
        [Column("PORTAL_SUPPORT_ONBOARDING_EMAIL_ADDRESS")]
        public string PortalSupportOnboardingEmailAddress { get; set; }
        [Column("PORTAL_SUPPORT_ONBOARDING_EMAIL_PASSWORD")]
        public string PortalSupportOnboardingEmailPassword { get; set; }
        [Column("PORTAL_SUPPORT_ONBOARDING_EMAIL_PORT")]
        public int PortalSupportOnboardingEmailPort { get; set; }
        [Column("PORTAL_SUPPORT_ONBOARDING_EMAIL_SMTP")]
        public string PortalSupportOnboardingEmailSmtp { get; set; }
        [Column("TWILIO_ACCOUNT_SID")]
        public string TwilioAccountSid { get; set; }
        [Column("TWILIO_ACCOUNT_TOKEN")]
        public string TwilioAccountToken { get; set; }
        [Column("TWILIO_ACCOUNT_PHONE_NUMBER")]
        public string TwilioAccountPhoneNumber { get; set; }
        /// <summary>
        /// MaximumPasswordResetCount is an int, so zero and negative values can be stored; the
        /// class sets no range.
        /// </summary>
        [Column("MAXIMUM_PASSWORD_RESET_COUNT")]
        public int MaximumPasswordResetCount { get; set; }
        [Column("AUTHORIZE_NET_API_LOGIN_ID")]
        public string AuthorizeNetApiLoginId { get; set; }
        [Column("AUTHORIZE_NET_API_TRANSACTION_KEY")]
        public string AuthorizeNetApiTransactionKey { get; set; }
        [Column("AUTHORIZE_NET_API_ENVIRONMENT")]
        public string AuthorizeNetApiEnvironment { get; set; }
    }
}
