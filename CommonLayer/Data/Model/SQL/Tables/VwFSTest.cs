/*
 * Holds one row that pairs a return's identifiers and statuses with a person's SSN, name, job,
 * birth date, address, spouse, employer and total wages, all as strings apart from ReturnID.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [VW_FSTEST] table
    /// </summary>
    public class VwFSTest : BaseTableModel
    {
        public int ReturnID { get; set; }
        public string OfficeID { get; set; }
        public string ReturnTypeID { get; set; }
        public string ReturnStatus { get; set; }
        public string Status { get; set; }
        public string EFileStatus { get; set; }
        public string ClientID { get; set; }
        public string SSN { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Job { get; set; }
        /// <summary>
        /// DoB is text, not DateTime, so its format is whatever the column holds.
        /// </summary>
        public string DoB { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        /// <summary>
        /// The SpouseF and SpouseL columns hold the spouse's first and last names.
        /// </summary>
        [Column("SpouseF")]
        public string SpouseFirstName { get; set; }
        [Column("SpouseL")]
        public string SpouseLastName { get; set; }
        public string Employer { get; set; }
        public string TotalWages { get; set; }
    }
}
