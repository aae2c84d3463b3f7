/*
 * Holds one row of the [JobQueue] table; the using brings in the Column attribute, which
 * RecordedXML needs because its column is named differently.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [JobQueue] table
    /// </summary>
    public class Jobqueue : BaseTableModel
    {
        public int JobID { get; set; }
        public int JobType { get; set; }
        public int JobStatus { get; set; }
        [Column("RecdXml")]
        public string RecordedXML { get; set; }
        public int UpdatedSessionID { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
