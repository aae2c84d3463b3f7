namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ErrorAnalysisErrorMessageDB.Search takes; Search applies none
    /// </summary>
    public class ErrorAnalysisErrorMessage
    {
    }
}
