namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter EnrollmentInformationDB.Search takes; Search applies none
    /// </summary>
    public class EnrollmentInformation
    {
    }
}
