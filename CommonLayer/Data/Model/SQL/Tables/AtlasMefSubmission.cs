/*
 * Holds one submission record that pairs a Mailbox string with a ReturnID. The acknowledgement
 * request and response are each stored whole as text, and AckSend is a plain bool.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [AtlasMefSubmission] table
    /// </summary>
    public class AtlasMefSubmission : BaseTableModel
    {
        public string Mailbox { get; set; }
        public int ReturnID { get; set; }
        public string NTSRSN { get; set; }
        public bool AckSend { get; set; }
        public string AckRequestXml { get; set; }
        public string AckResponseXml { get; set; }
    }
}
