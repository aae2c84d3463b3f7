/*
 * Holds one record that pairs an int OfficeID with a Mailbox, a bank code and a service bureau
 * fee. The last two are kept as strings and mapped to shortened column names.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [AtlasTest] table
    /// </summary>
    public class AtlasTest : BaseTableModel
    {
        public int OfficeID { get; set; }
        public string Mailbox { get; set; }
        [Column("QMSBNKCODE")]
        public string QMSBankCode { get; set; }
        [Column("SERBURFEE")]
        public string ServiceBureauFee { get; set; }
    }
}
