/*
 * Maps rows of the BANK_APP_RESUBMIT_LOG table to BankAppResubmitLog models and back, writing each
 * operation as literal SQL for the inherited GetData, GetCount and ExecuteNonQuery. A row is
 * identified by BANK_APP_RESUBMIT_LOGID together with RETURNID, and both are written unquoted in
 * every WHERE clause. Add lists the nine columns in the same order as ToModel reads them, and the
 * VALUES list must follow that order exactly. The list and batch members loop over the single-row
 * methods.
 */
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using BankAppResubmitLogFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.BankAppResubmitLog;
using jalneLin.Filing.CommonLayer.Core.Utility;
using System;
using System.Collections.Generic;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// class to handle the BANK_APP_RESUBMIT_LOG table.
    /// </summary>
    public class BankAppResubmitLogDB : BaseSQLTable
    {
        public const string TABLE_NAME = "BANK_APP_RESUBMIT_LOG";

        private BankAppResubmitLog ToModel(System.Data.DataRow row)
        {
            BankAppResubmitLog model = new BankAppResubmitLog();
            // If any column fails to convert, the catch prints the message and the model comes
            // back filled only up to that column. COMMENTS and NOTES become empty strings when
            // they hold DBNull.
            try {
                model.BankAppResubmitLogID = Convert.ToInt32(DbValue(row["BANK_APP_RESUBMIT_LOGID"]));
                model.ReturnID = Convert.ToInt32(DbValue(row["RETURNID"]));
                model.BankIndicator = Convert.ToInt32(DbValue(row["BANK_INDICATOR"]));
                model.AddInt = Convert.ToString(row["ADDINT"]);
                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = Convert.ToString(row["UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Comments = Convert.ToString(row["COMMENTS"]);
                model.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        public IEnumerable<BankAppResubmitLog> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [BANK_APP_RESUBMIT_LOG]";
            // The iterator defers this query until enumeration; then all rows are fetched together
            // and mapped one at a time.
            var table = GetData(query);

            foreach (System.Data.DataRow row in table.Rows)
                yield return ToModel(row);
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<BankAppResubmitLog> Search(BankAppResubmitLogFilter filter)
        {
            // Calls GetPage with 0 and 0, so the caller gets every row.
            return GetPage(0, 0);
        }

        public BankAppResubmitLog? Get(int bankAppResubmitLogID, int returnID)
        {
            string query = "SELECT * FROM [BANK_APP_RESUBMIT_LOG] WHERE ";
            query += $"[BANK_APP_RESUBMIT_LOGID] = {bankAppResubmitLogID} AND [RETURNID] = {returnID}";
            var table = GetData(query);
            // Returns null when nothing matches the two-part key; if several rows match, the first
            // one wins.
            if (table.Rows.Count == 0)
                return null;

            var row = table.Rows[0];
            return ToModel(row);
        }

        public BankAppResubmitLog? Add(BankAppResubmitLog Bankappresubmitlog)
        {
            //Build the insert statement ... 
            var sb = new StringBuilder("INSERT INTO [BANK_APP_RESUBMIT_LOG] (");
            sb.Append("{BANK_APP_RESUBMIT_LOGID}");
            sb.Append("{RETURNID}");
            sb.Append("{BANK_INDICATOR}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{COMMENTS}");
            sb.Append("{NOTES}");
            // Turns the nine braced names into a comma-separated bracketed list, e.g.
            // {ADDINT}{ADDDTE} -> [ADDINT], [ADDDTE]. This has to happen before VALUES is appended
            // so that braces in data are not rewritten.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
			// The three integers are quoted like the strings, e.g. a ReturnID of 15 appends '15',
			// followed by a separator.
			sb.Append($"'{Bankappresubmitlog.BankAppResubmitLogID.ToString()}', ");
			sb.Append($"'{Bankappresubmitlog.ReturnID.ToString()}', ");
			sb.Append($"'{Bankappresubmitlog.BankIndicator.ToString()}', ");
            sb.Append($"'{Bankappresubmitlog.AddInt?.Replace("'", "''")}', ");
            // The date is written as yyyy-MM-ddTHH:mm:ss, so milliseconds are dropped.
            sb.Append($"'{Bankappresubmitlog.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Bankappresubmitlog.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Bankappresubmitlog.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Bankappresubmitlog.Comments?.Replace("'", "''")}', ");
            sb.Append($"'{Bankappresubmitlog.Notes?.Replace("'", "''")}', ");
            // Removes the final ', ' after NOTES before the closing parenthesis.
            sb.Length -= 2;
            sb.Append(")");
			var query = sb.ToString();
            ExecuteNonQuery(query);

            // Returns null after the insert; the stored row is not read back.
            return null;
        }

        public int Add(List<BankAppResubmitLog> list)
        {
            // Sends one INSERT per item and returns the number of items passed in.
            foreach (var item in list)
            {
                Add(item);
            }

            return list.Count;
        }

        public void UpdateField(int bankAppResubmitLogID, int returnID,string fieldName, string value)
        {
            // A null value is written as '' rather than NULL, and a ']' in fieldName is doubled to
            // stay inside the brackets.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += $"[BANK_APP_RESUBMIT_LOGID] = {bankAppResubmitLogID} AND [RETURNID] = {returnID}";
            ExecuteNonQuery(query);
        }
        public void UpdateField(int bankAppResubmitLogID, int returnID,ChangeRequest change)
        {
            UpdateField(bankAppResubmitLogID, returnID,change.FieldName, change.Data);
        }

        public void Update(int bankAppResubmitLogID, int returnID,BatchUpdateModel<BankAppResubmitLog> update)
        {
            foreach (var name in update.FieldUpdates)
            {
                // Issues one UPDATE per name in FieldUpdates, in list order, each restricted to
                // the same two-part key.
                UpdateField(bankAppResubmitLogID, returnID,name, update.Item.GetValue(name));
            }
        }

        public void Delete(int bankAppResubmitLogID, int returnID)
        {
            string query = "DELETE FROM [BANK_APP_RESUBMIT_LOG] WHERE ";
            // Deletes every row that matches both key values.
            query += $"[BANK_APP_RESUBMIT_LOGID] = {bankAppResubmitLogID} AND [RETURNID] = {returnID}";

            ExecuteNonQuery(query);
        }
    }
}
