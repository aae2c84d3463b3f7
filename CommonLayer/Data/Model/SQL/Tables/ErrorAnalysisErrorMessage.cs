namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ErrorAnalysisErrorMessage] table
    /// </summary>
    public class ErrorAnalysisErrorMessage : BaseTableModel
    {
        public int ErrorMessageID { get; set; }
        public string ErrorMessage { get; set; }
    }
}
