/*
 * Holds one acknowledgement record as plain get/set properties with no logic, so every rule about
 * its values lives in the code that fills and reads it. A [Column] attribute appears only where
 * the database column name differs from the property name; the other properties carry no
 * attribute. The int, float and DateTime members are value types, so they never hold null: an
 * unset number reads 0 and an unset date reads DateTime.MinValue.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ACKMEF] table
    /// </summary>
    public class AckMef : BaseTableModel
    {
        public int AckMefID { get; set; }
        public int ReturnID { get; set; }
        public string AckType { get; set; }
        public string SubmissionID { get; set; }
        public string EFIN { get; set; }
        public string TaxYear { get; set; }
        public string GovernmentCode { get; set; }
        public string SubmissionType { get; set; }
        public string SubmissionCategory { get; set; }
        public string ElectronicPostMark { get; set; }
        public string AcceptanceStatus { get; set; }
        public string ContainedAlerts { get; set; }
        public DateTime StatusDate { get; set; }
        public string IRSSubmissionID { get; set; }
        public int StateSubmissionCopyCount { get; set; }
        public string TIN { get; set; }
        public DateTime IRSReceiveDate { get; set; }
        public string FilingTypeDescription { get; set; }
        public DateTime TaxPeriodDate { get; set; }
        public string PaymentIndicator { get; set; }
        public string CompletedValidation { get; set; }
        /// <summary>
        /// The embedded and computed CRC values are stored side by side as strings, and nothing
        /// here compares them.
        /// </summary>
        public string EmbeddedCRC { get; set; }
        public string ComputedCRC { get; set; }
        /// <summary>
        /// TaxableIncome, TotalTax and NetIncomeLoss are float, which keeps about seven significant
        /// digits, so 123456.78 is held as 123456.78125.
        /// </summary>
        public float TaxableIncome { get; set; }
        public float TotalTax { get; set; }
        public float NetIncomeLoss { get; set; }
        [Column("RESERVEDIPADDRESSCD")]
        public string ReservedIPAddressCode { get; set; }
        public float ExpectedRefund { get; set; }
        public float BalanceDue { get; set; }
        public string DateOfBirthValidityCode { get; set; }
        [Column("PINPRESENTCD")]
        public string PINPresentCode { get; set; }
        [Column("ITINMISMATCHCD")]
        public string ITINMismatchCode { get; set; }
        public string SubmissionVersion { get; set; }
        public string ValidatingSchemaVersion { get; set; }
        [Column("EXTERNAL_REFERENCEID")]
        public string ExternalReferenceID { get; set; }
        /// <summary>
        /// The whole acknowledgement document is stored as one text value in ACK_XML, next to the
        /// separate fields above.
        /// </summary>
        [Column("ACK_XML")]
        public string AckXML { get; set; }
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
