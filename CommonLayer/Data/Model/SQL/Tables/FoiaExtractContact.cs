/*
 * Maps one contact row of the extract to typed properties, tied to a customer by CustID. Column
 * attributes point each renamed property at its upper-case column, and properties without one keep
 * their own name as the column name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [FOIA_EXTRACT_CONTACT] table
    /// </summary>
    public class FoiaExtractContact : BaseTableModel
    {
        [Column("FOIA_EXTRACT_CONTACTID")]
        public int FOIAExtractContactID { get; set; }
        [Column("CUST_ID")]
        public string CustID { get; set; }
        /// <summary>
        /// Held as text rather than bool, so a caller checks its string value to see which contact
        /// is primary.
        /// </summary>
        [Column("PRIMARY_FLAG")]
        public string PrimaryFlag { get; set; }
        [Column("LAST_NAME")]
        public string LastName { get; set; }
        [Column("FIRST_NAME")]
        public string FirstName { get; set; }
        [Column("MIDDLE_NAME")]
        public string MiddleName { get; set; }
        /// <summary>
        /// Mapped to COUNTRY_CODE, while FoiaExtractMaster maps its own Country property to
        /// COUNTRY_CD.
        /// </summary>
        [Column("COUNTRY_CODE")]
        public string Country { get; set; }
        [Column("PHONE")]
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Has no Column attribute, while UpdateInt below maps to UPDINT.
        /// </summary>
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
        public string Comments { get; set; }
    }
}
