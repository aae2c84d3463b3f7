namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OfficeatlassecureaccountDB.Search takes; Search applies none
    /// </summary>
    public class Officeatlassecureaccount
    {
    }
}
