/*
 * Maps one row of client-submitted data for a return, keyed by ReturnID, with the Signature and
 * Fingerprint strings and a TimeStamp.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ReturnClientSubmittedData] table
    /// </summary>
    public class ReturnClientSubmittedData : BaseTableModel
    {
        public int ReturnID { get; set; }
        public string SubmittedData { get; set; }
        public string Signature { get; set; }
        public string Fingerprint { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
