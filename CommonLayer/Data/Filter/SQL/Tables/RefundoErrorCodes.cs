namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter RefundoErrorCodesDB.Search takes; Search applies none
    /// </summary>
    public class RefundoErrorCodes
    {
    }
}
