/*
 * Holds one row of the ticket category table: a code with its description, a sort order, a parent
 * category id and add and update audit columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TICKETCATEGORY] table
    /// </summary>
    public class TicketCategory : BaseTableModel
    {
        public int TicketCategoryID { get; set; }
        public string TicketCategoryCode { get; set; }
        [Column("TICKETCATEGORYDESC")]
        public string TicketCategoryDescription { get; set; }
        public int SortOrder { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        public string AddInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        /// <summary>
        /// CategoryParentID is an int, so a new instance that is never given a parent holds 0.
        /// </summary>
        public int CategoryParentID { get; set; }
    }
}
