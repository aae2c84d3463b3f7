using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.DataLayer.SQL.Tables;

namespace Example
{
    /// <summary>
    /// The data layer's example: two tables through their DB classes, on the server App.config names
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var codes = new TicketStatusCodeDB();
            int added = codes.ExecuteNonQuery("INSERT INTO [TICKETSTATUSCODE] ([TICKETSTATUSCODEID], [TICKETSTATUSCODE], [TICKETSTATUSDESCRIPTION], [SORTORDER], [ADDDTE], [ADDINT]) "
                + "VALUES (1, 'OPEN', 'Open', 1, '2026-12-01T09:00:00', 'admin'), (2, 'CLOSED', 'Closed', 2, '2026-12-02T09:30:00', 'admin')");
            Console.WriteLine($"inserted {added} ticket status codes");
            foreach (TicketStatusCode code in codes.GetPage(10, 1))
            {
                Console.WriteLine($"  {code.TicketStatusCodeID} {code.CodeTicketStatus} '{code.TicketStatusDescription}' order {code.SortOrder} added {code.AddDate:yyyy-MM-dd HH:mm}");
            }
            Console.WriteLine($"count: {codes.GetSize()}");
            Console.WriteLine($"get 2: {codes.Get(2).CodeTicketStatus}; get 9: {codes.Get(9)?.CodeTicketStatus ?? "no row"}");

            codes.UpdateField(2, "TICKETSTATUSDESCRIPTION", "Client's call");
            codes.UpdateField(2, new ChangeRequest { FieldName = "SORTORDER", Data = "7" });
            TicketStatusCode changed = codes.Get(2);
            Console.WriteLine($"after UpdateField: '{changed.TicketStatusDescription}' order {changed.SortOrder}");

            codes.Delete(1);
            Console.WriteLine($"count after Delete(1): {codes.GetSize()}");

            var partners = new FoiaExtractPartnerDB();
            partners.ExecuteNonQuery("INSERT INTO [FOIA_EXTRACT_PARTNER] ([FOIA_EXTRACT_PARTNERID], [CUST_ID], [FIRST_NAME], [LAST_NAME], [EMAIL_ADDR], [ADDDTE], [UPDDTE]) "
                + "VALUES (7, 'C-7', 'Ann', 'Lee', 'ann@old.example', '2026-01-15T08:00:00', '2026-01-15T08:00:00')");
            FoiaExtractPartner partner = partners.Get(7, "C-7");
            partner.EmailAddress = "ann@new.example";
            partner.AddDate = new DateTime(2026, 12, 10, 17, 45, 0);
            partners.Update(7, "C-7", new BatchUpdateModel<FoiaExtractPartner> { Item = partner, FieldUpdates = { "EMAIL_ADDR", "ADDDTE" } });
            partner = partners.Get(7, "C-7");
            Console.WriteLine($"after Update: {partner.FirstName} {partner.LastName} {partner.EmailAddress} added {partner.AddDate:yyyy-MM-dd HH:mm}");
        }
    }
}
