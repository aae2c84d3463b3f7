/*
 * Runs the data layer against a live database. It adds two ticket status codes, lists and counts
 * them, looks rows up by ID, changes single fields and deletes one. Then it adds, reads and partly
 * updates a FOIA extract partner keyed by an integer and a customer string. Each step prints what
 * it reads back, so the output shows whether each write took effect.
 */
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
            // Add takes the whole list at once, and its int result is printed as the number added.
            int added = codes.Add(new List<TicketStatusCode>
            {
                new TicketStatusCode { TicketStatusCodeID = 1, CodeTicketStatus = "OPEN", TicketStatusDescription = "Open", SortOrder = 1, AddDate = new DateTime(2026, 12, 1, 9, 0, 0), AddInt = "admin" },
                new TicketStatusCode { TicketStatusCodeID = 2, CodeTicketStatus = "CLOSED", TicketStatusDescription = "Closed", SortOrder = 2, AddDate = new DateTime(2026, 12, 2, 9, 30, 0), AddInt = "admin" },
            });
            Console.WriteLine($"added {added} ticket status codes");
            foreach (TicketStatusCode code in codes.GetPage(10, 1))
            {
                Console.WriteLine($"  {code.TicketStatusCodeID} {code.CodeTicketStatus} '{code.TicketStatusDescription}' order {code.SortOrder} added {code.AddDate:yyyy-MM-dd HH:mm}");
            }
            Console.WriteLine($"count: {codes.GetSize()}");
            // Get(2) is used directly, so a null result there would throw. Get(9) goes through ?.
            // and ??, so a null result prints "no row" instead.
            Console.WriteLine($"get 2: {codes.Get(2).CodeTicketStatus}; get 9: {codes.Get(9)?.CodeTicketStatus ?? "no row"}");

            // UpdateField has two forms: a field name with a value, or a ChangeRequest. Both name
            // the field by its upper-case column name, and SortOrder's new value is passed as the
            // string "7".
            codes.UpdateField(2, "TICKETSTATUSDESCRIPTION", "Client's call");
            codes.UpdateField(2, new ChangeRequest { FieldName = "SORTORDER", Data = "7" });
            TicketStatusCode changed = codes.Get(2);
            Console.WriteLine($"after UpdateField: '{changed.TicketStatusDescription}' order {changed.SortOrder}");

            codes.Delete(1);
            Console.WriteLine($"count after Delete(1): {codes.GetSize()}");

            var partners = new FoiaExtractPartnerDB();
            partners.Add(new FoiaExtractPartner { FOIAExtractPartnerID = 7, CustID = "C-7", FirstName = "Ann", LastName = "Lee", EmailAddress = "ann@old.example", AddDate = new DateTime(2026, 1, 15, 8, 0, 0), UpdateDate = new DateTime(2026, 1, 15, 8, 0, 0) });
            FoiaExtractPartner partner = partners.Get(7, "C-7");
            Console.WriteLine($"added: {partner.FirstName} {partner.LastName} {partner.EmailAddress} added {partner.AddDate:yyyy-MM-dd HH:mm}");
            partner.EmailAddress = "ann@new.example";
            partner.AddDate = new DateTime(2026, 12, 10, 17, 45, 0);
            // FieldUpdates names only the two columns that were changed. The collection
            // initializer adds them to the list the model already holds.
            partners.Update(7, "C-7", new BatchUpdateModel<FoiaExtractPartner> { Item = partner, FieldUpdates = { "EMAIL_ADDR", "ADDDTE" } });
            partner = partners.Get(7, "C-7");
            Console.WriteLine($"after Update: {partner.FirstName} {partner.LastName} {partner.EmailAddress} added {partner.AddDate:yyyy-MM-dd HH:mm}");
        }
    }
}
