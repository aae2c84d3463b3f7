namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ErrorAnalysisLocationDB.Search takes; Search applies none
    /// </summary>
    public class ErrorAnalysisLocation
    {
    }
}
