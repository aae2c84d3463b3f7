namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter VwTaxprepNotesDB.Search takes; Search applies none
    /// </summary>
    public class VwTaxprepNotes
    {
    }
}
