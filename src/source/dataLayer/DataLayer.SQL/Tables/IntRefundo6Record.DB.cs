/*
 * Gives IntRefundo6Record objects their storage in INT_REFUNDO_6_RECORD through hand-built SQL
 * strings run by GetData, GetCount and ExecuteNonQuery. ToModel maps rows by column name for
 * reads. Writes are keyed on INT_REFUNDO_6_RECORDID, and the list and batch methods are loops over
 * the single-row ones.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using Filter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class IntRefundo6RecordDB : BaseSQLTable
    {
        /// <summary>
        /// GetSize and UpdateField use this constant; the other queries name the table inline.
        /// </summary>
        public const string TABLE_NAME = "INT_REFUNDO_6_RECORD";

        /// <summary>
        /// Only the ID, process date, office ID and the add and update dates go through DbValue and
        /// typed conversion. CHECK_AMOUNT and TRANSACTION_DATE stay strings.
        /// </summary>
        private IntRefundo6Record ToModel(DataRow row)
        {
            IntRefundo6Record item = new IntRefundo6Record();
            // On any exception the message is printed and a partly filled model is returned
            // instead of an error.
            try
            {
	            item.IntRefundo6RecordID = Convert.ToInt32(DbValue(row["INT_REFUNDO_6_RECORDID"]));
	            item.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
	            item.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
	            item.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
	            item.Type = Convert.ToString(row["TYPE"]);
	            item.SubType = Convert.ToString(row["SUBTYPE"]);
	            item.PrimarySSN = Convert.ToString(row["PRIMARY_SSN"]);
	            item.SecondarySSN = Convert.ToString(row["SECONDARY_SSN"]);
	            item.MasterEfin = Convert.ToString(row["MASTER_EFIN"]);
	            item.TaxOfficeEfin = Convert.ToString(row["TAX_OFFICE_EFIN"]);
	            item.Filler0 = Convert.ToString(row["FILLER0"]);
	            item.CheckNumber = Convert.ToString(row["CHECK_NUMBER"]);
	            item.TransactionDate = Convert.ToString(row["TRANSACTION_DATE"]);
	            item.CheckAmount = Convert.ToString(row["CHECK_AMOUNT"]);
	            item.CheckType = Convert.ToString(row["CHECK_TYPE"]);
	            item.AuthorizationNumber = Convert.ToString(row["AUTHORIZATION_NUMBER"]);
	            item.SequenceNumber = Convert.ToString(row["SEQUENCE_NUMBER"]);
	            item.TaxpayerID = Convert.ToString(row["TAXPAYER_ID"]);
	            item.RecordData = Convert.ToString(row["RECORD_DATA"]);
	            item.AddInt = Convert.ToString(row["ADDINT"]);
	            item.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
	            item.UpdateInt = Convert.ToString(row["UPDINT"]);
	            item.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
	            item.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return item;
        }

        /// <summary>
        /// Deferred: the query runs when enumeration begins, once per enumeration.
        /// </summary>
        public IEnumerable<IntRefundo6Record> GetPage(int pageSize, int pageNumber)
        {
            string sql = @"SELECT * FROM [INT_REFUNDO_6_RECORD]";

            DataTable table = this.GetData(sql);
            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return this.GetCount(TABLE_NAME);
        }

        public IEnumerable<IntRefundo6Record> Search(Filter.IntRefundo6Record filter)
        {
            return this.GetPage(0, 0);
        }

        /// <summary>
        /// Returns null when the ID is absent and the first row when there are duplicates.
        /// </summary>
        public IntRefundo6Record Get(int intRefundo6RecordID)
        {
            string sql = @"SELECT * FROM [INT_REFUNDO_6_RECORD] WHERE ";
            sql += $"[INT_REFUNDO_6_RECORDID] = {intRefundo6RecordID}";
            DataTable table = this.GetData(sql);
            if (table.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = table.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Twenty-four columns, ID included; the values must stay in the same order as the column
        /// names.
        /// </summary>
        public IntRefundo6Record Add(IntRefundo6Record Intrefundo6record)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [INT_REFUNDO_6_RECORD] (");
	            sb.Append("{INT_REFUNDO_6_RECORDID}");
	            sb.Append("{PROCSTAT}");
	            sb.Append("{PROCDTE}");
	            sb.Append("{OFFICEID}");
	            sb.Append("{TYPE}");
	            sb.Append("{SUBTYPE}");
	            sb.Append("{PRIMARY_SSN}");
	            sb.Append("{SECONDARY_SSN}");
	            sb.Append("{MASTER_EFIN}");
	            sb.Append("{TAX_OFFICE_EFIN}");
	            sb.Append("{FILLER0}");
	            sb.Append("{CHECK_NUMBER}");
	            sb.Append("{TRANSACTION_DATE}");
	            sb.Append("{CHECK_AMOUNT}");
	            sb.Append("{CHECK_TYPE}");
	            sb.Append("{AUTHORIZATION_NUMBER}");
	            sb.Append("{SEQUENCE_NUMBER}");
	            sb.Append("{TAXPAYER_ID}");
	            sb.Append("{RECORD_DATA}");
	            sb.Append("{ADDINT}");
	            sb.Append("{ADDDTE}");
	            sb.Append("{UPDINT}");
	            sb.Append("{UPDDTE}");
	            sb.Append("{NOTES}");
	            // Joins the braced names as [A], [B], ...; the "}{" replacement must run before
	            // the single-brace ones.
	            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
            sb.Append($"'{Intrefundo6record.IntRefundo6RecordID.ToString()}', ");
            // Single quotes are doubled, and a null string becomes ''.
            sb.Append($"'{Intrefundo6record.ProcessStatus?.Replace("'", "''")}', ");
            // Written to whole seconds with a literal T.
            sb.Append($"'{Intrefundo6record.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo6record.OfficeID.ToString()}', ");
            sb.Append($"'{Intrefundo6record.Type?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.PrimarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.SecondarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.MasterEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.TaxOfficeEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.CheckNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.TransactionDate?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.CheckAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.CheckType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.AuthorizationNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.SequenceNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.TaxpayerID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo6record.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo6record.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo6record.Notes?.Replace("'", "''")}', ");
            // Cuts the trailing ", " after the last value.
            sb.Length -= 2;
            sb.Append(")");
            string query = sb.ToString();
            this.ExecuteNonQuery(query);
            return null;
        }

        /// <summary>
        /// Returns the number of records given; an exception part way leaves the earlier inserts in
        /// place.
        /// </summary>
        public int Add(List<IntRefundo6Record> list)
        {
            foreach (IntRefundo6Record IntRefundo6RecordID in list)
            {
                this.Add(IntRefundo6RecordID);
            }
            return list.Count;
        }

        public void UpdateField(int intRefundo6RecordID, string fieldName, string value)
        {
            // The name is escaped by doubling ], and the value is quoted as text.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[INT_REFUNDO_6_RECORDID] = {intRefundo6RecordID}";
            this.ExecuteNonQuery(sql);
        }

        public void UpdateField(int intRefundo6RecordID, ChangeRequest change)
        {
            this.UpdateField(intRefundo6RecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// One UPDATE per listed field, each using the field name both as the GetValue key and as
        /// the column.
        /// </summary>
        public void Update(int intRefundo6RecordID, BatchUpdateModel<IntRefundo6Record> update)
        {
            foreach (string field in update.FieldUpdates)
            {
                this.UpdateField(intRefundo6RecordID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int intRefundo6RecordID)
        {
            // Deleting a missing ID affects no rows and raises nothing here.
            string sql = @"DELETE FROM [INT_REFUNDO_6_RECORD] WHERE ";
            sql += $"[INT_REFUNDO_6_RECORDID] = {intRefundo6RecordID}";
            this.ExecuteNonQuery(sql);
        }
    }
}
