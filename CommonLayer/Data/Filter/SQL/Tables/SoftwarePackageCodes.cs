namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter SoftwarePackageCodesDB.Search takes; Search applies none
    /// </summary>
    public class SoftwarePackageCodes
    {
    }
}
