/*
 * Holds one row of the [NOTIFICATION] table giving an email address and SMS value for an office
 * and client, plus the common audit fields.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [NOTIFICATION] table
    /// </summary>
    public class Notification : BaseTableModel
    {
        public int NotificationID { get; set; }
        public int OfficeID { get; set; }
        public int ClientID { get; set; }
        /// <summary>
        /// The column is EMAIL here but EMAIL_ADDRESS in [NOTIFICATION_UNSUBSCRIBE], so the shared
        /// property name EmailAddress hides a column-name difference.
        /// </summary>
        [Column("EMAIL")]
        public string EmailAddress { get; set; }
        public string SMS { get; set; }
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
