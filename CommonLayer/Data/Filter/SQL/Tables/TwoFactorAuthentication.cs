namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TwoFactorAuthenticationDB.Search takes; Search applies none
    /// </summary>
    public class TwoFactorAuthentication
    {
    }
}
