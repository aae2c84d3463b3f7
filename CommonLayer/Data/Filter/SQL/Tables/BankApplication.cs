namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter BankApplicationDB.Search takes; Search applies none
    /// </summary>
    public class BankApplication
    {
    }
}
