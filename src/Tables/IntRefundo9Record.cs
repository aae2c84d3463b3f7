/*
 * Reads and writes rows of INT_REFUNDO_9_RECORD, whose models hold the original batch number,
 * record type and subtype, rejected errors and transmitter identifiers, using the same
 * string-built SQL as the other record tables. Lookups run through GetData and convert rows with
 * ToModel; inserts, field updates and deletes go through ExecuteNonQuery. The list Add and the
 * batch Update call the single-row methods once per item or field, so each change is its own
 * statement.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class IntRefundo9RecordDB : BaseSQLTable
    {
        #region Column Names

        /// <summary>
        /// Only GetSize and UpdateField refer to this constant; the other queries hardcode the same
        /// name.
        /// </summary>
        public const string TABLE_NAME = "INT_REFUNDO_9_RECORD";

        
        #endregion Column Names

        /// <summary>
        /// Fills properties in column order; text columns become empty strings when DBNull, and the
        /// ID, office and date columns go through DbValue before conversion. If any step throws,
        /// the message is printed and the partly filled model is still returned.
        /// </summary>
        private IntRefundo9Record ToModel(DataRow row)
        {
            IntRefundo9Record newIntRefundo9Record = new IntRefundo9Record();

            try
            {
                newIntRefundo9Record.IntRefundo9RecordID = Convert.ToInt32(DbValue(row["INT_REFUNDO_9_RECORDID"]));
                newIntRefundo9Record.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                newIntRefundo9Record.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                newIntRefundo9Record.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                newIntRefundo9Record.Type = Convert.ToString(row["TYPE"]);
                newIntRefundo9Record.SubType = Convert.ToString(row["SUBTYPE"]);
                newIntRefundo9Record.PrimarySSN = Convert.ToString(row["PRIMARY_SSN"]);
                newIntRefundo9Record.SecondarySSN = Convert.ToString(row["SECONDARY_SSN"]);
                newIntRefundo9Record.MasterEfin = Convert.ToString(row["MASTER_EFIN"]);
                newIntRefundo9Record.TaxOfficeEfin = Convert.ToString(row["TAX_OFFICE_EFIN"]);
                newIntRefundo9Record.Filler0 = Convert.ToString(row["FILLER0"]);
                newIntRefundo9Record.OriginalBatchNumber = Convert.ToString(row["ORIGINAL_BATCH_NUMBER"]);
                newIntRefundo9Record.OriginalRecordType = Convert.ToString(row["ORIGINAL_RECORD_TYPE"]);
                newIntRefundo9Record.OriginalRecordSubtype = Convert.ToString(row["ORIGINAL_RECORD_SUBTYPE"]);
                newIntRefundo9Record.RejectedErrors = Convert.ToString(row["REJECTED_ERRORS"]);
                newIntRefundo9Record.TransmitterTrackingID = Convert.ToString(row["TRANSMITTER_TRACKING_ID"]);
                newIntRefundo9Record.TransmitterEroID = Convert.ToString(row["TRANSMITTER_ERO_ID"]);
                newIntRefundo9Record.TaxpayerID = Convert.ToString(row["TAXPAYER_ID"]);
                newIntRefundo9Record.RecordData = Convert.ToString(row["RECORD_DATA"]);
                newIntRefundo9Record.AddInt = Convert.ToString(row["ADDINT"]);
                newIntRefundo9Record.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                newIntRefundo9Record.UpdateInt = Convert.ToString(row["UPDINT"]);
                newIntRefundo9Record.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                newIntRefundo9Record.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
                
            return newIntRefundo9Record;
        }
        /// <summary>
        /// A deferred iterator: no query is sent until enumeration begins, and every new
        /// enumeration queries again and loads all rows before yielding.
        /// </summary>
        public IEnumerable<IntRefundo9Record> GetPage(int pageSize, int pageNumber)
        {
            string sql = "SELECT * FROM [INT_REFUNDO_9_RECORD]";

            DataTable dt = GetData(sql);

            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// Returns the total number of IntRefundo9Record.
        /// </summary>
        public long GetSize()
        {
            return this.GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Search supported by filter.
        /// </summary>
        public IEnumerable<IntRefundo9Record> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntRefundo9Record filter)
        {
            // Just going to return everything for now.
            return this.GetPage(0, 0);
        }

        /// <summary>
        /// Get a specific IntRefundo9Record.
        /// </summary>
        public IntRefundo9Record Get(int intRefundo9RecordID)
        {
            string sql = "SELECT * FROM [INT_REFUNDO_9_RECORD] WHERE ";

            // The int ID is emitted unquoted, e.g. WHERE [INT_REFUNDO_9_RECORDID] = 15.
            sql += $"[INT_REFUNDO_9_RECORDID] = {intRefundo9RecordID}";
            
            DataTable dt = GetData(sql);

            // No row gives null; extra matching rows beyond the first are ignored.
            if (dt.Rows.Count == 0)
            {
                return null;
            }

            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Add a new IntRefundo9Record.
        /// </summary>
        public IntRefundo9Record Add(IntRefundo9Record Intrefundo9record)
        {
            // The 24 columns named here, the 24 values below and the columns ToModel reads must
            // stay aligned by position, or values land in the wrong columns.
            StringBuilder sb = new StringBuilder("INSERT INTO [INT_REFUNDO_9_RECORD] (");

            sb.Append("{INT_REFUNDO_9_RECORDID}");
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
            sb.Append("{ORIGINAL_BATCH_NUMBER}");
            sb.Append("{ORIGINAL_RECORD_TYPE}");
            sb.Append("{ORIGINAL_RECORD_SUBTYPE}");
            sb.Append("{REJECTED_ERRORS}");
            sb.Append("{TRANSMITTER_TRACKING_ID}");
            sb.Append("{TRANSMITTER_ERO_ID}");
            sb.Append("{TAXPAYER_ID}");
            sb.Append("{RECORD_DATA}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // Replacing "}{" before the single braces is what inserts the commas: {A}{B}{C} turns
            // into [A], [B], [C].
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");

            sb.Append($"'{Intrefundo9record.IntRefundo9RecordID.ToString()}', ");
            // Single quotes are doubled inside each literal; a null string yields '' instead of
            // NULL.
            sb.Append($"'{Intrefundo9record.ProcessStatus?.Replace("'", "''")}', ");
            // The format drops fractional seconds, so a stored date holds whole seconds only.
            sb.Append($"'{Intrefundo9record.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo9record.OfficeID.ToString()}', ");
            sb.Append($"'{Intrefundo9record.Type?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.PrimarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.SecondarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.MasterEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.TaxOfficeEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.OriginalBatchNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.OriginalRecordType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.OriginalRecordSubtype?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.RejectedErrors?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.TransmitterTrackingID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.TransmitterEroID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.TaxpayerID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo9record.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo9record.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo9record.Notes?.Replace("'", "''")}', ");
            // Removes the trailing ", " after the last value.
            sb.Length -= 2;
            sb.Append(")");

            string sql = sb.ToString();

            ExecuteNonQuery(sql);

            // Returns null, so a caller needing the stored row must call Get afterwards.
            return null;
        }

        /// <summary>
        /// Add a list of IntRefundo9Record.
        /// </summary>
        public int Add(List<IntRefundo9Record> list)
        {
            // Inserts run one by one in list order; a throw ends the loop, leaving earlier items
            // inserted.
            foreach (IntRefundo9Record item in list)
            {
                this.Add(item);
            }

            // For now, just assuming all were successful.
            return list.Count;
        }

        /// <summary>
        /// Update one field of a IntRefundo9Record.
        /// </summary>
        public void UpdateField(int intRefundo9RecordID, string fieldName, string value)
        {
            // The column name is bracketed with ] doubled, e.g. x]y becomes [x]]y]; the value is
            // always sent as a quoted string.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";

            sql += $"[INT_REFUNDO_9_RECORDID] = {intRefundo9RecordID}";
            
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Update one field of a IntRefundo9Record.
        /// </summary>
        public void UpdateField(int intRefundo9RecordID, ChangeRequest change)
        {
            UpdateField(intRefundo9RecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Update all fields of a IntRefundo9Record.
        /// </summary>
        public void Update(int intRefundo9RecordID, BatchUpdateModel<IntRefundo9Record> update)
        {
            // Issues one UPDATE per name in FieldUpdates, in order, using update.Item.GetValue for
            // each value; nothing is sent for an empty list.
            foreach (string field in update.FieldUpdates)
            {
                this.UpdateField(intRefundo9RecordID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Deletes a specifc IntRefundo9Record.
        /// </summary>
        public void Delete(int intRefundo9RecordID)
        {
            string sql = "DELETE FROM [INT_REFUNDO_9_RECORD] WHERE ";
            
            // A nonexistent ID makes this DELETE affect no rows.
            sql += $"[INT_REFUNDO_9_RECORDID] = {intRefundo9RecordID}";
            

            ExecuteNonQuery(sql);
        }
    }
}
