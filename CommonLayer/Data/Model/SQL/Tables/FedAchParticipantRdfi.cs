/*
 * Maps one row of the routing-number table onto properties that BaseTableModel.GetValue reads back
 * by column name. Where a Column attribute is present only its name matches, so
 * GetValue("ROUTING_TRANSIT_NUMBER") finds RoutingTransitNumber while
 * GetValue("RoutingTransitNumber") returns null.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [FED_ACH_PARTICIPANT_RDFI] table
    /// </summary>
    public class FedAchParticipantRdfi : BaseTableModel
    {
        [Column("FED_ACH_PARTICIPANT_RDFIID")]
        public int FedAchParticipantRdfiID { get; set; }
        [Column("ROUTING_TRANSIT_NUMBER")]
        public string RoutingTransitNumber { get; set; }
        [Column("SERVICING_FRB_NUMBER")]
        public string ServicingFrbNumber { get; set; }
        [Column("BANK_NAME")]
        public string BankName { get; set; }
        /// <summary>
        /// No attribute here, so GetValue matches State and City by property name ignoring case.
        /// </summary>
        public string State { get; set; }
        public string City { get; set; }
        [Column("PHONE_NUMBER")]
        public string PhoneNumber { get; set; }
        [Column("UNKNOWN_1")]
        public string Unknown1 { get; set; }
        [Column("UNKNOWN_2")]
        public string Unknown2 { get; set; }
        [Column("UNKNOWN_3")]
        public string Unknown3 { get; set; }
        [Column("CHANGE_DATE")]
        public string ChangeDate { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        public string AddInt { get; set; }
        /// <summary>
        /// Unlike the string ChangeDate, this DateTime is rewritten by GetValue as
        /// yyyy-MM-ddTHH:mm:ss text and is never null.
        /// </summary>
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
    }
}
