/*
 * Maps one software package held under a service bureau ID. It carries the package code and
 * description, Active and PAY_PER_RETURN values as strings, price and credit settings, a set of
 * per-package fees, and the audit protection fee with its split settings. Money values are floats,
 * while package credits and the ERO split percent are ints.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [SOFTWARE_PACKAGES] table
    /// </summary>
    public class SoftwarePackages : BaseTableModel
    {
        [Column("SOFTWARE_PACKAGESID")]
        public int SoftwarePackagesID { get; set; }
        public int ServiceBureauID { get; set; }
        [Column("PACKAGE_CODE")]
        public string PackageCode { get; set; }
        [Column("PACKAGE_DESC")]
        public string PackageDesc { get; set; }
        [Column("MORE_DETAIL")]
        public string MoreDetail { get; set; }
        public string Active { get; set; }
        [Column("PAY_PER_RETURN")]
        public string PayPerReturn { get; set; }
        [Column("PACKAGE_PRICE")]
        public float PackagePrice { get; set; }
        [Column("EFILE_CREDIT_PRICE")]
        public float EfileCreditPrice { get; set; }
        [Column("EFILE_CREDIT_ADDON")]
        public float EfileCreditAddon { get; set; }
        /// <summary>
        /// PACKAGE_CREDITS is an int count, unlike the float price fields around it.
        /// </summary>
        [Column("PACKAGE_CREDITS")]
        public int PackageCredits { get; set; }
        [Column("TECH_FEE")]
        public float TechFee { get; set; }
        [Column("TRAN_FEE")]
        public float TranFee { get; set; }
        [Column("SERVICE_BUREAU_FEE")]
        public float ServiceBureauFee { get; set; }
        [Column("SOFTWARE_FEE")]
        public float SoftwareFee { get; set; }
        [Column("TRANSMITTER_FEE")]
        public float TransmitterFee { get; set; }
        [Column("DOCUMENT_PREP_FEE")]
        public float DocumentPrepFee { get; set; }
        [Column("AUDIT_PROTECTION_FEE")]
        public float AuditProtectionFee { get; set; }
        [Column("AUDIT_PROTECTION_FEE_ADDON")]
        public float AuditProtectionFeeAddon { get; set; }
        /// <summary>
        /// The split flag and split type are strings. Whether the percent or the fixed-amount
        /// column below applies is decided by the code that reads them, not by this class.
        /// </summary>
        [Column("AUDIT_PROTECTION_FEE_SPLIT")]
        public string AuditProtectionFeeSplit { get; set; }
        [Column("AUDIT_PROTECTION_FEE_SPLIT_TYPE")]
        public string AuditProtectionFeeSplitType { get; set; }
        /// <summary>
        /// The ERO percent is an int, so it holds whole numbers only; the fixed amount beside it is
        /// a float.
        /// </summary>
        [Column("AUDIT_PROTECTION_FEE_SPLIT_ERO_PERCENT")]
        public int AuditProtectionFeeSplitEroPercent { get; set; }
        [Column("AUDIT_PROTECTION_FEE_SPLIT_ERO_FIXED_AMOUNT")]
        public float AuditProtectionFeeSplitEroFixedAmount { get; set; }
        /// <summary>
        /// The transmitter portion is its own float column and is not derived from the other fee
        /// fields in this class.
        /// </summary>
        [Column("TRANSMITTER_PORTION_OF_AUDIT_PROTECTION_FEE")]
        public float TransmitterPortionOfAuditProtectionFee { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Comments { get; set; }
        public string Notes { get; set; }
    }
}
