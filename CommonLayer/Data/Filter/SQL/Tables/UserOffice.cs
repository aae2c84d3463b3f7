namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter UserOfficeDB.Search takes; Search applies none
    /// </summary>
    public class UserOffice
    {
    }
}
