namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TempBankAppCurrentRejectsCpDB.Search takes; Search applies none
    /// </summary>
    public class TempBankAppCurrentRejectsCp
    {
    }
}
