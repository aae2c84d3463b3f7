namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OrggroupofficeDB.Search takes; Search applies none
    /// </summary>
    public class Orggroupoffice
    {
    }
}
