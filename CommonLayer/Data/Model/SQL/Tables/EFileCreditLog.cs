/*
 * Records one change to an office's e-file credit count, tied to an office, a return and a client,
 * with the count before and after and the credits used, added and removed. Each property with a
 * Column attribute is bound to the upper-case column named there, while unattributed ones such as
 * OfficeID keep their own name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [EFILE_CREDIT_LOG] table
    /// </summary>
    public class EFileCreditLog : BaseTableModel
    {
        [Column("EFILE_CREDIT_LOGID")]
        public int EfileCreditLogID { get; set; }
        public int OfficeID { get; set; }
        public int ReturnID { get; set; }
        public int ClientID { get; set; }
        /// <summary>
        /// The before and after counts sit on the same row, so each entry can be read without
        /// looking up earlier entries; the model itself computes neither count.
        /// </summary>
        [Column("OFFICE_PREVIOUS_EFILE_CREDIT_COUNT")]
        public int OfficePreviousEfileCreditCount { get; set; }
        [Column("EFILE_CREDITS_USED")]
        public int EfileCreditsUsed { get; set; }
        [Column("EFILE_CREDITS_ADDED")]
        public int EfileCreditsAdded { get; set; }
        [Column("EFILE_CREDIT_REMOVED")]
        public int EfileCreditRemoved { get; set; }
        [Column("OFFICE_UPDATED_EFILE_CREDIT_COUNT")]
        public int OfficeUpdatedEfileCreditCount { get; set; }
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
