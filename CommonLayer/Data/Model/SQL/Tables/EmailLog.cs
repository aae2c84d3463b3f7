/*
 * Stores one email's addresses, subject, body and attachment as strings, alongside add and update
 * audit fields; the Column attributes map each property to its snake-case column.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [EMAIL_LOG] table
    /// </summary>
    public class EmailLog : BaseTableModel
    {
        [Column("EMAIL_LOGID")]
        public int EmailLogID { get; set; }
        [Column("FROM_EMAIL_ADDRESS")]
        public string FromEmailAddress { get; set; }
        [Column("TO_EMAIL_ADDRESS")]
        public string ToEmailAddress { get; set; }
        /// <summary>
        /// The recipient fields are single strings, so several addresses share one column in
        /// whatever joined form the caller writes.
        /// </summary>
        [Column("CC_EMAIL_ADDRESS")]
        public string CCEmailAddress { get; set; }
        [Column("BCC_EMAIL_ADDRESS")]
        public string BccEmailAddress { get; set; }
        [Column("EMAIL_SUBJECT")]
        public string EmailSubject { get; set; }
        [Column("EMAIL_BODY")]
        public string EmailBody { get; set; }
        [Column("EMAIL_ATTACHMENT")]
        public string EmailAttachment { get; set; }
        /// <summary>
        /// AddInt carries no attribute and maps by its own name, unlike the ADDDTE, UPDINT and
        /// UPDDTE columns that follow.
        /// </summary>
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
