using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TEMP_REFUNDO_REJECT_DATA] table
    /// </summary>
    public class TempRefundoRejectData : BaseTableModel
    {
        [Column("ERROR_CODE")]
        public string ErrorCode { get; set; }
        [Column("ERROR_DESC")]
        public string ErrorDesc { get; set; }
    }
}
