/*
 * Maps one row of the INT_RCB_1_RECORD table. Apart from the id, OfficeID and the three DateTime
 * columns, every property is a string, including fees, amounts, dates and flags. The class stores
 * field text exactly as given and leaves parsing and validation to its callers. Many properties
 * have no [Column] attribute and map to columns of the same name, while others map to abbreviated
 * names such as GROSSAMT or CHKDATE. It shares RecordType, SubType, Master, EFIN, PSSN, HDRFiller
 * and RecordData with the other numbered RCB record classes.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_RCB_1_RECORD] table
    /// </summary>
    public class IntRcb1Record : BaseTableModel
    {
        [Column("INT_RCB_1_RECORDID")]
        public int IntRcb1RecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        [Column("RECTYPE")]
        public string RecordType { get; set; }
        public string SubType { get; set; }
        /// <summary>
        /// The Filler and Reserved properties are ordinary mapped columns like the rest. Dropping
        /// one from the class stops that column from being read or written through it.
        /// </summary>
        public string Filler0 { get; set; }
        public string Master { get; set; }
        public string EFIN { get; set; }
        public string PSSN { get; set; }
        public string HDRFiller { get; set; }
        [Column("CHKTYPE")]
        public string CheckType { get; set; }
        public string StateTax { get; set; }
        public string PrepFee { get; set; }
        public string FilingFee1 { get; set; }
        public string Filler1 { get; set; }
        public string FinanceFee { get; set; }
        public string Filler2 { get; set; }
        public string Wfee { get; set; }
        public string Sfee { get; set; }
        /// <summary>
        /// GrossAmount and CheckDate are strings, so amounts and dates arrive unparsed and must be
        /// converted before arithmetic or date comparison.
        /// </summary>
        [Column("GROSSAMT")]
        public string GrossAmount { get; set; }
        [Column("CHKDATE")]
        public string CheckDate { get; set; }
        public string APR { get; set; }
        /// <summary>
        /// IsReissue is a string flag, not a bool, so checks must compare against the stored text.
        /// </summary>
        public string IsReissue { get; set; }
        public string SSSN { get; set; }
        public string CHQPRNFlag { get; set; }
        public string Filler3 { get; set; }
        public string PayToName { get; set; }
        public string CHQName { get; set; }
        public string Filler4 { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        [Column("ZIP")]
        public string ZipCode { get; set; }
        public string FilingFee2 { get; set; }
        [Column("ELECFEE")]
        public string ElectronicFee { get; set; }
        public string Auth { get; set; }
        public string RNCode { get; set; }
        [Column("STFEE")]
        public string StateFee { get; set; }
        public string DCN { get; set; }
        /// <summary>
        /// The attribute spellings here differ from the property names (TPFEEEFINNAME against
        /// TPFEEEFIName), so the attribute, not the property name, decides the column.
        /// </summary>
        [Column("TPFEEEFINNAME")]
        public string TPFEEEFIName { get; set; }
        [Column("EFFEEEFINNAME")]
        public string EFileFeeEFINName { get; set; }
        public string FFEE1Name { get; set; }
        public string FFEE2Name { get; set; }
        /// <summary>
        /// CompanyBank1, CompanyBank2 and Company1Amount map to the short CO-prefixed columns.
        /// There is one company amount column, CO1AMT.
        /// </summary>
        [Column("COBANK1")]
        public string CompanyBank1 { get; set; }
        [Column("CO1AMT")]
        public string Company1Amount { get; set; }
        [Column("COBANK2")]
        public string CompanyBank2 { get; set; }
        [Column("LOANPMTS")]
        public string LoanPayments { get; set; }
        public string SoundEx { get; set; }
        public string CardNumber { get; set; }
        public string CHQSeq { get; set; }
        public string InstrumentDX { get; set; }
        [Column("PMTID")]
        public string PaymentID { get; set; }
        [Column("RECEFIN")]
        public string RecordedEFIN { get; set; }
        public string FilingFee3 { get; set; }
        [Column("CHQNETAMT")]
        public string CHQNetAmount { get; set; }
        public string IsPREAck { get; set; }
        public string Reserved01 { get; set; }
        public string Reserved02 { get; set; }
        public string IssueID { get; set; }
        /// <summary>
        /// The FFEE3 to FFEE7 name columns and FilingFee4 to FilingFee7 have no attributes and map
        /// by their own names. Property order has no bearing on which column each one maps to.
        /// </summary>
        public string FFEE3EFINName { get; set; }
        public string FilingFee4 { get; set; }
        public string FFEE4EFINName { get; set; }
        public string FilingFee5 { get; set; }
        public string FFEE5EFINName { get; set; }
        public string FilingFee6 { get; set; }
        public string FFEE6EFINName { get; set; }
        public string Reserved { get; set; }
        /// <summary>
        /// RETIRED_SWCOOFFCID maps to RetiredSwcooffcid. SWCOOfficeID below maps by its own name to
        /// a separate column.
        /// </summary>
        [Column("RETIRED_SWCOOFFCID")]
        public string RetiredSwcooffcid { get; set; }
        [Column("DISBREF")]
        public string DisbursementReference { get; set; }
        public string FFEE7EFINName { get; set; }
        public string FilingFee7 { get; set; }
        public string Filler5 { get; set; }
        /// <summary>
        /// The three service groups repeat the same four columns (id, payee id, name, amount), with
        /// the number in the column prefix. PRVSRVC1ID and SRVC1REC exist only for the first
        /// service.
        /// </summary>
        [Column("SRVC1ID")]
        public string Service1ID { get; set; }
        [Column("SRVC1PAYEEID")]
        public string Service1PayeeID { get; set; }
        [Column("SRVC1NAME")]
        public string Service1Name { get; set; }
        [Column("SRVC1AMT")]
        public string Service1Amount { get; set; }
        [Column("SRVC2ID")]
        public string Service2ID { get; set; }
        [Column("SRVC2PAYEEID")]
        public string Service2PayeeID { get; set; }
        [Column("SRVC2NAME")]
        public string Service2Name { get; set; }
        [Column("SRVC2AMT")]
        public string Service2Amount { get; set; }
        [Column("SRVC3ID")]
        public string Service3ID { get; set; }
        [Column("SRVC3PAYEEID")]
        public string Service3PayeeID { get; set; }
        [Column("SRVC3NAME")]
        public string Service3Name { get; set; }
        [Column("SRVC3AMT")]
        public string Service3Amount { get; set; }
        [Column("PRVSRVC1ID")]
        public string PreviousService1ID { get; set; }
        [Column("SRVC1REC")]
        public string Service1Rec { get; set; }
        public string SWCOTaxpayerID { get; set; }
        public string SWCOOfficeID { get; set; }
        public string Filler6 { get; set; }
        /// <summary>
        /// RecordData maps to RECORD_DATA and is a plain string, with no length or format enforced
        /// by this class.
        /// </summary>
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
