/*
 * Holds one client record, and only PhoneNumber needs [Column], which maps it to Phone. SSN is an
 * int: any nine-digit number fits under the int limit of 2147483647, but leading zeros are
 * dropped, so 012345678 is stored as 12345678 and has to be padded back to nine digits for
 * display.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Client] table
    /// </summary>
    public class Client : BaseTableModel
    {
        public int ClientID { get; set; }
        public int SSN { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        [Column("Phone")]
        public string PhoneNumber { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string State { get; set; }
        public int CreatedSessionID { get; set; }
        public int UpdatedSessionID { get; set; }
    }
}
