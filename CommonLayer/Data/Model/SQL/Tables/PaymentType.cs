/*
 * Maps one row of the PAYMENT_TYPE table to an id, a type code, a description and audit fields.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [PAYMENT_TYPE] table
    /// </summary>
    public class PaymentType : BaseTableModel
    {
        [Column("PAYMENT_TYPEID")]
        public int PaymentTypeID { get; set; }
        /// <summary>
        /// The property cannot be named PaymentType, because C# forbids a member sharing its
        /// enclosing class name. It is called TypePayment and reaches PAYMENT_TYPE through this
        /// attribute.
        /// </summary>
        [Column("PAYMENT_TYPE")]
        public string TypePayment { get; set; }
        [Column("PAYMENT_DESC")]
        public string PaymentDescription { get; set; }
        /// <summary>
        /// AddInt binds by name, while UpdateInt below relies on its attribute.
        /// </summary>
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
