namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter KnowledgeBaseImagesDB.Search takes; Search applies none
    /// </summary>
    public class KnowledgeBaseImages
    {
    }
}
