/*
 * Holds one web-service account: user name and password, active flag, company, last login date,
 * e-mail and service type. It also has one text column for each service operation, from TicketSend
 * to TaxpayerNotificationSend, and records who added or updated the row and when.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [WEB_SERVICE_SECURITY] table
    /// </summary>
    public class WebServiceSecurity : BaseTableModel
    {
        [Column("WEB_SERVICE_SECURITYID")]
        public int WebServiceSecurityID { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Active { get; set; }
        [Column("COMPANY_NAME")]
        public string CompanyName { get; set; }
        /// <summary>
        /// LastLoginDate is a non-nullable DateTime, so it cannot be null even when there has been
        /// no login; left unset, it is DateTime.MinValue.
        /// </summary>
        public DateTime LastLoginDate { get; set; }
        [Column("EMAIL_ADDRESS")]
        public string EmailAddress { get; set; }
        [Column("SERVICE_TYPE")]
        public string ServiceType { get; set; }
        /// <summary>
        /// These per-operation columns are strings rather than bool, like Active, so their values
        /// pass through as stored.
        /// </summary>
        public string TicketSend { get; set; }
        public string EnrollmentSend { get; set; }
        public string ServiceBureauReceive { get; set; }
        public string ClientIntakeFormsEnd { get; set; }
        public string PRClientIntakeFormSend { get; set; }
        public string ClientConversionBackup { get; set; }
        public string RefundoAck { get; set; }
        public string RefundoEnrollmentResponseReceive { get; set; }
        public string GetFederalReturnSend { get; set; }
        /// <summary>
        /// The three upper-case columns here map onto JsonGetauthtoken and the two properties with
        /// TwoFactor spelled out.
        /// </summary>
        [Column("JSON_GETAUTHTOKEN")]
        public string JsonGetauthtoken { get; set; }
        [Column("CREATETWOFACAUTHSEND")]
        public string CreateTwoFactorAuthSend { get; set; }
        [Column("VALIDATETWOFACAUTHSEND")]
        public string ValidateTwoFactorAuthSend { get; set; }
        public string TaxReturnReceive { get; set; }
        public string TaxpayerNotificationSend { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
    }
}
