namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [JobType] table
    /// </summary>
    public class Jobtype : BaseTableModel
    {
        public int Type { get; set; }
        public string Description { get; set; }
    }
}
