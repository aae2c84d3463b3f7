namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TwoFactorAuthenticationApplicationsDB.Search takes; Search applies none
    /// </summary>
    public class TwoFactorAuthenticationApplications
    {
    }
}
