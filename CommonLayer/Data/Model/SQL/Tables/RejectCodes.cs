/*
 * Maps one row of the reject code table: a reject type and a state code go with each reject code
 * and its description, followed by audit columns and free-text comments and notes.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [REJECT_CODES] table
    /// </summary>
    public class RejectCodes : BaseTableModel
    {
        /// <summary>
        /// The property keeps the lower-case "id" spelling; [Column] binds it to REJECT_CODESID
        /// whatever the property's casing.
        /// </summary>
        [Column("REJECT_CODESID")]
        public int RejectCodesid { get; set; }
        [Column("REJECT_TYPE")]
        public string RejectType { get; set; }
        [Column("STATE_CODE")]
        public string StateCode { get; set; }
        [Column("REJECT_CODE")]
        public string RejectCode { get; set; }
        [Column("REJECT_DESCRIPTION")]
        public string RejectDescription { get; set; }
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
