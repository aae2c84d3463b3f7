/*
 * Maps the Invoice table to Invoice models through the BaseSQLTable helpers GetData, GetCount and
 * ExecuteNonQuery. A row is identified by four integers together, InvoiceID, ClientID, ReturnID
 * and BillingSchedID, and Get, UpdateField, Update and Delete all require the full set. ToModel
 * converts each fetched DataRow, and the write methods compose SQL text with quoted literal
 * values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Globalization;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class InvoiceDB : BaseSQLTable
    {
        /// <summary>
        /// Used by GetSize and UpdateField; the other statements write [Invoice] directly.
        /// </summary>
        public const string TABLE_NAME = "Invoice";

        /// <summary>
        /// Converts a DataRow to a Model
        /// </summary>
        private Invoice ToModel(DataRow row)
        {
            // A failure while converting a column leaves the remaining properties at the model's
            // defaults, and that partial model is still returned.
            var item = new Invoice();

            try
            {
                        item.InvoiceID = Convert.ToInt32(DbValue(row["InvoiceID"]));
                        item.ClientID = Convert.ToInt32(DbValue(row["ClientID"]));
                        item.ReturnID = Convert.ToInt32(DbValue(row["ReturnID"]));
                        item.BillingSchedID = Convert.ToInt32(DbValue(row["BillingSchedID"]));
                        item.InvoiceStatus = Convert.ToInt32(DbValue(row["InvoiceStatus"]));
                        item.Notes = Convert.ToString(row["Notes"]);
                        // TotalAmount is read as a float, which keeps about seven significant
                        // digits.
                        item.TotalAmount = Convert.ToSingle(DbValue(row["TotalAmount"]));
                        item.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
                        item.GeneratedSessionID = Convert.ToInt32(DbValue(row["GeneratedSessionId"]));
            }
            catch (Exception ex)
            {
                // Only the message is printed; no exception reaches the caller.
                Console.WriteLine(ex.Message);
            }

            return item;
        }

        /// <summary>
        /// The whole table is queried when enumeration begins, and each row is converted as it is
        /// yielded.
        /// </summary>
        public IEnumerable<Invoice> GetPage(int pageSize, int pageNumber)
        {
            var sql = $"SELECT * FROM [Invoice]";
            
            DataTable t = GetData(sql);

            foreach (DataRow row in t.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<Invoice> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Invoice filter)
        {
            // Yields the same rows as GetPage, which is the entire table.
            return GetPage(0, 0);
        }

        public Invoice? Get(int invoiceID, int clientID, int returnID, int billingSchedID)
        {
            var getSQL = $"SELECT * FROM [Invoice] WHERE ";
            // All four key parts are ANDed, so a row matches only when every one of them is equal;
            // for ids 1, 2, 3 and 4 the clause reads [InvoiceID] = 1 AND [ClientID] = 2 AND
            // [ReturnID] = 3 AND [BillingSchedID] = 4.
            getSQL += $"[InvoiceID] = {invoiceID} AND [ClientID] = {clientID} AND [ReturnID] = {returnID} AND [BillingSchedID] = {billingSchedID}";
            
            DataTable t = GetData(getSQL);

            // Null signals that no row has this exact key combination.
            if (t.Rows.Count == 0)
            {
                return null;
            }

            DataRow row = t.Rows[0];
            
            return ToModel(row);
        }

        public Invoice? Add(Invoice Invoice)
        {
            var builder = new StringBuilder("INSERT INTO [Invoice] (");
            builder.Append("{InvoiceID}");
            builder.Append("{ClientID}");
            builder.Append("{ReturnID}");
            builder.Append("{BillingSchedID}");
            builder.Append("{InvoiceStatus}");
            builder.Append("{Notes}");
            builder.Append("{TotalAmount}");
            builder.Append("{UpdatedSessionId}");
            builder.Append("{GeneratedSessionId}");
            // Turns "{InvoiceID}{ClientID}..." into "[InvoiceID], [ClientID], ..." by replacing
            // "}{" first and the remaining braces after.
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            builder.Append(") VALUES (");
            builder.Append($"'{Invoice.InvoiceID.ToString()}', ");
            builder.Append($"'{Invoice.ClientID.ToString()}', ");
            builder.Append($"'{Invoice.ReturnID.ToString()}', ");
            builder.Append($"'{Invoice.BillingSchedID.ToString()}', ");
            builder.Append($"'{Invoice.InvoiceStatus.ToString()}', ");
            builder.Append($"'{Invoice.Notes?.Replace("'", "''")}', ");
            // The invariant culture keeps "." as the decimal point whatever the current culture,
            // so 12.5 is written as '12.5'.
            builder.Append($"'{Invoice.TotalAmount.ToString(CultureInfo.InvariantCulture)}', ");
            builder.Append($"'{Invoice.UpdatedSessionID.ToString()}', ");
            builder.Append($"'{Invoice.GeneratedSessionID.ToString()}', ");
            // Trims the ", " after the last value.
            builder.Length -= 2;
            builder.Append($")");

            string sql = builder.ToString();

            ExecuteNonQuery(sql);

            return null;
        }

        /// <summary>
        /// Inserts one row per item in order and returns list.Count, not a count reported by the
        /// database.
        /// </summary>
        public int Add(List<Invoice> list)
        {
            foreach (var Invoice in list)
            {
                Add(Invoice);
            }

            return list.Count;
        }

        public void UpdateField(int invoiceID, int clientID, int returnID, int billingSchedID, string fieldName, string value)
        {
            // Sets one column, named with any ] doubled and valued with any ' doubled, on the row
            // whose four key parts all match.
            var updateSQL = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            
            updateSQL += $"[InvoiceID] = {invoiceID} AND [ClientID] = {clientID} AND [ReturnID] = {returnID} AND [BillingSchedID] = {billingSchedID}";
            
            ExecuteNonQuery(updateSQL);
        }

        public void UpdateField(int invoiceID, int clientID, int returnID, int billingSchedID, ChangeRequest change)
        {
            this.UpdateField( invoiceID,  clientID,  returnID,  billingSchedID , change.FieldName, change.Data);
        }

        public void Update(int invoiceID, int clientID, int returnID, int billingSchedID, BatchUpdateModel<Invoice> update)
        {
            // Sends one UPDATE per name in FieldUpdates, using the value from
            // update.Item.GetValue.
            foreach(var fieldName in update.FieldUpdates)
            {
                UpdateField( invoiceID,  clientID,  returnID,  billingSchedID , fieldName, update.Item.GetValue(fieldName));
            }
        }

        public void Delete(int invoiceID, int clientID, int returnID, int billingSchedID)
        {
            var deleteSQL = $"DELETE FROM [Invoice] WHERE ";
            
            // The WHERE clause needs all four key parts, so only a row matching every one of them
            // is deleted.
            deleteSQL += $"[InvoiceID] = {invoiceID} AND [ClientID] = {clientID} AND [ReturnID] = {returnID} AND [BillingSchedID] = {billingSchedID}";
            
            ExecuteNonQuery(deleteSQL);
        }
    }
}
