namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ALLOW_RESUBMIT] table
    /// </summary>
    public class AllowResubmit : BaseTableModel
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
