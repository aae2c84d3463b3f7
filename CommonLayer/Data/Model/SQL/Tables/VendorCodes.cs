/*
 * Holds one row of the vendor codes table: a vendor code, an Assigned value and audit columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [VENDOR_CODES] table
    /// </summary>
    public class VendorCodes : BaseTableModel
    {
        [Column("VENDOR_CODESID")]
        public int VendorCodesID { get; set; }
        [Column("VENDOR_CODE")]
        public string VendorCode { get; set; }
        /// <summary>
        /// Assigned is a string, and this class does not fix which values it may hold.
        /// </summary>
        public string Assigned { get; set; }
        public string AddInt { get; set; }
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
