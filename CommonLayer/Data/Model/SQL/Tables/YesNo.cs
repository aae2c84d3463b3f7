/*
 * Holds one yes/no lookup entry: its text value, a description, a color, and an integer equivalent
 * from the INTEGER_VALUE column.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [YESNO] table
    /// </summary>
    public class YesNo : BaseTableModel
    {
        public int YesNoID { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
        public string Color { get; set; }
        [Column("INTEGER_VALUE")]
        public int IntegerValue { get; set; }
    }
}
