/*
 * Maps one SMS log row: the from and to phone numbers, an account SID and token, the message body,
 * the response message SID, and add/update audit columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [SMS_LOG] table
    /// </summary>
    public class SmsLog : BaseTableModel
    {
        [Column("SMS_LOGID")]
        public int SmsLogID { get; set; }
        [Column("FROM_PHONE_NUMBER")]
        public string FromPhoneNumber { get; set; }
        [Column("TO_PHONE_NUMBER")]
        public string ToPhoneNumber { get; set; }
        /// <summary>
        /// ACCOUNT_SID is bound to the property AccountsID and ACCOUNT_TOKEN to AccoutToken. The
        /// attributes, not the property spellings, decide the columns.
        /// </summary>
        [Column("ACCOUNT_SID")]
        public string AccountsID { get; set; }
        [Column("ACCOUNT_TOKEN")]
        public string AccoutToken { get; set; }
        [Column("MESSAGE_BODY")]
        public string MessageBody { get; set; }
        /// <summary>
        /// RESPONSE_MESSAGE_SID is a separate column from ACCOUNT_SID and holds its own string.
        /// </summary>
        [Column("RESPONSE_MESSAGE_SID")]
        public string ResponseMessageSid { get; set; }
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
