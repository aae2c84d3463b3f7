namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter VendorCodesDB.Search takes; Search applies none
    /// </summary>
    public class VendorCodes
    {
    }
}
