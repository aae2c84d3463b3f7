namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TpgErrorCodesDB.Search takes; Search applies none
    /// </summary>
    public class TpgErrorCodes
    {
    }
}
