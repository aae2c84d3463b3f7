/*
 * Holds one row of a temporary per-office software package table. It carries the office's service
 * bureau, its package name and a set of e-file credit counters. Every property goes through a
 * Column attribute except OfficeID.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TEMP_RDLC_GET_OFFICES_WITH_SOFTWARE_PACKAGES_PAY_PER_RETURN] table
    /// </summary>
    public class TempRdlcGetOfficesWithSoftwarePackagesPayPerReturn : BaseTableModel
    {
        [Column("TEMP_RDLC_GET_OFFICES_WITH_SOFTWARE_PACKAGES_PAY_PER_RETURNID")]
        public int TempRdlcGetOfficesWithSoftwarePackagesPayPerReturnID { get; set; }
        public int OfficeID { get; set; }
        [Column("OFFICE_NAME")]
        public string OfficeName { get; set; }
        [Column("OFFICE_SERVICE_BUREAU")]
        public string OfficeServiceBureau { get; set; }
        [Column("SOFTWARE_PACKAGE")]
        public string SoftwarePackage { get; set; }
        /// <summary>
        /// The credit counters are plain ints, and the model keeps no relation between current
        /// count, manual count, used, purchased and balance due. Any such arithmetic belongs to the
        /// code that fills or reads these rows.
        /// </summary>
        [Column("CURRENT_EFILE_CREDIT_COUNT")]
        public int CurrentEfileCreditCount { get; set; }
        [Column("EFILE_CREDIT_MANUAL_COUNT")]
        public int EfileCreditManualCount { get; set; }
        [Column("EFILE_CREDIT_USED_YTD")]
        public int EfileCreditUsedYtd { get; set; }
        [Column("EFILE_CREDIT_PURCHASED_OR_ADDED_YTD")]
        public int EfileCreditPurchasedOrAddedYtd { get; set; }
        [Column("EFILE_CREDIT_BALANCE_DUE")]
        public int EfileCreditBalanceDue { get; set; }
        [Column("LAST_AUTHORIZE_NET_PURCHASE_DATE")]
        public string LastAuthorizeNetPurchaseDate { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
    }
}
