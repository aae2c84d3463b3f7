namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OfficeatlasBackupDB.Search takes; Search applies none
    /// </summary>
    public class OfficeatlasBackup
    {
    }
}
