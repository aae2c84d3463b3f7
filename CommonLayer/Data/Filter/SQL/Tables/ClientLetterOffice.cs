namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ClientLetterOfficeDB.Search takes; Search applies none
    /// </summary>
    public class ClientLetterOffice
    {
    }
}
