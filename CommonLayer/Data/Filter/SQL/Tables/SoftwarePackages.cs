namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter SoftwarePackagesDB.Search takes; Search applies none
    /// </summary>
    public class SoftwarePackages
    {
    }
}
