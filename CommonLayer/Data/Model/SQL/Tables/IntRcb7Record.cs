/*
 * Maps one row of the INT_RCB_7_RECORD table. It holds the shared RCB lead fields, a product name,
 * FeeDate, PrepDeposit, RecordDate and a set of fee columns, all strings. Each fee appears twice,
 * once plainly and once with a CRNT prefix. These are independent columns that the class never
 * compares or copies.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_RCB_7_RECORD] table
    /// </summary>
    public class IntRcb7Record : BaseTableModel
    {
        [Column("INT_RCB_7_RECORDID")]
        public int IntRcb7RecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        [Column("RECTYPE")]
        public string RecordType { get; set; }
        public string SubType { get; set; }
        public string Filler0 { get; set; }
        public string Master { get; set; }
        public string EFIN { get; set; }
        public string PSSN { get; set; }
        public string HDRFiller { get; set; }
        [Column("PRODNAME")]
        public string ProductName { get; set; }
        /// <summary>
        /// Fees are strings, so summing them means parsing each value first, including any that are
        /// empty.
        /// </summary>
        public string PrepFee { get; set; }
        public string EFileFee { get; set; }
        public string FilingFee1 { get; set; }
        public string FilingFee2 { get; set; }
        /// <summary>
        /// FeeDate and RecordDate are text columns, apart from the DateTime ProcessDate.
        /// </summary>
        public string FeeDate { get; set; }
        public string FilingFee3 { get; set; }
        public string PrepDeposit { get; set; }
        [Column("RECDATE")]
        public string RecordDate { get; set; }
        public string FilingFee4 { get; set; }
        public string FilingFee5 { get; set; }
        public string FilingFee6 { get; set; }
        /// <summary>
        /// Each CRNT property maps by its own name to a column separate from its plain counterpart.
        /// Setting one leaves the other untouched.
        /// </summary>
        public string CRNTPrepFee { get; set; }
        public string CRNTEFileFee { get; set; }
        public string CRNTFilingFee1 { get; set; }
        public string CRNTFilingFee2 { get; set; }
        public string CRNTFilingFee3 { get; set; }
        public string SWCOTaxpayerID { get; set; }
        public string CRNTFilingFee4 { get; set; }
        public string CRNTFilingFee5 { get; set; }
        public string CRNTFilingFee6 { get; set; }
        /// <summary>
        /// FilingFee7 and CRNTFilingFee7 come after the taxpayer id in the class, but order plays
        /// no part in mapping, since each pairs with its column by name.
        /// </summary>
        public string FilingFee7 { get; set; }
        public string CRNTFilingFee7 { get; set; }
        public string Filler1 { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
    }
}
