namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ErrorAnalysisErrorTypeDB.Search takes; Search applies none
    /// </summary>
    public class ErrorAnalysisErrorType
    {
    }
}
