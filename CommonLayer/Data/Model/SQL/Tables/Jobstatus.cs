namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [JobStatus] table
    /// </summary>
    public class Jobstatus : BaseTableModel
    {
        public int Status { get; set; }
        public string Description { get; set; }
    }
}
