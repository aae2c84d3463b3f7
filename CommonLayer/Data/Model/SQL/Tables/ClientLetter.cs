namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ClientLetter] table
    /// </summary>
    public class ClientLetter : BaseTableModel
    {
        public int ClientLetterID { get; set; }
        public string SystemFileName { get; set; }
        public string Description { get; set; }
        public string Language { get; set; }
        public int UpdatedSessionID { get; set; }
    }
}
