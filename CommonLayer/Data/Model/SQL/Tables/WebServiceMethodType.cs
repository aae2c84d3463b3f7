/*
 * Describes one web-service method: the service type it belongs to, by ID and by name, the
 * method's name and description, XML request, response and schema text, and a text active flag.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [WEB_SERVICE_METHODTYPE] table
    /// </summary>
    public class WebServiceMethodType : BaseTableModel
    {
        [Column("WEB_SERVICE_METHODTYPEID")]
        public int WebServiceMethodTypeID { get; set; }
        /// <summary>
        /// This is the same column name that WebServiceType uses for its own ID.
        /// </summary>
        [Column("WEB_SERVICETYPEID")]
        public int WebServiceTypeID { get; set; }
        public string ServiceType { get; set; }
        public string MethodName { get; set; }
        public string MethodDescription { get; set; }
        public string XMLRequest { get; set; }
        public string XMLResponse { get; set; }
        public string XMLSchema { get; set; }
        public string Active { get; set; }
    }
}
