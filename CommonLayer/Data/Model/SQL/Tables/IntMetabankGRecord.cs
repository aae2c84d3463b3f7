/*
 * Maps one row of INT_METABANK_G_RECORD: status and office columns, a type and subtype, and
 * RESPONSE_CODE, FILENAME_DATA and ERROR_DETAILS, all held as strings.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_METABANK_G_RECORD] table
    /// </summary>
    public class IntMetabankGRecord : BaseTableModel
    {
        /// <summary>
        /// The id property and column carry FILERESPONSE rather than the class name's letter; the
        /// attribute string alone decides the column read.
        /// </summary>
        [Column("INT_METABANK_FILERESPONSE_RECORDID")]
        public int IntMetabankFileresponseRecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        [Column("RESPONSE_CODE")]
        public string ResponseCode { get; set; }
        [Column("FILENAME_DATA")]
        public string FilenameData { get; set; }
        [Column("ERROR_DETAILS")]
        public string ErrorDetails { get; set; }
        public string XMLResponse { get; set; }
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
