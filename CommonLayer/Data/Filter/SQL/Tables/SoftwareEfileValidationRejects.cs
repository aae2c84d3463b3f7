namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter SoftwareEfileValidationRejectsDB.Search takes; Search applies none
    /// </summary>
    public class SoftwareEfileValidationRejects
    {
    }
}
