namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ExtMetabankBankAppDB.Search takes; Search applies none
    /// </summary>
    public class ExtMetabankBankApp
    {
    }
}
