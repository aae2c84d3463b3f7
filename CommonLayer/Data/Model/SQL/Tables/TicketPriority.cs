/*
 * Holds one row of the ticket priority table, pairing a numeric priority with its description and
 * audit columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TICKETPRIORITY] table
    /// </summary>
    public class TicketPriority : BaseTableModel
    {
        public int TicketPriorityID { get; set; }
        /// <summary>
        /// In C# a member cannot share its class's name, so the TICKETPRIORITY column binds through
        /// the attribute to PriorityTicket.
        /// </summary>
        [Column("TICKETPRIORITY")]
        public int PriorityTicket { get; set; }
        [Column("TICKETPRIORITYDESC")]
        public string TicketPriorityDescription { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        public string AddInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
    }
}
