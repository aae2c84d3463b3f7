namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TempRejectedReturnsAckRuleNumbersDB.Search takes; Search applies none
    /// </summary>
    public class TempRejectedReturnsAckRuleNumbers
    {
    }
}
