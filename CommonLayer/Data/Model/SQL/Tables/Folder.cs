/*
 * Maps one entry of a folder tree in which files and folders share a table, with IsFolder telling
 * them apart and ParentFolderID naming the containing entry. Properties map by name, with no
 * Column attributes.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [Folder] table
    /// </summary>
    public class Folder : BaseTableModel
    {
        public long FolderID { get; set; }
        /// <summary>
        /// Non-nullable long, so a top-level entry must store some parent value instead of null.
        /// </summary>
        public long ParentFolderID { get; set; }
        public string FolderName { get; set; }
        public bool IsFolder { get; set; }
        public string FilePath { get; set; }
        public string FileExt { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public bool ReadPermission { get; set; }
        public bool WritePermission { get; set; }
        public bool IsActive { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// Typed as object, so any value can be assigned, and callers must cast it back to the type
        /// they expect.
        /// </summary>
        public object Data { get; set; }
        public int OfficeID { get; set; }
        public bool IsScanned { get; set; }
    }
}
