namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter FoiaExtractMasterDB.Search takes; Search applies none
    /// </summary>
    public class FoiaExtractMaster
    {
    }
}
