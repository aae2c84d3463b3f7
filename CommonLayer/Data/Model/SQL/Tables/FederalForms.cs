/*
 * Maps one row of the federal forms table for BaseTableModel.GetValue, which finds each property
 * by its Column attribute name, or by its own name where there is none, comparing without case.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [FEDERAL_FORMS] table
    /// </summary>
    public class FederalForms : BaseTableModel
    {
        /// <summary>
        /// The attribute name has no underscore before ID, so a lookup by FEDERAL_FORMS_ID finds
        /// nothing and returns null.
        /// </summary>
        [Column("FEDERAL_FORMSID")]
        public int FederalFormsID { get; set; }
        [Column("RETURN_TYPE_ID")]
        public int ReturnTypeID { get; set; }
        [Column("FORM_NAME")]
        public string FormName { get; set; }
        [Column("FORM_STATUS")]
        public string FormStatus { get; set; }
        [Column("CONTACT_PHONE")]
        public string ContactPhone { get; set; }
        [Column("CONTACT_NAME")]
        public string ContactName { get; set; }
        [Column("CONTACT_EMAIL_ADDRESS")]
        public string ContactEmailAddress { get; set; }
        [Column("SOFTWARE_ID")]
        public string SoftwareId { get; set; }
        /// <summary>
        /// These DateTime properties are not nullable, so GetValue always returns text in the
        /// yyyy-MM-ddTHH:mm:ss pattern for them, even when a row never set them.
        /// </summary>
        [Column("ATS_APPROVAL_DATE")]
        public DateTime AtsApprovalDate { get; set; }
        [Column("REGISTRATION_BEGIN_DATE")]
        public DateTime RegistrationBeginDate { get; set; }
        [Column("REGISTRATION_END_DATE")]
        public DateTime RegistrationEndDate { get; set; }
        [Column("TESTING_DEADLINE_DATE")]
        public DateTime TestingDeadlineDate { get; set; }
        [Column("TESTING_INITIAL_SUBMISSION_DATE")]
        public DateTime TestingInitialSubmissionDate { get; set; }
        public string Country { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Comments { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Matched by its own upper-case name, which already equals the column, so it needs no
        /// attribute.
        /// </summary>
        public string ALLOW_RESUBMIT { get; set; }
    }
}
