namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter FolderDB.Search takes; Search applies none
    /// </summary>
    public class Folder
    {
    }
}
