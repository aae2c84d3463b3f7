namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ClientLetterOffice] table
    /// </summary>
    public class ClientLetterOffice : BaseTableModel
    {
        public int OfficeID { get; set; }
        public int ClientLetterID { get; set; }
        public bool IsDefault { get; set; }
    }
}
