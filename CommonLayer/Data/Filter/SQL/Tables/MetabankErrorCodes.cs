namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter MetabankErrorCodesDB.Search takes; Search applies none
    /// </summary>
    public class MetabankErrorCodes
    {
    }
}
