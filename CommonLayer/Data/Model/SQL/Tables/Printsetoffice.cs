namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [PrintSetOffice] table
    /// </summary>
    public class Printsetoffice : BaseTableModel
    {
        public int OfficeID { get; set; }
        public int PrintSetId { get; set; }
        public bool IsDefault { get; set; }
    }
}
