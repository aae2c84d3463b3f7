/*
 * Maps one tax return status entry with an integer Status, a description and add/update audit
 * columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TAX_RETURN_STATUS] table
    /// </summary>
    public class TaxReturnStatus : BaseTableModel
    {
        /// <summary>
        /// The TAX_RETURN_STATUS column binds to StatusTaxReturn, which is separate from the Status
        /// property below.
        /// </summary>
        [Column("TAX_RETURN_STATUS")]
        public int StatusTaxReturn { get; set; }
        public int Status { get; set; }
        public string Description { get; set; }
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
