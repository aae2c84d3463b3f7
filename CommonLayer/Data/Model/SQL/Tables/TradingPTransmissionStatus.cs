namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TradingPTransmissionStatus] table
    /// </summary>
    public class TradingPTransmissionStatus : BaseTableModel
    {
        /// <summary>
        /// An ID paired with its text; the meaning of each ID lives only in the table data.
        /// </summary>
        public int TradingPTransmissionStatusID { get; set; }
        public string Description { get; set; }
    }
}
