/*
 * Holds one row of the ticket files table: one stored file linked to a ticket by TicketID, with
 * its name, content type and data.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TICKETFILES] table
    /// </summary>
    public class TicketFiles : BaseTableModel
    {
        public int TicketFilesID { get; set; }
        public int TicketID { get; set; }
        public string Name { get; set; }
        [Column("CONTENT_TYPE")]
        public string ContentType { get; set; }
        /// <summary>
        /// This is typed as object, so readers must check or cast the runtime type the mapper
        /// supplies before using the content.
        /// </summary>
        [Column("FILE_DATA")]
        public object FileData { get; set; }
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
