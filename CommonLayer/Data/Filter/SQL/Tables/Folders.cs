namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter FoldersDB.Search takes; Search applies none
    /// </summary>
    public class Folders
    {
    }
}
