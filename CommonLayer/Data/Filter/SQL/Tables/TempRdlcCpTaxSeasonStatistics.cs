namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TempRdlcCpTaxSeasonStatisticsDB.Search takes; Search applies none
    /// </summary>
    public class TempRdlcCpTaxSeasonStatistics
    {
    }
}
