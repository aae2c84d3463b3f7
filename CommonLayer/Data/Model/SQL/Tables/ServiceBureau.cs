/*
 * Maps one service bureau: its name and parent bureau ID, create/update/delete audit fields,
 * email, master and reseller settings, account balance, fee settings and add/update audit columns.
 * Money values such as balance, multiplier and fees are floats, while the two split fees are ints.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ServiceBureau] table
    /// </summary>
    public class ServiceBureau : BaseTableModel
    {
        public int ServiceBureauID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// ParentServiceBureauId is an int and cannot hold null, so an unset value reads as 0.
        /// </summary>
        [Column("Parent_ServiceBureauId")]
        public int ParentServiceBureauId { get; set; }
        public DateTime CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public DateTime UpdatedDate { get; set; }
        public int UpdatedBy { get; set; }
        public DateTime DeletedDate { get; set; }
        public int DeletedBy { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// The Email column is bound to the longer EmailAddress property.
        /// </summary>
        [Column("Email")]
        public string EmailAddress { get; set; }
        public bool IsMaster { get; set; }
        public float AccountBalance { get; set; }
        public string MasterEFIN { get; set; }
        /// <summary>
        /// Active and Reseller are ints rather than bools, unlike IsMaster and IsDeleted.
        /// </summary>
        public int Active { get; set; }
        public int Reseller { get; set; }
        public float Multiplier { get; set; }
        [Column("SB_SPLIT_FEE")]
        public int SBSplitFee { get; set; }
        [Column("ERO_SPLIT_FEE")]
        public int EroSplitFee { get; set; }
        [Column("SB_FEE")]
        public float SBFee { get; set; }
        [Column("SOFTWARE_FEE")]
        public float SoftwareFee { get; set; }
        /// <summary>
        /// CAN_CHANGE_SBFEE is held as a string, not a bool.
        /// </summary>
        [Column("CAN_CHANGE_SBFEE")]
        public string CanChangeSbfee { get; set; }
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
