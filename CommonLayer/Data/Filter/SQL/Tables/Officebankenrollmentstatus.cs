namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OfficebankenrollmentstatusDB.Search takes; Search applies none
    /// </summary>
    public class Officebankenrollmentstatus
    {
    }
}
