namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ExtRefundoBankAppDB.Search takes; Search applies none
    /// </summary>
    public class ExtRefundoBankApp
    {
    }
}
