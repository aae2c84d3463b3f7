namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter KnowledgeBaseDB.Search takes; Search applies none
    /// </summary>
    public class KnowledgeBase
    {
    }
}
