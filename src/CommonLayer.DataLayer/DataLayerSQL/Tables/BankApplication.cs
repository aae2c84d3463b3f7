/*
 * Maps rows of the BANK_APPLICATION table to BankApplication models and back, building literal SQL
 * strings for the inherited GetData, GetCount and ExecuteNonQuery. A row is identified by four
 * integer columns together: BANK_APPLICATIONID, OFFICEID, RETURNID and TRADING_PARTNER_ID. All
 * four must be passed to Get, UpdateField, Update and Delete, and they are written unquoted and
 * joined with AND. Reads map one DataRow at a time through ToModel. Add writes ten columns in the
 * order ToModel reads them, with NOTES before COMMENTS.
 */
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using BankApplicationFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.BankApplication;
using jalneLin.Filing.CommonLayer.Core.Utility;
using System;
using System.Collections.Generic;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// class to handle the BANK_APPLICATION table.
    /// </summary>
    public class BankApplicationDB : BaseSQLTable
    {
        public const string TABLE_NAME = "BANK_APPLICATION";

        private BankApplication ToModel(System.Data.DataRow row)
        {
            BankApplication model = new BankApplication();
            // A conversion failure on any column is caught and printed, and the model is returned
            // with every later property left at its default. Strings read as DBNull become empty.
            try {
                model.BankApplicationID = Convert.ToInt32(DbValue(row["BANK_APPLICATIONID"]));
                model.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                model.ReturnID = Convert.ToInt32(DbValue(row["RETURNID"]));
                model.TradingPartnerID = Convert.ToInt32(DbValue(row["TRADING_PARTNER_ID"]));
                model.AddInt = Convert.ToString(row["ADDINT"]);
                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = Convert.ToString(row["UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Notes = Convert.ToString(row["NOTES"]);
                model.Comments = Convert.ToString(row["COMMENTS"]);
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        public IEnumerable<BankApplication> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [BANK_APPLICATION]";
            // The iterator runs this query only when enumeration starts; the query selects the
            // whole table, and each row is mapped as it is yielded.
            var table = GetData(query);

            foreach (System.Data.DataRow row in table.Rows)
                yield return ToModel(row);
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<BankApplication> Search(BankApplicationFilter filter)
        {
            // Passes 0 and 0 to GetPage, so the result is the full-table sequence.
            return GetPage(0, 0);
        }

        public BankApplication? Get(int bankApplicationID, int officeID, int returnID, int tradingPartnerID)
        {
            string query = "SELECT * FROM [BANK_APPLICATION] WHERE ";
            // Every one of the four key values must match. For example, IDs 3, 10, 55 and 2
            // produce [BANK_APPLICATIONID] = 3 AND [OFFICEID] = 10 AND [RETURNID] = 55 AND
            // [TRADING_PARTNER_ID] = 2.
            query += $"[BANK_APPLICATIONID] = {bankApplicationID} AND [OFFICEID] = {officeID} AND [RETURNID] = {returnID} AND [TRADING_PARTNER_ID] = {tradingPartnerID}";
            var table = GetData(query);
            // No match returns null. If several rows match, only the first is mapped.
            if (table.Rows.Count == 0)
                return null;

            var row = table.Rows[0];
            return ToModel(row);
        }

        public BankApplication? Add(BankApplication Bankapplication)
        {
            //Build the insert statement ... 
            var sb = new StringBuilder("INSERT INTO [BANK_APPLICATION] (");
            // Ten braced column names are appended here; the ten value lines below must follow the
            // same order.
            sb.Append("{BANK_APPLICATIONID}");
            sb.Append("{OFFICEID}");
            sb.Append("{RETURNID}");
            sb.Append("{TRADING_PARTNER_ID}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            sb.Append("{COMMENTS}");
            // Replaces '}{' before the single braces so every name is separated by '], [', ending
            // as [BANK_APPLICATIONID], ... [COMMENTS].
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
			// The integer IDs are written as quoted literals, e.g. a TradingPartnerID of 2 appends
			// '2', followed by a separator.
			sb.Append($"'{Bankapplication.BankApplicationID.ToString()}', ");
			sb.Append($"'{Bankapplication.OfficeID.ToString()}', ");
			sb.Append($"'{Bankapplication.ReturnID.ToString()}', ");
			sb.Append($"'{Bankapplication.TradingPartnerID.ToString()}', ");
			sb.Append($"'{Bankapplication.AddInt?.Replace("'", "''")}', ");
			// Dates follow yyyy-MM-ddTHH:mm:ss, so any fraction of a second is lost.
			sb.Append($"'{Bankapplication.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Bankapplication.UpdateInt?.Replace("'", "''")}', ");
			sb.Append($"'{Bankapplication.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Bankapplication.Notes?.Replace("'", "''")}', ");
			sb.Append($"'{Bankapplication.Comments?.Replace("'", "''")}', ");
			// Trims the ', ' left after COMMENTS so the statement ends with ')'.
			sb.Length -= 2;
			sb.Append(")");
			var query = sb.ToString();
            ExecuteNonQuery(query);

            // The insert's result is not returned; callers always get null.
            return null;
        }

        public int Add(List<BankApplication> list)
        {
            foreach (var item in list)
            {
                // Each item becomes a separate INSERT, in list order.
                Add(item);
            }

            // The list length is returned, not a count of rows affected.
            return list.Count;
        }

        public void UpdateField(int bankApplicationID, int officeID, int returnID, int tradingPartnerID,string fieldName, string value)
        {
            // The four-part key restricts the UPDATE. A ']' in fieldName is doubled, quotes in
            // value are doubled, and a null value is written as ''.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += $"[BANK_APPLICATIONID] = {bankApplicationID} AND [OFFICEID] = {officeID} AND [RETURNID] = {returnID} AND [TRADING_PARTNER_ID] = {tradingPartnerID}";
            ExecuteNonQuery(query);
        }
        public void UpdateField(int bankApplicationID, int officeID, int returnID, int tradingPartnerID,ChangeRequest change)
        {
            UpdateField(bankApplicationID, officeID, returnID, tradingPartnerID,change.FieldName, change.Data);
        }

        public void Update(int bankApplicationID, int officeID, int returnID, int tradingPartnerID,BatchUpdateModel<BankApplication> update)
        {
            // One UPDATE runs per name in FieldUpdates, each with the value read from update.Item
            // through GetValue.
            foreach (var name in update.FieldUpdates)
            {
                UpdateField(bankApplicationID, officeID, returnID, tradingPartnerID,name, update.Item.GetValue(name));
            }
        }

        public void Delete(int bankApplicationID, int officeID, int returnID, int tradingPartnerID)
        {
            string query = "DELETE FROM [BANK_APPLICATION] WHERE ";
            // The same four-column condition as Get, so only rows matching all four IDs are
            // removed.
            query += $"[BANK_APPLICATIONID] = {bankApplicationID} AND [OFFICEID] = {officeID} AND [RETURNID] = {returnID} AND [TRADING_PARTNER_ID] = {tradingPartnerID}";

            ExecuteNonQuery(query);
        }
    }
}
