/*
 * Holds one record of code limits and fees for a Mailbox. Every value is a string, so a caller has
 * to parse each one before comparing or adding it. Three properties carry [Column] because their
 * names are spelled out longer than the shortened column names; the others use their own names.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [AtlasRalQikCode] table
    /// </summary>
    public class AtlasRalQikCode : BaseTableModel
    {
        public string Mailbox { get; set; }
        public string RALQIKCode { get; set; }
        public string RALMinimum { get; set; }
        public string RALMaximum { get; set; }
        public string RAFFEE { get; set; }
        public string TransmitterFEE { get; set; }
        public string NTSTechFee { get; set; }
        public string NTSXMTFEE { get; set; }
        public string NTSQIKFee { get; set; }
        public string NTSPRPFee { get; set; }
        [Column("NTSOTHFEE")]
        public string NTSOtherFee { get; set; }
        [Column("SERBURFEE")]
        public string ServiceBureauFee { get; set; }
        [Column("CHKPRCFEE")]
        public string CheckPercentageFee { get; set; }
        public string LegalShieldFee { get; set; }
        public string AuditShieldFee { get; set; }
        public string MoneyTransferFee { get; set; }
        public string CreditRestoreFee { get; set; }
    }
}
