namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter FoiaExtractPartnerDB.Search takes; Search applies none
    /// </summary>
    public class FoiaExtractPartner
    {
    }
}
