/*
 * Holds one row of the ticket status code table: a status code, its description, a sort order and
 * add fields.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TICKETSTATUSCODE] table
    /// </summary>
    public class TicketStatusCode : BaseTableModel
    {
        public int TicketStatusCodeID { get; set; }
        /// <summary>
        /// C# forbids a member named like its class, so the TICKETSTATUSCODE column lands in
        /// CodeTicketStatus.
        /// </summary>
        [Column("TICKETSTATUSCODE")]
        public string CodeTicketStatus { get; set; }
        public string TicketStatusDescription { get; set; }
        public int SortOrder { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        public string AddInt { get; set; }
    }
}
