/*
 * Maps one row of the preparer type lookup. [Column] renames the abbreviated audit columns to
 * readable properties, while AddInt, Description and Notes bind by their own names. The DateTime
 * audit fields are value types and cannot hold null.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [PREPARER_TYPE] table
    /// </summary>
    public class PreparerType : BaseTableModel
    {
        [Column("PREPARER_TYPEID")]
        public int PreparerTypeID { get; set; }
        [Column("VALUE_TYPE")]
        public string ValueType { get; set; }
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
