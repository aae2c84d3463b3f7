namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter AppointmentDB.Search takes; Search applies none
    /// </summary>
    public class Appointment
    {
    }
}
