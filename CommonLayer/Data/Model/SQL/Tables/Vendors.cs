/*
 * Holds one vendor row: a code and name, a contact person, a postal address, phone and e-mail, an
 * active flag, who added and last updated the row and when, and free-text comments and notes.
 * Where a property's name differs from its column, a Column attribute names the column; a property
 * without one offers only its own name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [VENDORS] table
    /// </summary>
    public class Vendors : BaseTableModel
    {
        public int VendorsID { get; set; }
        [Column("VENDOR_CODE")]
        public string VendorCode { get; set; }
        [Column("VENDOR_NAME")]
        public string VendorName { get; set; }
        [Column("CONTACT_FIRST_NAME")]
        public string ContactFirstName { get; set; }
        [Column("CONTACT_LAST_NAME")]
        public string ContactLastName { get; set; }
        [Column("ADDRESS_1")]
        public string Address1 { get; set; }
        [Column("ADDRESS_2")]
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        [Column("ZIP")]
        public string ZipCode { get; set; }
        [Column("PHONE")]
        public string PhoneNumber { get; set; }
        [Column("EMAIL_ADDRESS")]
        public string EmailAddress { get; set; }
        /// <summary>
        /// Active is text rather than bool, so whatever flag value the column stores passes through
        /// as it is.
        /// </summary>
        public string Active { get; set; }
        public string AddInt { get; set; }
        /// <summary>
        /// AddDate and UpdateDate are non-nullable DateTime, so they cannot hold null; an unset one
        /// reads as DateTime.MinValue.
        /// </summary>
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Comments { get; set; }
        public string Notes { get; set; }
    }
}
