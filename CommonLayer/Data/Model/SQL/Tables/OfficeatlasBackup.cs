/*
 * Maps one row of the OfficeAtlas_backup table. Most properties bind by their own names, and two
 * use Column attributes to reach abbreviated column names.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [OfficeAtlas_backup] table
    /// </summary>
    public class OfficeatlasBackup : BaseTableModel
    {
        public int OfficeID { get; set; }
        public string Mailbox { get; set; }
        public string TransmitterID { get; set; }
        public string MasterEFIN { get; set; }
        public string EFIN { get; set; }
        public string District { get; set; }
        public string Region { get; set; }
        public string MasterMBX { get; set; }
        public string PTIN { get; set; }
        /// <summary>
        /// LASBNKCODE is abbreviated, so the attribute keeps the longer property name bound to it.
        /// </summary>
        [Column("LASBNKCODE")]
        public string LASBankCode { get; set; }
        public string XMTUse { get; set; }
        /// <summary>
        /// NTSUpdate is a non-nullable bool, so an unset instance reads false.
        /// </summary>
        public bool NTSUpdate { get; set; }
        /// <summary>
        /// The attribute maps QMSBankCode to QmsBnkCode, which differs in both spelling and case.
        /// </summary>
        [Column("QmsBnkCode")]
        public string QMSBankCode { get; set; }
    }
}
