namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [OfficeBankEnrollmentStatus] table
    /// </summary>
    public class Officebankenrollmentstatus : BaseTableModel
    {
        public int StatusID { get; set; }
        public string Description { get; set; }
    }
}
