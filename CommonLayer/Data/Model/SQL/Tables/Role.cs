/*
 * Maps one role with its name, description and IsPredefined flag, plus create, update and delete
 * audit fields. CreatedByUserId and CreatedBy are two separate int columns, and IsDeleted,
 * DeletedDate and DeletedBy are ordinary columns of the row.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Role] table
    /// </summary>
    public class Role : BaseTableModel
    {
        public int RoleID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsPredefined { get; set; }
        public int CreatedByUserId { get; set; }
        public int UpdatedSessionID { get; set; }
        public DateTime CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public DateTime UpdatedDate { get; set; }
        public int UpdatedBy { get; set; }
        public DateTime DeletedDate { get; set; }
        public int DeletedBy { get; set; }
        public bool IsDeleted { get; set; }
    }
}
