/*
 * Holds one row of the TradingPRecordLayout table. It describes one field of a record by number,
 * name, length and type, for a given TradingPID and record code.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TradingPRecordLayout] table
    /// </summary>
    public class TradingPRecordLayout : BaseTableModel
    {
        public int TradingPID { get; set; }
        [Column("RecCode")]
        public int RecordCode { get; set; }
        public int FieldNum { get; set; }
        public string FieldName { get; set; }
        public int FieldLength { get; set; }
        public string FieldType { get; set; }
    }
}
