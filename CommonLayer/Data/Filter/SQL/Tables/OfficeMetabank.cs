namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OfficeMetabankDB.Search takes; Search applies none
    /// </summary>
    public class OfficeMetabank
    {
    }
}
