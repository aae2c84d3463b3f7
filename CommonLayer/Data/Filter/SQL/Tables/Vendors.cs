namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter VendorsDB.Search takes; Search applies none
    /// </summary>
    public class Vendors
    {
    }
}
