namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ExtTpgBankAppDB.Search takes; Search applies none
    /// </summary>
    public class ExtTpgBankApp
    {
    }
}
