/*
 * Holds one row of the [JSON_AUTHTOKEN] table, pairing a token string with its expiry and the
 * common audit fields; Column attributes map the properties whose names differ from the upper-case
 * columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [JSON_AUTHTOKEN] table
    /// </summary>
    public class JsonAuthtoken : BaseTableModel
    {
        [Column("JSON_AUTHTOKENID")]
        public int JsonAuthTokenID { get; set; }
        public string Client { get; set; }
        public string AuthToken { get; set; }
        [Column("TOKEN_EXPIRES")]
        public DateTime TokenExpires { get; set; }
        /// <summary>
        /// Stored as text rather than bool, so callers compare it against a string value instead of
        /// testing it as a flag.
        /// </summary>
        [Column("TOKEN_ACTIVE")]
        public string TokenActive { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
        public string Comments { get; set; }
    }
}
