/*
 * Maps one row of the FOIA_ACTIVE_EA table for BaseTableModel.GetValue, which reads a property
 * through its Column attribute name or, lacking one, its own name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [FOIA_ACTIVE_EA] table
    /// </summary>
    public class FoiaActiveEA : BaseTableModel
    {
        [Column("FOIA_ACTIVE_EAID")]
        public int FOIAActiveEAID { get; set; }
        [Column("FIRST_NAME")]
        public string FirstName { get; set; }
        [Column("LAST_NAME")]
        public string LastName { get; set; }
        /// <summary>
        /// The column is PHONE, so GetValue("PHONE") finds PhoneNumber and GetValue("PHONE_NUMBER")
        /// returns null.
        /// </summary>
        [Column("PHONE")]
        public string PhoneNumber { get; set; }
        [Column("ADDRESS1")]
        public string AddressLine1 { get; set; }
        [Column("ADDRESS2")]
        public string AddressLine2 { get; set; }
        [Column("ADDRESS3")]
        public string AddressLine3 { get; set; }
        /// <summary>
        /// City through Country have no attribute; GetValue compares ignoring case, so "ZIPCODE"
        /// finds ZipCode but "ZIP_CODE" does not.
        /// </summary>
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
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
