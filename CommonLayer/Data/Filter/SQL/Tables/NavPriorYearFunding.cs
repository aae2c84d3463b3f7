namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter NavPriorYearFundingDB.Search takes; Search applies none
    /// </summary>
    public class NavPriorYearFunding
    {
    }
}
