namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntRcbEnrollmentResponseDB.Search takes; Search applies none
    /// </summary>
    public class IntRcbEnrollmentResponse
    {
    }
}
