/*
 * Exercises the data layer's table classes against the database that BaseSQLTable connects to.
 * Each test first seeds a table through TestRows.Fill, then calls the DB class as a caller would
 * and reads the rows back. The asserts rely on Fill leaving exactly the requested number of rows,
 * the first two keyed 100 and 200, and returning their seeded values keyed by column name. The
 * Collection attribute keeps these tests from running in parallel with others in that xUnit
 * collection, which matters because they refill shared tables.
 */
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.DataLayer.SQL.Tables;
using Xunit;
using TicketStatusCodeFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TicketStatusCode;

namespace jalneLin.Filing.DataLayer.SQL.Tests
{
    /// <summary>
    /// One test a job of the data layer, through the DB classes as a caller uses them, and the error paths they rest on
    /// </summary>
    [Collection("stand-in")]
    public class JobTests
    {
        private const string Codes = TicketStatusCodeDB.TABLE_NAME;

        [Fact]
        public void RawSqlRunsThroughTheConfiguredConnection()
        {
            List<Dictionary<string, object>> rows = TestRows.Fill(Codes, 2);
            var sql = new BaseSQLTable();

            // The UPDATE has no WHERE, so both seeded rows change and 2 comes back. The DELETE
            // names key 5, which Fill never creates, so 0 rows are affected.
            Assert.Equal(2, sql.ExecuteNonQuery("UPDATE [TICKETSTATUSCODE] SET [SORTORDER] = 9"));
            Assert.Equal(0, sql.ExecuteNonQuery("DELETE FROM [TICKETSTATUSCODE] WHERE [TICKETSTATUSCODEID] = 5"));
            DataTable table = sql.GetData("SELECT [TICKETSTATUSCODE], [SORTORDER], [ADDDTE] FROM [TICKETSTATUSCODE] WHERE [TICKETSTATUSCODEID] = 200");
            // Key 200 is the second seeded row, so values are compared against rows[1], and
            // SORTORDER reads back as the 9 just written.
            Assert.Equal(rows[1]["TICKETSTATUSCODE"], table.Rows[0]["TICKETSTATUSCODE"]);
            Assert.Equal(9, table.Rows[0]["SORTORDER"]);
            Assert.Equal(rows[1]["ADDDTE"], table.Rows[0]["ADDDTE"]);
            // Still 2, so the DELETE removed nothing.
            Assert.Equal(2, sql.GetCount(Codes));
        }

        [Fact]
        public void GetPageAndSearchListEveryRow()
        {
            List<Dictionary<string, object>> rows = TestRows.Fill(Codes, 2);
            var db = new TicketStatusCodeDB();

            // Even with 1 and 1 as arguments, the assert expects both rows back in key order.
            List<TicketStatusCode> page = db.GetPage(1, 1).ToList();
            Assert.Equal(new[] { 100, 200 }, page.Select(code => code.TicketStatusCodeID));
            Assert.Equal(rows[1]["TICKETSTATUSCODE"], page[1].CodeTicketStatus);
            Assert.Equal(rows[1]["SORTORDER"], page[1].SortOrder);
            Assert.Equal(rows[1]["ADDDTE"], page[1].AddDate);
            // An empty filter applies no condition, so Search also returns both rows.
            Assert.Equal(new[] { 100, 200 }, db.Search(new TicketStatusCodeFilter()).Select(code => code.TicketStatusCodeID));
        }

        [Fact]
        public void GetSizeCountsTheRows()
        {
            TestRows.Fill(Codes, 3);

            Assert.Equal(3, new TicketStatusCodeDB().GetSize());
        }

        [Fact]
        public void GetFindsTheRowOfTheKeyOrNull()
        {
            List<Dictionary<string, object>> rows = TestRows.Fill(Codes, 2);
            var db = new TicketStatusCodeDB();

            Assert.Equal(rows[1]["TICKETSTATUSDESCRIPTION"], db.Get(200).TicketStatusDescription);
            // No seeded row has key 300, so Get returns null rather than throwing.
            Assert.Null(db.Get(300));

            // With SORTORDER and ADDDTE set to NULL, Get must read them as 0 and DateTime's
            // default, while ADDINT stays as seeded.
            new BaseSQLTable().ExecuteNonQuery("UPDATE [TICKETSTATUSCODE] SET [SORTORDER] = NULL, [ADDDTE] = NULL WHERE [TICKETSTATUSCODEID] = 200");
            TicketStatusCode withNulls = db.Get(200);
            Assert.Equal(0, withNulls.SortOrder);
            Assert.Equal(default, withNulls.AddDate);
            Assert.Equal(rows[1]["ADDINT"], withNulls.AddInt);
        }

        [Fact]
        public void UpdateFieldChangesOneFieldOfOneRow()
        {
            List<Dictionary<string, object>> rows = TestRows.Fill(Codes, 2);
            var db = new TicketStatusCodeDB();

            // Covers both UpdateField forms, column name plus value and a ChangeRequest. The
            // apostrophe checks that the value survives quoting, and the text 7 must land as the
            // integer 7.
            db.UpdateField(200, "TICKETSTATUSDESCRIPTION", "Client's call");
            db.UpdateField(200, new ChangeRequest { FieldName = "SORTORDER", Data = "7" });

            TicketStatusCode changed = db.Get(200);
            Assert.Equal("Client's call", changed.TicketStatusDescription);
            Assert.Equal(7, changed.SortOrder);
            // Row 100 keeps its seeded values, so only the given key was touched.
            TicketStatusCode other = db.Get(100);
            Assert.Equal(rows[0]["TICKETSTATUSDESCRIPTION"], other.TicketStatusDescription);
            Assert.Equal(rows[0]["SORTORDER"], other.SortOrder);
        }

        [Fact]
        public void UpdateWritesTheNamedColumnsFromTheModel()
        {
            List<Dictionary<string, object>> rows = TestRows.Fill(ServiceBureauDB.TABLE_NAME, 2);
            var db = new ServiceBureauDB();
            ServiceBureau bureau = db.Get(200);
            bureau.AddDate = new DateTime(2027, 3, 4, 5, 6, 7);
            bureau.IsMaster = true;
            bureau.SBSplitFee = 42;
            bureau.Multiplier = 1.25f;
            bureau.EmailAddress = "o'neil@example.com";
            // Name changes on the model but is left out of FieldUpdates, so the assert below
            // expects the seeded name back.
            bureau.Name = "not in FieldUpdates";

            // FieldUpdates lists column names rather than property names, such as SB_SPLIT_FEE for
            // SBSplitFee and Email for EmailAddress. The lowercase multiplier entry must still
            // reach the Multiplier column.
            db.Update(200, new BatchUpdateModel<ServiceBureau> { Item = bureau, FieldUpdates = { "ADDDTE", "IsMaster", "SB_SPLIT_FEE", "multiplier", "Email" } });

            ServiceBureau changed = db.Get(200);
            Assert.Equal(new DateTime(2027, 3, 4, 5, 6, 7), changed.AddDate);
            Assert.True(changed.IsMaster);
            Assert.Equal(42, changed.SBSplitFee);
            Assert.Equal(1.25f, changed.Multiplier);
            Assert.Equal("o'neil@example.com", changed.EmailAddress);
            Assert.Equal(rows[1]["Name"], changed.Name);
            Assert.Equal(rows[0]["ADDDTE"], db.Get(100).AddDate);
        }

        [Fact]
        public void AddInsertsEachModelUnderItsKey()
        {
            // Filling with 0 leaves the table empty, so the two added rows are the only ones and
            // GetSize ends at 2.
            TestRows.Fill(ServiceBureauDB.TABLE_NAME, 0);
            var db = new ServiceBureauDB();
            var date = new DateTime(2026, 12, 10, 17, 45, 30);

            CultureInfo culture = CultureInfo.CurrentCulture;
            // The de-DE culture writes 1.25 as 1,25 and orders dates differently, so this checks
            // that Add writes floats and dates independently of the current culture. The finally
            // block restores the culture for the tests that follow.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                db.Add(new ServiceBureau { ServiceBureauID = 1, Name = "O'Neil & Co", EmailAddress = "o'neil@example.com", IsMaster = true, SBSplitFee = 42, Multiplier = 1.25f, CreatedDate = date, UpdatedDate = date, DeletedDate = date, AddDate = date, UpdateDate = date });
                // Uses the list overload of Add; this model leaves IsMaster and EmailAddress
                // unset, so IsMaster reads back false.
                db.Add(new List<ServiceBureau> { new ServiceBureau { ServiceBureauID = 2, Name = "Second", SBSplitFee = 7, CreatedDate = date, UpdatedDate = date, DeletedDate = date, AddDate = date.AddDays(1), UpdateDate = date } });
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            ServiceBureau first = db.Get(1);
            Assert.Equal("O'Neil & Co", first.Name);
            Assert.Equal("o'neil@example.com", first.EmailAddress);
            Assert.Equal(date, first.AddDate);
            Assert.True(first.IsMaster);
            Assert.Equal(42, first.SBSplitFee);
            Assert.Equal(1.25f, first.Multiplier);
            ServiceBureau second = db.Get(2);
            Assert.Equal("Second", second.Name);
            Assert.False(second.IsMaster);
            Assert.Equal(7, second.SBSplitFee);
            Assert.Equal(date.AddDays(1), second.AddDate);
            Assert.Equal(2, db.GetSize());
        }

        [Fact]
        public void DeleteRemovesOnlyTheRowOfTheKey()
        {
            TestRows.Fill(Codes, 2);
            var db = new TicketStatusCodeDB();

            db.Delete(100);

            // GetPage with 0 and 0 is expected to list every remaining row, leaving only 200.
            Assert.Equal(new[] { 200 }, db.GetPage(0, 0).Select(code => code.TicketStatusCodeID));
        }

        [Fact]
        public void UpdateFieldOfAMissingColumnThrows()
        {
            TestRows.Fill(Codes, 1);

            // The server rejects the unknown column, and the error reaches the caller as a
            // SqlException.
            Assert.Throws<SqlException>(() => new TicketStatusCodeDB().UpdateField(100, "NO_SUCH_COLUMN", "x"));
        }

        [Fact]
        public void ARefusedStatementThrowsAndTheNextCallWorks()
        {
            TestRows.Fill(Codes, 2);
            var sql = new BaseSQLTable();

            SqlException error = Assert.Throws<SqlException>(() => sql.GetData("SELECT * FROM [NO_SUCH_TABLE]"));
            Assert.Contains("NO_SUCH_TABLE", error.Message);
            // The count after the failed SELECT shows that the next call on the same object still
            // works.
            Assert.Equal(2, sql.GetCount(Codes));
        }
    }
}
