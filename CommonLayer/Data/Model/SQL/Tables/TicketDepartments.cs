/*
 * Holds one row of the ticket departments table: a department code, its description, responsible
 * initials and audit columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TICKETDEPARTMENTS] table
    /// </summary>
    public class TicketDepartments : BaseTableModel
    {
        public int TicketDepartmentsID { get; set; }
        [Column("DEPARTMENT_CODE")]
        public string DepartmentCode { get; set; }
        [Column("DEPARTMENT_DESC")]
        public string DepartmentDesc { get; set; }
        [Column("RESPONSIBLE_INITIALS")]
        public string ResponsibleInitials { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        /// <summary>
        /// AddInt binds by its own name, while UpdateInt goes through UPDINT, so the two audit
        /// pairs are not mapped alike.
        /// </summary>
        public string AddInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
    }
}
