namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter JsonAuthtokenDB.Search takes; Search applies none
    /// </summary>
    public class JsonAuthtoken
    {
    }
}
