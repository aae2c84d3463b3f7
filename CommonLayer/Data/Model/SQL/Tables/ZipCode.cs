using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ZipCode] table
    /// </summary>
    public class ZipCode : BaseTableModel
    {
        [Column("ZipCode")]
        public int CodeZip { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string County { get; set; }
    }
}
