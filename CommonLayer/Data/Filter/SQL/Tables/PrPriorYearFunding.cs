namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter PrPriorYearFundingDB.Search takes; Search applies none
    /// </summary>
    public class PrPriorYearFunding
    {
    }
}
