namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ErrorAnalysisLocation] table
    /// </summary>
    public class ErrorAnalysisLocation : BaseTableModel
    {
        public int LocationID { get; set; }
        public string Location { get; set; }
    }
}
