/*
 * Holds one row of the [NOTIFICATION_UNSUBSCRIBE] table; it refers to a Notification row only
 * through the NotificationID value and repeats the email and SMS contact under its own column
 * names.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [NOTIFICATION_UNSUBSCRIBE] table
    /// </summary>
    public class NotificationUnsubscribe : BaseTableModel
    {
        [Column("NOTIFICATION_UNSUBSCRIBEID")]
        public int NotificationUnsubscribeID { get; set; }
        public int NotificationID { get; set; }
        public string Application { get; set; }
        [Column("EMAIL_ADDRESS")]
        public string EmailAddress { get; set; }
        /// <summary>
        /// Named SMS_NUMBER here, while Notification keeps the matching value in a column named
        /// SMS.
        /// </summary>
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
    }
}
