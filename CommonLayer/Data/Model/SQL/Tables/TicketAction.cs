/*
 * Holds one row of the ticket action table: a single action entry tied to a ticket by TicketID,
 * with the username and add details.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TICKETACTION] table
    /// </summary>
    public class TicketAction : BaseTableModel
    {
        public int TicketActionID { get; set; }
        public int TicketID { get; set; }
        [Column("TICKETACTION")]
        public string Action { get; set; }
        public string Username { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        public string Notes { get; set; }
    }
}
