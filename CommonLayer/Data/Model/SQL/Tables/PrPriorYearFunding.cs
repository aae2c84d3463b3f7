/*
 * Maps one row of the prior-year funding table onto a plain object. Each [Column] attribute
 * supplies the exact column name, spaces included, for a property whose C# name cannot contain
 * spaces. Apart from the integer key, every column is held as a string, including dates, amounts
 * and yes/no values, so callers must parse them before use.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [PR_PRIOR_YEAR_FUNDING] table
    /// </summary>
    public class PrPriorYearFunding : BaseTableModel
    {
        [Column("PR_PRIOR_YEAR_FUNDINGID")]
        public int PRPriorYearFundingID { get; set; }
        [Column("Transmitter EFIN")]
        public string TransmitterEFIN { get; set; }
        /// <summary>
        /// The column name ends in a space. The attribute string must match the database name
        /// character for character, so trimming it would bind the property to a different column
        /// name.
        /// </summary>
        [Column("Partner Product Code ")]
        public string PartnerProductCode { get; set; }
        [Column("SSB EFIN")]
        public string SSBEFIN { get; set; }
        [Column("Sub SSB EFIN")]
        public string SubSSBEFIN { get; set; }
        [Column("SB EFIN")]
        public string ServiceBureauEFIN { get; set; }
        [Column("ERO EFIN")]
        public string EROEFIN { get; set; }
        [Column("ERO Business Owner Name")]
        public string EROBusinessOwnerName { get; set; }
        [Column("ERO Business Name")]
        public string EROBusinessName { get; set; }
        [Column("EFIN Owner Name")]
        public string EFINOwnerName { get; set; }
        [Column("Office ID")]
        public string OfficeID { get; set; }
        /// <summary>
        /// PTIN and SSN carry no attribute, so they rely on the property name itself matching the
        /// column.
        /// </summary>
        public string PTIN { get; set; }
        [Column("Application Reference Number")]
        public string ApplicationReferenceNumber { get; set; }
        [Column("Taxpayer Name")]
        public string TaxpayerName { get; set; }
        public string SSN { get; set; }
        [Column("Product Name")]
        public string ProductName { get; set; }
        /// <summary>
        /// Dates here are strings, so the type enforces no format; comparing or sorting them needs
        /// parsing first.
        /// </summary>
        [Column("Application Created Date")]
        public string ApplicationCreatedDate { get; set; }
        [Column("IRS ACK Date")]
        public string IRSACKDate { get; set; }
        [Column("Expected ACH Date")]
        public string ExpectedACHDate { get; set; }
        [Column("Application Status")]
        public string ApplicationStatus { get; set; }
        /// <summary>
        /// Refund amounts and fees are strings too, so any arithmetic on them needs a conversion
        /// step first.
        /// </summary>
        [Column("Expected IRS Refund Amount")]
        public string ExpectedIRSRefundAmount { get; set; }
        [Column("Actual IRS Refund Amount")]
        public string ActualIRSRefundAmount { get; set; }
        [Column("IRS Funding Date")]
        public string IRSFundingDate { get; set; }
        [Column("Expected State Refund Amount")]
        public string ExpectedStateRefundAmount { get; set; }
        [Column("Actual State Refund Amount")]
        public string ActualStateRefundAmount { get; set; }
        [Column("Site Preparation Fee")]
        public string SitePreparationFee { get; set; }
        [Column("Disbursement Type")]
        public string DisbursementType { get; set; }
        [Column("DAN Check Number")]
        public string DANCheckNumber { get; set; }
        [Column("FCA Applied")]
        public string FCAApplied { get; set; }
        [Column("FCA Approved ")]
        public string FCAApproved { get; set; }
        [Column("FCA Loan Amount")]
        public string FCALoanAmount { get; set; }
        /// <summary>
        /// A C# identifier cannot start with a digit, so the column beginning with 1040 is bound to
        /// Prefix1040 through the attribute.
        /// </summary>
        [Column("1040 Prefix")]
        public string Prefix1040 { get; set; }
    }
}
