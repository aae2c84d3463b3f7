/*
 * Maps one row of the Return table. It ties a return to its office, client, return type,
 * application and session IDs, and holds its status, RefundAmt value, IsArc flag and date, and the
 * XML with its schema file name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Return] table
    /// </summary>
    public class Return : BaseTableModel
    {
        public int ReturnID { get; set; }
        /// <summary>
        /// SSN is an int here, whereas several other tables keep SSN as a string, so joining across
        /// them needs a conversion.
        /// </summary>
        public int SSN { get; set; }
        public int ReturnTypeID { get; set; }
        public int OfficeID { get; set; }
        public string BankProduct { get; set; }
        public bool Active { get; set; }
        public int CreatedSessionID { get; set; }
        public int UpdatedSessionID { get; set; }
        public int ClientID { get; set; }
        public int Status { get; set; }
        public int ApplicationID { get; set; }
        public string EFIN { get; set; }
        [Column("RefundAmt")]
        public float RefundAmount { get; set; }
        public bool IsArc { get; set; }
        public DateTime ArcDate { get; set; }
        public int UploadMefID { get; set; }
        public bool ProcessPackage { get; set; }
        public string SchemaFile { get; set; }
        public string XML { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// CanResubmit is a string, not a bool, just as on ReturnType.
        /// </summary>
        public string CanResubmit { get; set; }
    }
}
