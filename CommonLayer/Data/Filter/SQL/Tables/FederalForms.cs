namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter FederalFormsDB.Search takes; Search applies none
    /// </summary>
    public class FederalForms
    {
    }
}
