/*
 * Holds one calendar entry as plain properties. AppointmentID is a long, so its range goes past
 * the int IDs of the other records here. ResourceID holds one int, while ResourceIDs, ReminderInfo
 * and RecurrenceInfo are strings whose format is left to the code that writes them.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Appointment] table
    /// </summary>
    public class Appointment : BaseTableModel
    {
        public long AppointmentID { get; set; }
        public int Type { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool AllDay { get; set; }
        public string Subject { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        public int Status { get; set; }
        public int Label { get; set; }
        public int ResourceID { get; set; }
        public string ResourceIDs { get; set; }
        public string ReminderInfo { get; set; }
        public string RecurrenceInfo { get; set; }
        public string OfficeID { get; set; }
        public int UserID { get; set; }
    }
}
