/*
 * Holds one row of the two-factor authentication table. It ties a username and application name to
 * a security token, its validity value and its expiry, plus a communication method with email and
 * SMS contact fields.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TWO_FACTOR_AUTHENTICATION] table
    /// </summary>
    public class TwoFactorAuthentication : BaseTableModel
    {
        [Column("TWO_FACTOR_AUTHENTICATIONID")]
        public int TwoFactorAuthenticationID { get; set; }
        public string Username { get; set; }
        [Column("APPLICATION_NAME")]
        public string ApplicationName { get; set; }
        [Column("SECURITY_TOKEN")]
        public string SecurityToken { get; set; }
        /// <summary>
        /// SecurityTokenValid is a string and SecurityTokenExpires is a separate DateTime. The
        /// class enforces neither, so any check against the current time happens in the caller.
        /// </summary>
        [Column("SECURITY_TOKEN_VALID")]
        public string SecurityTokenValid { get; set; }
        [Column("SECURITY_TOKEN_EXPIRES")]
        public DateTime SecurityTokenExpires { get; set; }
        [Column("COMMUNICATION_METHOD")]
        public string CommunicationMethod { get; set; }
        [Column("EMAIL_ADDRESS")]
        public string EmailAddress { get; set; }
        [Column("SMS_NUMBER")]
        public string SmsNumber { get; set; }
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
