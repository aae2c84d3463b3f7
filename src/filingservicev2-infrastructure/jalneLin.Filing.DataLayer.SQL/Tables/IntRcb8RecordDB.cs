/*
 * Maps rows of the INT_RCB_8_RECORD table to IntRcb8Record models and back. Every SQL statement is
 * built as text and run through GetData, GetCount and ExecuteNonQuery, which come from
 * BaseSQLTable. All reads pass each DataRow through ToModel, which fills the model column by
 * column. Writes assemble INSERT, UPDATE and DELETE text by hand: column names go in square
 * brackets and string values have their single quotes doubled. Update splits a batch into one
 * UpdateField call per changed field, and the list overload of Add calls the single-row Add once
 * per item.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using IntRcb8RecordFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntRcb8Record;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Has no fields of its own, so every call builds a fresh statement from its arguments and the
    /// constant below.
    /// </summary>
    public class IntRcb8RecordDB : BaseSQLTable
    {   
        /// <summary>
        /// Only GetSize and UpdateField read this constant; the other queries spell the table name
        /// out literally, so renaming the table means changing both places.
        /// </summary>
        public const string TABLE_NAME = "INT_RCB_8_RECORD";

        /// <summary>
        /// The column names read here must exist in the result set, because a missing name makes
        /// the DataRow indexer throw. The catch below absorbs that error along with any conversion
        /// error.
        /// </summary>
        private IntRcb8Record ToModel(DataRow row)
        {
            var result = new IntRcb8Record();
            try
            {
                result.IntRcb8RecordID = Convert.ToInt32(DbValue(row["INT_RCB_8_RECORDID"]));
                // Text columns go straight to Convert.ToString, so a DBNull there comes back as an
                // empty string rather than null. The numeric and date columns pass through DbValue
                // first.
                result.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                result.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                result.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                result.RecordType = Convert.ToString(row["RECTYPE"]);
                result.SubType = Convert.ToString(row["SUBTYPE"]);
                result.Filler0 = Convert.ToString(row["FILLER0"]);
                result.Master = Convert.ToString(row["MASTER"]);
                result.EFIN = Convert.ToString(row["EFIN"]);
                result.PSSN = Convert.ToString(row["PSSN"]);
                result.HDRFiller = Convert.ToString(row["HDRFILLER"]);
                result.FederalACH1Date = Convert.ToString(row["FEDACH1DATE"]);
                result.FederalACH1Amount = Convert.ToString(row["FEDACH1AMT"]);
                result.FederalACH2Date = Convert.ToString(row["FEDACH2DATE"]);
                result.FederalACH2Amount = Convert.ToString(row["FEDACH2AMT"]);
                result.STAAch1Date = Convert.ToString(row["STAACH1DATE"]);
                result.STAAch1Amount = Convert.ToString(row["STAACH1AMT"]);
                result.STAAch2Date = Convert.ToString(row["STAACH2DATE"]);
                result.STAAch2Amount = Convert.ToString(row["STAACH2AMT"]);
                result.RecordDate = Convert.ToString(row["RECDATE"]);
                result.SWCOTaxpayerID = Convert.ToString(row["SWCOTAXPAYERID"]);
                result.Filler1 = Convert.ToString(row["FILLER1"]);
                result.RecordData = Convert.ToString(row["RECORD_DATA"]);
                result.AddInt = Convert.ToString(row["ADDINT"]);
                result.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                result.UpdateInt = Convert.ToString(row["UPDINT"]);
                result.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                result.Notes = Convert.ToString(row["NOTES"]);
            }
            catch(Exception e)
            {
                // Filling stops at the first column that fails. Fields set before it keep their
                // values, later fields stay at the model's defaults, and the caller gets the
                // object back with only this console line as a sign of the error.
                Console.WriteLine(e.Message);
            }
            return result;
        }

        /// <summary>
        /// This is an iterator method, so the SELECT runs only when enumeration begins and runs
        /// again for each new enumeration. The whole table is loaded into one DataTable before the
        /// first model is yielded.
        /// </summary>
        public IEnumerable<IntRcb8Record> GetPage(int pageSize, int pageNumber)
        {
            var query = "SELECT * FROM [INT_RCB_8_RECORD]";
    	    var table = GetData(query);
            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// Asks the base class for a count on TABLE_NAME instead of loading any rows.
        /// </summary>
        public long GetSize() => GetCount(TABLE_NAME);

        public IEnumerable<IntRcb8Record> Search(IntRcb8RecordFilter filter) => GetPage(0, 0);

        public IntRcb8Record Get(int intRcb8RecordID)
        {
            var query = "SELECT * FROM [INT_RCB_8_RECORD] WHERE ";
            // The id is an int, so interpolating it can add only digits and an optional minus sign
            // to the WHERE clause.
            query += $"[INT_RCB_8_RECORDID] = {intRcb8RecordID}";
            var table = GetData(query);
            // If no row matches, the method returns null. If several rows share the id, only the
            // first row returned is mapped.
            if (table.Rows.Count == 0) return null;
            var row = table.Rows[0];
            return ToModel(row);
        }

        public IntRcb8Record Add(IntRcb8Record Intrcb8record)
        {
            // The column list and the value list are built separately and matched only by
            // position. Adding or moving a column means editing both lists in the same order.
            var sb = new StringBuilder("INSERT INTO [INT_RCB_8_RECORD] (");
            sb.Append("{INT_RCB_8_RECORDID}");
            sb.Append("{PROCSTAT}");
            sb.Append("{PROCDTE}");
            sb.Append("{OFFICEID}");
            sb.Append("{RECTYPE}");
            sb.Append("{SUBTYPE}");
            sb.Append("{FILLER0}");
            sb.Append("{MASTER}");
            sb.Append("{EFIN}");
            sb.Append("{PSSN}");
            sb.Append("{HDRFILLER}");
            sb.Append("{FEDACH1DATE}");
            sb.Append("{FEDACH1AMT}");
            sb.Append("{FEDACH2DATE}");
            sb.Append("{FEDACH2AMT}");
            sb.Append("{STAACH1DATE}");
            sb.Append("{STAACH1AMT}");
            sb.Append("{STAACH2DATE}");
            sb.Append("{STAACH2AMT}");
            sb.Append("{RECDATE}");
            sb.Append("{SWCOTAXPAYERID}");
            sb.Append("{FILLER1}");
            sb.Append("{RECORD_DATA}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // Turns the braced names into a bracketed, comma-separated list: "{A}{B}" becomes
            // "{A], [B}", then "[A], [B}", then "[A], [B]". The "}{" joins must be replaced first,
            // or the braces that mark them would already be gone. The INSERT prefix has no braces,
            // so it is left alone.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
            // Every value, numbers included, is written as a quoted literal, and the database
            // converts it to the column's type.
            sb.Append($"'{Intrcb8record.IntRcb8RecordID.ToString()}', ");
            // Each ' in a string is doubled, so a'b is written as 'a''b'. A null string makes ?.
            // produce null, which interpolates as nothing, so the column gets an empty string
            // rather than NULL.
            sb.Append($"'{Intrcb8record.ProcessStatus?.Replace("'", "''")}', ");
            // The format has a T between date and time and no fractional seconds, so any
            // sub-second part of the value is not stored.
            sb.Append($"'{Intrcb8record.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb8record.OfficeID.ToString()}', ");
            sb.Append($"'{Intrcb8record.RecordType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.Master?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.EFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.PSSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.HDRFiller?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.FederalACH1Date?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.FederalACH1Amount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.FederalACH2Date?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.FederalACH2Amount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.STAAch1Date?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.STAAch1Amount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.STAAch2Date?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.STAAch2Amount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.RecordDate?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.SWCOTaxpayerID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.Filler1?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb8record.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb8record.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb8record.Notes?.Replace("'", "''")}', ");
            // Removes the ", " left after the last value so the closing parenthesis follows it
            // directly.
            sb.Length -= 2;
            sb.Append(")");
            var query = sb.ToString();
            ExecuteNonQuery(query);
            return null;
        }

        /// <summary>
        /// Runs one INSERT per item, in list order, and returns the list's length. An empty list
        /// runs no queries. If an insert throws, the loop stops and later items are not attempted.
        /// </summary>
        public int Add(List<IntRcb8Record> list)
        {
            foreach (var p in list)
            {
                Add(p);
            }
            return list.Count;
        }

        /// <summary>
        /// fieldName is placed inside brackets as a column name, so any ] in it is doubled: A]B
        /// becomes [A]]B]. The value is always written as a quoted string literal with ' doubled,
        /// and a null value is written as ''. Each call changes one column of the row with the
        /// given id.
        /// </summary>
        public void UpdateField(int intRcb8RecordID, string fieldName, string value)
        {
            var safeFieldName = fieldName?.Replace("]", "]]");
            var safeValue = value?.Replace("'", "''");
            var query = $@"UPDATE [{TABLE_NAME}] SET [{safeFieldName}] = '{safeValue}' WHERE ";
            query += $"[INT_RCB_8_RECORDID] = {intRcb8RecordID}";
            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Passes the ChangeRequest's FieldName and Data straight through. A null change throws
        /// before any query is sent.
        /// </summary>
        public void UpdateField(int intRcb8RecordID, ChangeRequest change)
        {
            UpdateField(intRcb8RecordID, change.FieldName, change.Data);
        }
        
        /// <summary>
        /// Sends a separate UPDATE for each name in FieldUpdates, in that order, taking each value
        /// from update.Item.GetValue. An empty FieldUpdates sends nothing.
        /// </summary>
        public void Update(int intRcb8RecordID, BatchUpdateModel<IntRcb8Record> update)
        {
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(intRcb8RecordID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Deletes every row whose id matches. An unknown id affects no rows and raises nothing
        /// here.
        /// </summary>
        public void Delete(int intRcb8RecordID)
        {
            var query = @"DELETE FROM [INT_RCB_8_RECORD] WHERE ";
            query += $"[INT_RCB_8_RECORDID] = {intRcb8RecordID}";
            ExecuteNonQuery(query);
        }
    }
}
