namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [OfficeAtlasSecureAccount] table
    /// </summary>
    public class Officeatlassecureaccount : BaseTableModel
    {
        public string MailBox { get; set; }
        public string OfficeUserName { get; set; }
        public string OfficePassword { get; set; }
        public bool IsAdministrator { get; set; }
    }
}
