namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TempRefundoPriorYearFundingDB.Search takes; Search applies none
    /// </summary>
    public class TempRefundoPriorYearFunding
    {
    }
}
