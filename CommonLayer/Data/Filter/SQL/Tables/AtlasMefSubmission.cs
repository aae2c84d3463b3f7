namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter AtlasMefSubmissionDB.Search takes; Search applies none
    /// </summary>
    public class AtlasMefSubmission
    {
    }
}
