/*
 * Holds one check record for a ReturnID. CheckAmount is an int, so it carries whole units only and
 * cannot hold a fraction such as 10.50.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Check] table
    /// </summary>
    public class Check : BaseTableModel
    {
        public int ReturnID { get; set; }
        public int CheckNum { get; set; }
        public DateTime TimeStamp { get; set; }
        public string RALOrERC { get; set; }
        public int CheckAmount { get; set; }
        public string Bank { get; set; }
        public bool Printed { get; set; }
    }
}
