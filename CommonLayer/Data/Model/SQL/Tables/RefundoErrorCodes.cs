/*
 * Maps one row of the refund error code table, pairing an error code string with its description
 * and record type, plus the shared add/update audit columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [REFUNDO_ERROR_CODES] table
    /// </summary>
    public class RefundoErrorCodes : BaseTableModel
    {
        [Column("REFUNDO_ERROR_CODESID")]
        public int RefundoErrorCodesID { get; set; }
        [Column("ERROR_CODE")]
        public string ErrorCode { get; set; }
        [Column("ERROR_DESCRIPTION")]
        public string ErrorDescription { get; set; }
        [Column("RECORD_TYPE")]
        public string RecordType { get; set; }
        /// <summary>
        /// AddInt has no attribute and binds by name, unlike its UPDINT counterpart, which [Column]
        /// maps to UpdateInt.
        /// </summary>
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
