/*
 * Holds one row of the temporary office fee funding status table. It has the same key and taxpayer
 * fields as the funding status row, but carries per-fee amounts in place of refund figures.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TEMP_OFFICE_FEE_FUNDING_STATUS] table
    /// </summary>
    public class TempOfficeFeeFundingStatus : BaseTableModel
    {
        [Column("TEMP_OFFICE_FEE_FUNDING_STATUSID")]
        public int TempOfficeFeeFundingStatusID { get; set; }
        /// <summary>
        /// Unlike its neighbours, this property relies on its own name as the column name.
        /// </summary>
        public int OfficeID { get; set; }
        /// <summary>
        /// This is spelled ReturnId here but ReturnID in the funding status row. Both map to
        /// RETURN_ID through the attribute, so the spelling does not affect binding.
        /// </summary>
        [Column("RETURN_ID")]
        public int ReturnId { get; set; }
        [Column("BANK_INDICATOR")]
        public int BankIndicator { get; set; }
        [Column("TAXPAYER_NAME")]
        public string TaxpayerName { get; set; }
        [Column("TAXPAYER_PRIMARY_SSN")]
        public string TaxpayerPrimarySsn { get; set; }
        [Column("FUNDING_STATUS")]
        public string FundingStatus { get; set; }
        [Column("AUDIT_PROTECTION_FEE")]
        public float AuditProtectionFee { get; set; }
        [Column("ID_THEFT_PROTECTION_FEE")]
        public float IDTheftProtectionFee { get; set; }
        [Column("SB_FEE")]
        public float SBFee { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
    }
}
