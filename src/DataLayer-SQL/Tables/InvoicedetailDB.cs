/*
 * Maps the InvoiceDetail table to Invoicedetail models using the BaseSQLTable helpers GetData,
 * GetCount and ExecuteNonQuery. ToModel copies each DataRow's columns into a model, and the write
 * methods build SQL text with quoted literal values. Get, UpdateField, Update and Delete address
 * rows by InvoiceID alone, while RowID is read and written but never used in a WHERE clause.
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
    public class InvoicedetailDB : BaseSQLTable
    {
        /// <summary>
        /// Used by GetSize and UpdateField; the other statements name [InvoiceDetail] directly.
        /// </summary>
        public const string TABLE_NAME = "InvoiceDetail";

        /// <summary>
        /// Converts a DataRow to a Model
        /// </summary>
        private Invoicedetail ToModel(DataRow row)
        {
            // When a column fails to convert, the properties after it keep their defaults and the
            // partial model is returned.
            var item = new Invoicedetail();

            try
            {
                        item.InvoiceID = Convert.ToInt32(DbValue(row["InvoiceID"]));
                        item.ItemCode = Convert.ToString(row["ItemCode"]);
                        item.RowID = Convert.ToInt32(DbValue(row["RowID"]));
                        item.Name = Convert.ToString(row["Name"]);
                        item.Description = Convert.ToString(row["Description"]);
                        // Amount is converted to a float.
                        item.Amount = Convert.ToSingle(DbValue(row["Amount"]));
                        item.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionID"]));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return item;
        }

        /// <summary>
        /// Iterator: the full-table SELECT runs once enumeration starts, and each row is converted
        /// as it is yielded.
        /// </summary>
        public IEnumerable<Invoicedetail> GetPage(int pageSize, int pageNumber)
        {
            var sql = $"SELECT * FROM [InvoiceDetail]";
            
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

        public IEnumerable<Invoicedetail> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Invoicedetail filter)
        {
            // Yields the same rows as GetPage.
            return GetPage(0, 0);
        }

        public Invoicedetail? Get(int invoiceID)
        {
            var getSQL = $"SELECT * FROM [InvoiceDetail] WHERE ";
            // Only InvoiceID is matched, so every detail row of that invoice qualifies.
            getSQL += $"[InvoiceID] = {invoiceID}";
            
            DataTable t = GetData(getSQL);

            if (t.Rows.Count == 0)
            {
                return null;
            }

            // Of the rows sharing the InvoiceID, only the first one returned is converted; to see
            // them all, enumerate GetPage.
            DataRow row = t.Rows[0];
            
            return ToModel(row);
        }

        public Invoicedetail? Add(Invoicedetail Invoicedetail)
        {
            var builder = new StringBuilder("INSERT INTO [InvoiceDetail] (");
            builder.Append("{InvoiceID}");
            builder.Append("{ItemCode}");
            builder.Append("{RowID}");
            builder.Append("{Name}");
            builder.Append("{Description}");
            builder.Append("{Amount}");
            builder.Append("{UpdatedSessionID}");
            // Produces "[InvoiceID], [ItemCode], ..." by replacing "}{" before the single braces.
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            builder.Append(") VALUES (");
            builder.Append($"'{Invoicedetail.InvoiceID.ToString()}', ");
            builder.Append($"'{Invoicedetail.ItemCode?.Replace("'", "''")}', ");
            builder.Append($"'{Invoicedetail.RowID.ToString()}', ");
            builder.Append($"'{Invoicedetail.Name?.Replace("'", "''")}', ");
            builder.Append($"'{Invoicedetail.Description?.Replace("'", "''")}', ");
            // The invariant culture writes Amount with "." as the decimal separator.
            builder.Append($"'{Invoicedetail.Amount.ToString(CultureInfo.InvariantCulture)}', ");
            builder.Append($"'{Invoicedetail.UpdatedSessionID.ToString()}', ");
            // Removes the final ", ".
            builder.Length -= 2;
            builder.Append($")");

            string sql = builder.ToString();

            ExecuteNonQuery(sql);

            return null;
        }

        /// <summary>
        /// Inserts the items one by one and returns the number submitted.
        /// </summary>
        public int Add(List<Invoicedetail> list)
        {
            foreach (var Invoicedetail in list)
            {
                Add(Invoicedetail);
            }

            return list.Count;
        }

        public void UpdateField(int invoiceID, string fieldName, string value)
        {
            var updateSQL = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            
            // The WHERE matches on InvoiceID only, so this sets the column on every detail row of
            // the invoice.
            updateSQL += $"[InvoiceID] = {invoiceID}";
            
            ExecuteNonQuery(updateSQL);
        }

        public void UpdateField(int invoiceID, ChangeRequest change)
        {
            this.UpdateField( invoiceID , change.FieldName, change.Data);
        }

        public void Update(int invoiceID, BatchUpdateModel<Invoicedetail> update)
        {
            // Sends one UPDATE per name in FieldUpdates, and each applies to every row with this
            // InvoiceID.
            foreach(var fieldName in update.FieldUpdates)
            {
                UpdateField( invoiceID , fieldName, update.Item.GetValue(fieldName));
            }
        }

        public void Delete(int invoiceID)
        {
            var deleteSQL = $"DELETE FROM [InvoiceDetail] WHERE ";
            
            // Deletes all detail rows carrying this InvoiceID, not a single line.
            deleteSQL += $"[InvoiceID] = {invoiceID}";
            
            ExecuteNonQuery(deleteSQL);
        }
    }
}
