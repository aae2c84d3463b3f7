/*
 * Maps one software package code with its Active and ALREADY_USED values, both held as strings,
 * and the usual add/update audit columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [SOFTWARE_PACKAGE_CODES] table
    /// </summary>
    public class SoftwarePackageCodes : BaseTableModel
    {
        [Column("SOFTWARE_PACKAGE_CODESID")]
        public int SoftwarePackageCodesID { get; set; }
        [Column("PACKAGE_CODE")]
        public string PackageCode { get; set; }
        /// <summary>
        /// Active has no attribute and binds by name, while AlreadyUsed relies on [Column] to reach
        /// ALREADY_USED.
        /// </summary>
        public string Active { get; set; }
        [Column("ALREADY_USED")]
        public string AlreadyUsed { get; set; }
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
