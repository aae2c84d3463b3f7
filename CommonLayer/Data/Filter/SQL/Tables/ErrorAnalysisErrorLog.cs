namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ErrorAnalysisErrorLogDB.Search takes; Search applies none
    /// </summary>
    public class ErrorAnalysisErrorLog
    {
    }
}
