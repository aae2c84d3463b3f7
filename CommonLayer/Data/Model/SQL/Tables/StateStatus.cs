using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [STATE_STATUS] table
    /// </summary>
    public class StateStatus : BaseTableModel
    {
        [Column("STATE_STATUSID")]
        public int StateStatusID { get; set; }
        public string Status { get; set; }
        public string Description { get; set; }
    }
}
