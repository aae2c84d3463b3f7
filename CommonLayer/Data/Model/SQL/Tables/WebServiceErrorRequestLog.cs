/*
 * Holds one logged web-service exchange: the user name, the service and method type, the IP
 * address, the request and response bodies in both XML and JSON form, and who added or updated the
 * entry and when.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [WEB_SERVICE_ERROR_REQUEST_LOG] table
    /// </summary>
    public class WebServiceErrorRequestLog : BaseTableModel
    {
        /// <summary>
        /// The key column spells out the full table name, and this attribute maps it onto
        /// WebServiceErrorRequestLogID.
        /// </summary>
        [Column("WEB_SERVICE_ERROR_REQUEST_LOGID")]
        public int WebServiceErrorRequestLogID { get; set; }
        public string Username { get; set; }
        public string ServiceType { get; set; }
        public string MethodType { get; set; }
        public string IPAddress { get; set; }
        public string XMLRequest { get; set; }
        public string XMLResponse { get; set; }
        public string JsonRequest { get; set; }
        public string JsonResponse { get; set; }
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
