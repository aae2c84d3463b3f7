/*
 * Holds an employer's name and address under an integer number and links them to an office; the
 * number maps to the EIN column and the zip code to ZIP.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [EIN] table
    /// </summary>
    public class EIN : BaseTableModel
    {
        [Column("EIN")]
        public int EINumber { get; set; }
        public string EmployerName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        [Column("ZIP")]
        public string ZipCode { get; set; }
        public int OfficeID { get; set; }
    }
}
