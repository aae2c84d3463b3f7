/*
 * Maps one session: the user and office it belongs to, its StartTime and EndTime, and the
 * LastAccessed time, all non-nullable DateTimes.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Session] table
    /// </summary>
    public class Session : BaseTableModel
    {
        public int SessionID { get; set; }
        public int UserID { get; set; }
        public int OfficeID { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public DateTime LastAccessed { get; set; }
    }
}
