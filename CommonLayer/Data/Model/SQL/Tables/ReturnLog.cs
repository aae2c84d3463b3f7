/*
 * Maps one log entry for a return. It records the return, client, return type and SSN, a LogType
 * string, an integer transmission status and a TimeStamp; SSN is an int, as on Return.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ReturnLog] table
    /// </summary>
    public class ReturnLog : BaseTableModel
    {
        public int ReturnLogID { get; set; }
        public int ReturnID { get; set; }
        public int ClientID { get; set; }
        public int ReturnTypeID { get; set; }
        public int SSN { get; set; }
        public string LogType { get; set; }
        public int TransmissionStatus { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
