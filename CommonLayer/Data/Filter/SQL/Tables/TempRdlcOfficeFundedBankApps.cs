namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TempRdlcOfficeFundedBankAppsDB.Search takes; Search applies none
    /// </summary>
    public class TempRdlcOfficeFundedBankApps
    {
    }
}
