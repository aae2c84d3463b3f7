namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter BankAppResubmitLogDB.Search takes; Search applies none
    /// </summary>
    public class BankAppResubmitLog
    {
    }
}
