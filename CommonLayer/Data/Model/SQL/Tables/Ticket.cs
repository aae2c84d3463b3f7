/*
 * Holds one row of the ticket table: keys to office and return, status and category codes,
 * assignment details, contact fields, an attachment name and path, and audit columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TICKET] table
    /// </summary>
    public class Ticket : BaseTableModel
    {
        /// <summary>
        /// TicketID, OfficeID, ReturnID, EFIN and Priority have no Column attribute, so each binds
        /// to a column of the same name.
        /// </summary>
        public int TicketID { get; set; }
        public int OfficeID { get; set; }
        public int ReturnID { get; set; }
        public string EFIN { get; set; }
        public int Priority { get; set; }
        /// <summary>
        /// TicketStatusCode and TicketCategoryCode are plain strings. Nothing here checks them
        /// against the TicketStatusCode or TicketCategory rows.
        /// </summary>
        [Column("TICKET_STATUS_CODE")]
        public string TicketStatusCode { get; set; }
        [Column("SHORT_DESCRIPTION")]
        public string ShortDescription { get; set; }
        [Column("TICKET_CATEGORY_CODE")]
        public string TicketCategoryCode { get; set; }
        [Column("TICKET_DESCRIPTION")]
        public string TicketDescription { get; set; }
        [Column("ASSIGNED_DEPARTMENT")]
        public string AssignedDepartment { get; set; }
        [Column("ASSIGNED_BY_INT")]
        public string AssignedByInt { get; set; }
        [Column("ASSIGNED_TO_INT")]
        public string AssignedToInt { get; set; }
        /// <summary>
        /// AssignedDate and ResolvedDate are non-nullable, so a ticket built in code without them
        /// holds DateTime.MinValue in both.
        /// </summary>
        [Column("ASSIGNED_DATE")]
        public DateTime AssignedDate { get; set; }
        [Column("RESOLVED_DATE")]
        public DateTime ResolvedDate { get; set; }
        [Column("FIRST_NAME")]
        public string FirstName { get; set; }
        [Column("LAST_NAME")]
        public string LastName { get; set; }
        /// <summary>
        /// Here the property names differ from the columns, for example PhoneNumber maps to PHONE
        /// and EmailAddress maps to EMAIL_ADDR. Editing the attribute text, not the property name,
        /// is what changes the mapping.
        /// </summary>
        [Column("PHONE")]
        public string PhoneNumber { get; set; }
        [Column("SEC_PHONE")]
        public string SecPhone { get; set; }
        [Column("EMAIL_ADDR")]
        public string EmailAddress { get; set; }
        [Column("TICKET_SSN")]
        public string TicketSsn { get; set; }
        [Column("KNOWLEDGEBASE_ID")]
        public int KnowledgebaseID { get; set; }
        [Column("FILE_NAME")]
        public string FileName { get; set; }
        [Column("FILE_PATH")]
        public string FilePath { get; set; }
        [Column("TECH_LEVEL")]
        public int TechLevel { get; set; }
        public string Comments { get; set; }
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
