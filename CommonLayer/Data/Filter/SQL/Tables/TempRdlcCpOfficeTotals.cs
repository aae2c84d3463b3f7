namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TempRdlcCpOfficeTotalsDB.Search takes; Search applies none
    /// </summary>
    public class TempRdlcCpOfficeTotals
    {
    }
}
