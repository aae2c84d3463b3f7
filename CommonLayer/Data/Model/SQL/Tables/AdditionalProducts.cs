/*
 * Holds one product record. Each attribute maps a PascalCase property to its upper-case,
 * underscore-separated column, and Active, AddInt, Comments and Notes need no attribute. Active is
 * a string rather than a bool, so the stored flag text passes through unchanged. ProductPrice is a
 * float, so a price of 19.99 is held as about 19.98999977.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ADDITIONAL_PRODUCTS] table
    /// </summary>
    public class AdditionalProducts : BaseTableModel
    {
        [Column("ADDITIONAL_PRODUCTSID")]
        public int AdditionalProductsID { get; set; }
        [Column("PRODUCT_CODE")]
        public string ProductCode { get; set; }
        [Column("PRODUCT_DESC")]
        public string ProductDesc { get; set; }
        [Column("MORE_DETAIL")]
        public string MoreDetail { get; set; }
        public string Active { get; set; }
        [Column("PRODUCT_PRICE")]
        public float ProductPrice { get; set; }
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
