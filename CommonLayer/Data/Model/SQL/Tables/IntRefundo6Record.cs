/*
 * Holds one row of INT_REFUNDO_6_RECORD: check details (number, transaction date, amount, type,
 * authorization and sequence numbers) for a primary and secondary SSN under the master and tax
 * office EFINs. Each value besides the key, OfficeID and the three timestamps is a string.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_REFUNDO_6_RECORD] table
    /// </summary>
    public class IntRefundo6Record : BaseTableModel
    {
        [Column("INT_REFUNDO_6_RECORDID")]
        public int IntRefundo6RecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        [Column("PRIMARY_SSN")]
        public string PrimarySSN { get; set; }
        [Column("SECONDARY_SSN")]
        public string SecondarySSN { get; set; }
        [Column("MASTER_EFIN")]
        public string MasterEfin { get; set; }
        [Column("TAX_OFFICE_EFIN")]
        public string TaxOfficeEfin { get; set; }
        /// <summary>
        /// Filler0, like OfficeID, Type and SubType above, has no attribute and binds by property
        /// name.
        /// </summary>
        public string Filler0 { get; set; }
        [Column("CHECK_NUMBER")]
        public string CheckNumber { get; set; }
        /// <summary>
        /// TransactionDate is text while ProcessDate above is a DateTime bound to PROCDTE; they are
        /// distinct columns and only ProcessDate is typed.
        /// </summary>
        [Column("TRANSACTION_DATE")]
        public string TransactionDate { get; set; }
        /// <summary>
        /// CheckAmount is text, so totals need parsing: "50" + "25" yields "5025", not 75.
        /// </summary>
        [Column("CHECK_AMOUNT")]
        public string CheckAmount { get; set; }
        [Column("CHECK_TYPE")]
        public string CheckType { get; set; }
        [Column("AUTHORIZATION_NUMBER")]
        public string AuthorizationNumber { get; set; }
        [Column("SEQUENCE_NUMBER")]
        public string SequenceNumber { get; set; }
        [Column("TAXPAYER_ID")]
        public string TaxpayerID { get; set; }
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
