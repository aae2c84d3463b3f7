/*
 * Reads and writes the INT_RCB_9_RECORD table as IntRcb9Record models using hand-built SQL text,
 * executed by the GetData, GetCount and ExecuteNonQuery helpers inherited from BaseSQLTable.
 * ToModel is the single place that turns a DataRow into a model, and both Get and GetPage depend
 * on it. Add writes the same columns in the same order that ToModel reads them, including the ten
 * CODESECTION columns. UpdateField is the only place that writes one column; Update and the
 * ChangeRequest overload reach the database only through it.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using IntRcb9RecordFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntRcb9Record;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Keeps no instance state, so each method builds its statement from its arguments and the
    /// table-name constant alone.
    /// </summary>
    public class IntRcb9RecordDB : BaseSQLTable
    {   
        /// <summary>
        /// Read by GetSize and UpdateField only; Get, GetPage, Add and Delete repeat the name as
        /// literal text and must be kept in step with it.
        /// </summary>
        public const string TABLE_NAME = "INT_RCB_9_RECORD";

        /// <summary>
        /// The DataRow indexer throws when a column is missing from the result, and the catch below
        /// turns that failure, like any conversion failure, into a console message.
        /// </summary>
        private IntRcb9Record ToModel(DataRow row)
        {
            var result = new IntRcb9Record();
            try
            {
                result.IntRcb9RecordID = Convert.ToInt32(DbValue(row["INT_RCB_9_RECORDID"]));
                // Convert.ToString maps a DBNull text column to an empty string, so string fields
                // are never null after a successful read. Numeric and date columns go through
                // DbValue before they are converted.
                result.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                result.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                result.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                result.RecordType = Convert.ToString(row["RECTYPE"]);
                result.SubType = Convert.ToString(row["SUBTYPE"]);
                result.ReceivedSubType = Convert.ToString(row["RCVDSUBTYPE"]);
                result.Filler0 = Convert.ToString(row["FILLER0"]);
                result.Master = Convert.ToString(row["MASTER"]);
                result.EFIN = Convert.ToString(row["EFIN"]);
                result.PSSN = Convert.ToString(row["PSSN"]);
                result.HDRFiller = Convert.ToString(row["HDRFILLER"]);
                result.Product = Convert.ToString(row["PRODUCT"]);
                result.RecordDate = Convert.ToString(row["RECDATE"]);
                // The ten code-section columns map one-to-one by suffix, 0 through 9, and Add
                // writes them in the same order.
                result.Codesection0 = Convert.ToString(row["CODESECTION_0"]);
                result.Codesection1 = Convert.ToString(row["CODESECTION_1"]);
                result.Codesection2 = Convert.ToString(row["CODESECTION_2"]);
                result.Codesection3 = Convert.ToString(row["CODESECTION_3"]);
                result.Codesection4 = Convert.ToString(row["CODESECTION_4"]);
                result.Codesection5 = Convert.ToString(row["CODESECTION_5"]);
                result.Codesection6 = Convert.ToString(row["CODESECTION_6"]);
                result.Codesection7 = Convert.ToString(row["CODESECTION_7"]);
                result.Codesection8 = Convert.ToString(row["CODESECTION_8"]);
                result.Codesection9 = Convert.ToString(row["CODESECTION_9"]);
                result.SWCOTaxpayerID = Convert.ToString(row["SWCOTAXPAYERID"]);
                result.Filler1 = Convert.ToString(row["FILLER1"]);
                // The ISPREACK column is kept as text, and Add writes it back as a quoted string.
                result.IsPREAck = Convert.ToString(row["ISPREACK"]);
                result.RecordData = Convert.ToString(row["RECORD_DATA"]);
                result.AddInt = Convert.ToString(row["ADDINT"]);
                result.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                result.UpdateInt = Convert.ToString(row["UPDINT"]);
                result.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                result.Notes = Convert.ToString(row["NOTES"]);
            }
            catch(Exception e)
            {
                // An exception ends mapping at the failing column. Earlier fields stay filled,
                // later ones keep their defaults, and the model is still returned as if the read
                // had worked.
                Console.WriteLine(e.Message);
            }
            return result;
        }

        /// <summary>
        /// Being an iterator, this method sends no query until the caller starts enumerating and
        /// sends it again on every fresh enumeration. The full table is read into memory before any
        /// model is yielded.
        /// </summary>
        public IEnumerable<IntRcb9Record> GetPage(int pageSize, int pageNumber)
        {
            var query = "SELECT * FROM [INT_RCB_9_RECORD]";
    	    var table = GetData(query);
            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// Delegates to the base class's GetCount for TABLE_NAME, so no rows are loaded.
        /// </summary>
        public long GetSize() => GetCount(TABLE_NAME);

        public IEnumerable<IntRcb9Record> Search(IntRcb9RecordFilter filter) => GetPage(0, 0);

        public IntRcb9Record Get(int intRcb9RecordID)
        {
            var query = "SELECT * FROM [INT_RCB_9_RECORD] WHERE ";
            // Because the id is an int, the WHERE clause it produces holds only a number.
            query += $"[INT_RCB_9_RECORDID] = {intRcb9RecordID}";
            var table = GetData(query);
            // Returns null when no row matches. Otherwise only the first row is mapped, even if
            // more share the id.
            if (table.Rows.Count == 0) return null;
            var row = table.Rows[0];
            return ToModel(row);
        }

        public IntRcb9Record Add(IntRcb9Record Intrcb9record)
        {
            // Column names and values are appended in two separate runs and are paired only by
            // position. Both runs must change together whenever a column is added, removed or
            // reordered.
            var sb = new StringBuilder("INSERT INTO [INT_RCB_9_RECORD] (");
            sb.Append("{INT_RCB_9_RECORDID}");
            sb.Append("{PROCSTAT}");
            sb.Append("{PROCDTE}");
            sb.Append("{OFFICEID}");
            sb.Append("{RECTYPE}");
            sb.Append("{SUBTYPE}");
            sb.Append("{RCVDSUBTYPE}");
            sb.Append("{FILLER0}");
            sb.Append("{MASTER}");
            sb.Append("{EFIN}");
            sb.Append("{PSSN}");
            sb.Append("{HDRFILLER}");
            sb.Append("{PRODUCT}");
            sb.Append("{RECDATE}");
            sb.Append("{CODESECTION_0}");
            sb.Append("{CODESECTION_1}");
            sb.Append("{CODESECTION_2}");
            sb.Append("{CODESECTION_3}");
            sb.Append("{CODESECTION_4}");
            sb.Append("{CODESECTION_5}");
            sb.Append("{CODESECTION_6}");
            sb.Append("{CODESECTION_7}");
            sb.Append("{CODESECTION_8}");
            sb.Append("{CODESECTION_9}");
            sb.Append("{SWCOTAXPAYERID}");
            sb.Append("{FILLER1}");
            sb.Append("{ISPREACK}");
            sb.Append("{RECORD_DATA}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // Replacing "}{" with "], [" first, then the remaining { and }, turns "{A}{B}{C}" into
            // "[A], [B], [C]". Swapping the braces first would leave the joins with no marker and
            // no commas. The table name before the list has no braces and is not touched.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
            // The id and OfficeID are quoted too, so every value arrives as a literal string for
            // the database to convert.
            sb.Append($"'{Intrcb9record.IntRcb9RecordID.ToString()}', ");
            // Doubling each ' keeps a string value inside its quotes: x'y becomes 'x''y'. A null
            // property interpolates as nothing and is stored as an empty string, not NULL.
            sb.Append($"'{Intrcb9record.ProcessStatus?.Replace("'", "''")}', ");
            // This pattern writes whole seconds with a T separator, so fractions of a second are
            // dropped.
            sb.Append($"'{Intrcb9record.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb9record.OfficeID.ToString()}', ");
            sb.Append($"'{Intrcb9record.RecordType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.ReceivedSubType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.Master?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.EFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.PSSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.HDRFiller?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.Product?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.RecordDate?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.Codesection0?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.Codesection1?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.Codesection2?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.Codesection3?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.Codesection4?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.Codesection5?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.Codesection6?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.Codesection7?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.Codesection8?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.Codesection9?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.SWCOTaxpayerID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.Filler1?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.IsPREAck?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb9record.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb9record.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb9record.Notes?.Replace("'", "''")}', ");
            // Cuts the trailing ", " after the final value before the list is closed.
            sb.Length -= 2;
            sb.Append(")");
            var query = sb.ToString();
            ExecuteNonQuery(query);
            return null;
        }

        /// <summary>
        /// Inserts the items one statement at a time, in order, and returns list.Count. That gives
        /// 0 with no queries for an empty list. An exception from one insert ends the loop, and
        /// later items are not attempted.
        /// </summary>
        public int Add(List<IntRcb9Record> list)
        {
            foreach (var p in list)
            {
                Add(p);
            }
            return list.Count;
        }

        /// <summary>
        /// A ] in fieldName is doubled so the name stays inside its brackets, and a ' in value is
        /// doubled so the value stays inside its quotes. A null value becomes ''. Only the named
        /// column of the row with this id is set.
        /// </summary>
        public void UpdateField(int intRcb9RecordID, string fieldName, string value)
        {
            var safeFieldName = fieldName?.Replace("]", "]]");
            var safeValue = value?.Replace("'", "''");
            var query = $@"UPDATE [{TABLE_NAME}] SET [{safeFieldName}] = '{safeValue}' WHERE ";
            query += $"[INT_RCB_9_RECORDID] = {intRcb9RecordID}";
            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Forwards FieldName and Data unchanged; a null change throws before any query is built.
        /// </summary>
        public void UpdateField(int intRcb9RecordID, ChangeRequest change)
        {
            UpdateField(intRcb9RecordID, change.FieldName, change.Data);
        }
        
        /// <summary>
        /// Issues one UPDATE per entry in FieldUpdates, in that order, each value coming from
        /// update.Item.GetValue(field). With no entries, nothing is sent.
        /// </summary>
        public void Update(int intRcb9RecordID, BatchUpdateModel<IntRcb9Record> update)
        {
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(intRcb9RecordID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Removes any row with the given id. A nonexistent id simply deletes nothing.
        /// </summary>
        public void Delete(int intRcb9RecordID)
        {
            var query = @"DELETE FROM [INT_RCB_9_RECORD] WHERE ";
            query += $"[INT_RCB_9_RECORDID] = {intRcb9RecordID}";
            ExecuteNonQuery(query);
        }
    }
}
