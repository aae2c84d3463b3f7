namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ErrorAnalysisErrorType] table
    /// </summary>
    public class ErrorAnalysisErrorType : BaseTableModel
    {
        public int ErrorTypeID { get; set; }
        public string ErrorType { get; set; }
    }
}
