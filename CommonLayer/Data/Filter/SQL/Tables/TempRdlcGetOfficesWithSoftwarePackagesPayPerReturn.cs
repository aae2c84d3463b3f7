namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TempRdlcGetOfficesWithSoftwarePackagesPayPerReturnDB.Search takes; Search applies none
    /// </summary>
    public class TempRdlcGetOfficesWithSoftwarePackagesPayPerReturn
    {
    }
}
