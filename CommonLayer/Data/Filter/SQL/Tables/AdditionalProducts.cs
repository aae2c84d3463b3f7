namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter AdditionalProductsDB.Search takes; Search applies none
    /// </summary>
    public class AdditionalProducts
    {
    }
}
