namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ZipCodeDB.Search takes; Search applies none
    /// </summary>
    public class ZipCode
    {
    }
}
