namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter YesNoDB.Search takes; Search applies none
    /// </summary>
    public class YesNo
    {
    }
}
