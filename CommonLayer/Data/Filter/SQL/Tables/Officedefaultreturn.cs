namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OfficedefaultreturnDB.Search takes; Search applies none
    /// </summary>
    public class Officedefaultreturn
    {
    }
}
