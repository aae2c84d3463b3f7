namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TradingPTransmissionType] table
    /// </summary>
    public class TradingPTransmissionType : BaseTableModel
    {
        /// <summary>
        /// The key is TransmissionTypeID, without the TradingP prefix that the status table's key
        /// carries.
        /// </summary>
        public int TransmissionTypeID { get; set; }
        public string Description { get; set; }
    }
}
