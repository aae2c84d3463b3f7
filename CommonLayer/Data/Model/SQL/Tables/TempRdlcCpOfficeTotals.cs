/*
 * Holds one row of a temporary office totals table: office and service bureau keys, summed fee
 * amounts and a bank app count. Each property is bound to its column by name or by Column
 * attribute.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TEMP_RDLC_CP_OFFICE_TOTALS] table
    /// </summary>
    public class TempRdlcCpOfficeTotals : BaseTableModel
    {
        [Column("TEMP_RDLC_CP_OFFICE_TOTALSID")]
        public int TempRdlcCpOfficeTotalsID { get; set; }
        /// <summary>
        /// OfficeID and EFIN carry no Column attribute, so their property names must equal the
        /// column names.
        /// </summary>
        public int OfficeID { get; set; }
        [Column("SERVICE_BUREAUID")]
        public int ServiceBureauiD { get; set; }
        public string EFIN { get; set; }
        [Column("TOTAL_TAX_PREP_FEE")]
        public float TotalTaxPrepFee { get; set; }
        [Column("TOTAL_TECH_TRAN_FEE")]
        public float TotalTechTranFee { get; set; }
        [Column("TOTAL_SERVICE_BUREAU_FEE")]
        public float TotalServiceBureauFee { get; set; }
        [Column("TOTAL_FEES_PAID")]
        public float TotalFeesPaid { get; set; }
        [Column("TOTAL_BANK_APPS")]
        public int TotalBankApps { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
    }
}
