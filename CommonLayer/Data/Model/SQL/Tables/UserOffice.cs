namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [UserOffice] table
    /// </summary>
    public class UserOffice : BaseTableModel
    {
        /// <summary>
        /// Only these four integer columns, with no ID property of its own.
        /// </summary>
        public int OfficeID { get; set; }
        public int UserID { get; set; }
        public int RoleID { get; set; }
        public int UpdatedSessionID { get; set; }
    }
}
