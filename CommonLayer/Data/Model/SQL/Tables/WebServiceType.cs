/*
 * Holds one service endpoint: its type, its URL, a token, the number of minutes that token lasts,
 * and when it was last obtained.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [WEB_SERVICETYPE] table
    /// </summary>
    public class WebServiceType : BaseTableModel
    {
        [Column("WEB_SERVICETYPEID")]
        public int WebServiceTypeID { get; set; }
        public string ServiceType { get; set; }
        public string URL { get; set; }
        public string Token { get; set; }
        [Column("TOKEN_EXPIRE_MINUTES")]
        public int TokenExpireMinutes { get; set; }
        [Column("LAST_TOKEN_DATE")]
        public DateTime LastTokenDate { get; set; }
    }
}
