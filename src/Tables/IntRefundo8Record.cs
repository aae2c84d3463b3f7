/*
 * Reads and writes rows of INT_REFUNDO_8_RECORD, whose models carry deposit, year-to-date funding,
 * state and payment columns, with the same SQL-building approach as the other record tables. Get
 * and GetPage fetch DataTables through the base class and convert each row with ToModel, while
 * Add, UpdateField and Delete compose statement text and send it to ExecuteNonQuery. The list Add
 * and the batch Update only repeat the single-row calls, one statement per row or field.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class IntRefundo8RecordDB : BaseSQLTable
    {
        #region Column Names

        /// <summary>
        /// GetSize and UpdateField read this constant, but the other statements repeat the table
        /// name as literal text.
        /// </summary>
        public const string TABLE_NAME = "INT_REFUNDO_8_RECORD";

        
        #endregion Column Names

        /// <summary>
        /// Text columns go through Convert.ToString, which gives an empty string for DBNull; the
        /// ID, office and date columns go through DbValue first. An exception partway through
        /// leaves later properties at their defaults, prints its message to the console, and the
        /// object is returned anyway.
        /// </summary>
        private IntRefundo8Record ToModel(DataRow row)
        {
            IntRefundo8Record newIntRefundo8Record = new IntRefundo8Record();

            try
            {
                newIntRefundo8Record.IntRefundo8RecordID = Convert.ToInt32(DbValue(row["INT_REFUNDO_8_RECORDID"]));
                newIntRefundo8Record.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                newIntRefundo8Record.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                newIntRefundo8Record.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                newIntRefundo8Record.Type = Convert.ToString(row["TYPE"]);
                newIntRefundo8Record.SubType = Convert.ToString(row["SUBTYPE"]);
                newIntRefundo8Record.PrimarySSN = Convert.ToString(row["PRIMARY_SSN"]);
                newIntRefundo8Record.SecondarySSN = Convert.ToString(row["SECONDARY_SSN"]);
                newIntRefundo8Record.MasterEfin = Convert.ToString(row["MASTER_EFIN"]);
                newIntRefundo8Record.TaxOfficeEfin = Convert.ToString(row["TAX_OFFICE_EFIN"]);
                newIntRefundo8Record.Filler0 = Convert.ToString(row["FILLER0"]);
                newIntRefundo8Record.DepositDate = Convert.ToString(row["DEPOSIT_DATE"]);
                newIntRefundo8Record.DepositAmount = Convert.ToString(row["DEPOSIT_AMOUNT"]);
                newIntRefundo8Record.YtdFederalFunding = Convert.ToString(row["YTD_FEDERAL_FUNDING"]);
                newIntRefundo8Record.YtdStateFunding = Convert.ToString(row["YTD_STATE_FUNDING"]);
                newIntRefundo8Record.StateAbbreviation = Convert.ToString(row["STATE_ABBREVIATION"]);
                newIntRefundo8Record.TaxpayerID = Convert.ToString(row["TAXPAYER_ID"]);
                newIntRefundo8Record.PaymentType = Convert.ToString(row["PAYMENT_TYPE"]);
                newIntRefundo8Record.RecordData = Convert.ToString(row["RECORD_DATA"]);
                newIntRefundo8Record.AddInt = Convert.ToString(row["ADDINT"]);
                newIntRefundo8Record.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                newIntRefundo8Record.UpdateInt = Convert.ToString(row["UPDINT"]);
                newIntRefundo8Record.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                newIntRefundo8Record.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
                
            return newIntRefundo8Record;
        }
        /// <summary>
        /// Because of yield return, the SELECT runs only when enumeration starts, and again on
        /// every new enumeration; the full table is loaded before the first model is produced.
        /// </summary>
        public IEnumerable<IntRefundo8Record> GetPage(int pageSize, int pageNumber)
        {
            string sql = "SELECT * FROM [INT_REFUNDO_8_RECORD]";

            DataTable dt = GetData(sql);

            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// Returns the total number of IntRefundo8Record.
        /// </summary>
        public long GetSize()
        {
            return this.GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Search supported by filter.
        /// </summary>
        public IEnumerable<IntRefundo8Record> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntRefundo8Record filter)
        {
            // Just going to return everything for now.
            return this.GetPage(0, 0);
        }

        /// <summary>
        /// Get a specific IntRefundo8Record.
        /// </summary>
        public IntRefundo8Record Get(int intRefundo8RecordID)
        {
            string sql = "SELECT * FROM [INT_REFUNDO_8_RECORD] WHERE ";

            // For example ID 7 produces WHERE [INT_REFUNDO_8_RECORDID] = 7, an unquoted number.
            sql += $"[INT_REFUNDO_8_RECORDID] = {intRefundo8RecordID}";
            
            DataTable dt = GetData(sql);

            // A missing ID returns null; with more than one match, only the first row is used.
            if (dt.Rows.Count == 0)
            {
                return null;
            }

            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Add a new IntRefundo8Record.
        /// </summary>
        public IntRefundo8Record Add(IntRefundo8Record Intrefundo8record)
        {
            // The column list and the VALUES list must stay in the same order and length (24
            // entries each), and ToModel reads the same columns, so schema changes touch all
            // three.
            StringBuilder sb = new StringBuilder("INSERT INTO [INT_REFUNDO_8_RECORD] (");

            sb.Append("{INT_REFUNDO_8_RECORDID}");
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
            sb.Append("{DEPOSIT_DATE}");
            sb.Append("{DEPOSIT_AMOUNT}");
            sb.Append("{YTD_FEDERAL_FUNDING}");
            sb.Append("{YTD_STATE_FUNDING}");
            sb.Append("{STATE_ABBREVIATION}");
            sb.Append("{TAXPAYER_ID}");
            sb.Append("{PAYMENT_TYPE}");
            sb.Append("{RECORD_DATA}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // The "}{" replacement runs first so that the tokens {A}{B} become [A], [B]; swapping
            // the order would drop the commas.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");

            sb.Append($"'{Intrefundo8record.IntRefundo8RecordID.ToString()}', ");
            // Each string is wrapped in quotes with inner quotes doubled; a null string is written
            // as '' rather than NULL. Dates keep whole seconds only.
            sb.Append($"'{Intrefundo8record.ProcessStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo8record.OfficeID.ToString()}', ");
            sb.Append($"'{Intrefundo8record.Type?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.PrimarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.SecondarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.MasterEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.TaxOfficeEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.DepositDate?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.DepositAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.YtdFederalFunding?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.YtdStateFunding?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.StateAbbreviation?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.TaxpayerID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.PaymentType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo8record.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo8record.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo8record.Notes?.Replace("'", "''")}', ");
            // Drops the ", " left after the final value so the list closes cleanly.
            sb.Length -= 2;
            sb.Append(")");

            string sql = sb.ToString();

            ExecuteNonQuery(sql);

            // The caller gets null back, not the stored record.
            return null;
        }

        /// <summary>
        /// Add a list of IntRefundo8Record.
        /// </summary>
        public int Add(List<IntRefundo8Record> list)
        {
            // Each item runs a separate INSERT in list order; a throw stops the loop with earlier
            // items already inserted.
            foreach (IntRefundo8Record item in list)
            {
                this.Add(item);
            }

            // For now, just assuming all were successful.
            return list.Count;
        }

        /// <summary>
        /// Update one field of a IntRefundo8Record.
        /// </summary>
        public void UpdateField(int intRefundo8RecordID, string fieldName, string value)
        {
            // The field name is bracketed with ] doubled and the value is quoted with ' doubled,
            // so a null value is stored as ''.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";

            sql += $"[INT_REFUNDO_8_RECORDID] = {intRefundo8RecordID}";
            
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Update one field of a IntRefundo8Record.
        /// </summary>
        public void UpdateField(int intRefundo8RecordID, ChangeRequest change)
        {
            UpdateField(intRefundo8RecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Update all fields of a IntRefundo8Record.
        /// </summary>
        public void Update(int intRefundo8RecordID, BatchUpdateModel<IntRefundo8Record> update)
        {
            // One UPDATE per listed field, in list order, with each value taken from
            // update.Item.GetValue; an empty list sends nothing.
            foreach (string field in update.FieldUpdates)
            {
                this.UpdateField(intRefundo8RecordID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Deletes a specifc IntRefundo8Record.
        /// </summary>
        public void Delete(int intRefundo8RecordID)
        {
            string sql = "DELETE FROM [INT_REFUNDO_8_RECORD] WHERE ";
            
            // Deleting an ID that has no row affects no rows.
            sql += $"[INT_REFUNDO_8_RECORDID] = {intRefundo8RecordID}";
            

            ExecuteNonQuery(sql);
        }
    }
}
