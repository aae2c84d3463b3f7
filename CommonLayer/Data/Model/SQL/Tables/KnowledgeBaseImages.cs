/*
 * Holds one image row of the [KNOWLEDGE_BASE_IMAGES] table, keyed by its own id and tied to a
 * KnowledgeBase row by KnowledgeBaseID, which maps to the same KNOWLEDGE_BASEID column name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [KNOWLEDGE_BASE_IMAGES] table
    /// </summary>
    public class KnowledgeBaseImages : BaseTableModel
    {
        [Column("KNOWLEDGE_BASE_IMAGESID")]
        public int KnowledgeBaseImagesID { get; set; }
        [Column("KNOWLEDGE_BASEID")]
        public int KnowledgeBaseID { get; set; }
        [Column("IMAGE_TITLE")]
        public string ImageTitle { get; set; }
        [Column("IMAGE_CONTENT_TYPE")]
        public string ImageContentType { get; set; }
        /// <summary>
        /// The whole image is held in memory as a byte array, and its content type is kept
        /// alongside it as text in ImageContentType.
        /// </summary>
        [Column("IMAGE_DATA")]
        public byte[] ImageData { get; set; }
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
