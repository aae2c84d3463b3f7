/*
 * Holds one row of a temporary office fee payments table: office, service bureau, EFIN and bank
 * keys, a primary SSN, and the TaxPrepFee, TechTranFee and ServiceBureauFee amounts.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TEMP_RDLC_CP_TOTAL_OFFICE_FEE_PAYMENTS] table
    /// </summary>
    public class TempRdlcCpTotalOfficeFeePayments : BaseTableModel
    {
        [Column("TEMP_RDLC_CP_TOTAL_OFFICE_FEE_PAYMENTSID")]
        public int TempRdlcCpTotalOfficeFeePaymentsid { get; set; }
        public int OfficeID { get; set; }
        [Column("SERVICE_BUREAUID")]
        public int ServiceBureauiD { get; set; }
        public string EFIN { get; set; }
        /// <summary>
        /// Bank is an int with no Column attribute. It binds to a column named Bank and defaults to
        /// 0 in an instance where it is never set.
        /// </summary>
        public int Bank { get; set; }
        [Column("PRIMARY_SSN")]
        public string PrimarySSN { get; set; }
        [Column("TAX_PREP_FEE")]
        public float TaxPrepFee { get; set; }
        [Column("TECH_TRAN_FEE")]
        public float TechTranFee { get; set; }
        [Column("SERVICE_BUREAU_FEE")]
        public float ServiceBureauFee { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
    }
}
