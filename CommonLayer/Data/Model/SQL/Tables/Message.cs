/*
 * Holds one row of the [Message] table with its sender ids, subject, body and timestamp.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Message] table
    /// </summary>
    public class Message : BaseTableModel
    {
        public int MessageID { get; set; }
        public int FromUserID { get; set; }
        public int FromOfficeID { get; set; }
        public string Subject { get; set; }
        /// <summary>
        /// C# forbids a member with the same name as its enclosing type, so the Message column is
        /// mapped onto a property called Content.
        /// </summary>
        [Column("Message")]
        public string Content { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
