/*
 * Serves the INT_RCB_3_RECORD table in the same way as the other record tables: SQL text is built
 * here and passed to the base class's GetData, GetCount and ExecuteNonQuery. ToModel turns each
 * row from GetPage or Get into an IntRcb3Record. Add writes all columns in one INSERT, Update
 * calls UpdateField once per named field, and the list Add repeats the single insert for each
 * item. No instance state is shared between calls.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using Filter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// The column names in ToModel and in Add's two lists describe the same table and must be kept
    /// in step.
    /// </summary>
    public class IntRcb3RecordDB : BaseSQLTable
    {
        // SQL Table name.
        public const string TABLE_NAME = "INT_RCB_3_RECORD";

        // Convert the DataRow to an object.
        private IntRcb3Record ToModel(DataRow row)
        {
            // Built before the try block so that it can be returned even when a column read fails
            // part way.
            IntRcb3Record intRcbRecord = new IntRcb3Record();

            try
            {
                // Only the ID, OFFICEID and the date columns are passed through DbValue; the rest
                // are read as text, with NULL becoming "".
                intRcbRecord.IntRcb3RecordID = Convert.ToInt32(DbValue(row["INT_RCB_3_RECORDID"]));
                intRcbRecord.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                intRcbRecord.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                intRcbRecord.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                intRcbRecord.RecordType = Convert.ToString(row["RECTYPE"]);
                intRcbRecord.SubType = Convert.ToString(row["SUBTYPE"]);
                // RCVDSUBTYPE sits between SUBTYPE and FILLER0 here, and it holds the same
                // position in Add's column and value lists.
                intRcbRecord.ReceivedSubType = Convert.ToString(row["RCVDSUBTYPE"]);
                intRcbRecord.Filler0 = Convert.ToString(row["FILLER0"]);
                intRcbRecord.Master = Convert.ToString(row["MASTER"]);
                intRcbRecord.EFIN = Convert.ToString(row["EFIN"]);
                intRcbRecord.PSSN = Convert.ToString(row["PSSN"]);
                intRcbRecord.HDRFiller = Convert.ToString(row["HDRFILLER"]);
                intRcbRecord.Product = Convert.ToString(row["PRODUCT"]);
                // RECDATE is kept as text; only PROCDTE, ADDDTE and UPDDTE are converted to
                // DateTime.
                intRcbRecord.RecordDate = Convert.ToString(row["RECDATE"]);
                intRcbRecord.SWCOTaxpayerID = Convert.ToString(row["SWCOTAXPAYERID"]);
                intRcbRecord.Filler1 = Convert.ToString(row["FILLER1"]);
                intRcbRecord.Filler2 = Convert.ToString(row["FILLER2"]);
                intRcbRecord.RecordData = Convert.ToString(row["RECORD_DATA"]);
                intRcbRecord.AddInt = Convert.ToString(row["ADDINT"]);
                intRcbRecord.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                intRcbRecord.UpdateInt = Convert.ToString(row["UPDINT"]);
                intRcbRecord.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                intRcbRecord.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                // Printed only; the partial model is returned to the caller.
                Console.WriteLine(ex.Message);
            }

            return intRcbRecord;
        }

        // Returns a group of database items.
        public IEnumerable<IntRcb3Record> GetPage(
                    int pageSize,
                    int pageNumber)
        {
            // Start to assemble the SQL query.
            string sql = $"SELECT * FROM [INT_RCB_3_RECORD]";

            // Get the data.
            DataTable rows = GetData(sql);


            // Convert each row to an object and then yield it out.
            foreach (DataRow row in rows.Rows)
            {
                // Deferred through yield return: the query runs when enumeration begins and again
                // on each new enumeration.
                yield return ToModel(row);
            }
        }

        // Returns how many items are stored in the database.
        public long GetSize()
        { 
            // Get the total count.
            return GetCount(TABLE_NAME);
        }

        // Searches for specific items in the database.
        public IEnumerable<IntRcb3Record> Search(Filter.IntRcb3Record filter)
        {
            return GetPage(0, 0);
        }

        // Gets a single record.
        public IntRcb3Record Get(Int32 intRcb3RecordID)
        {
            // Assemble the SQL.
            string sql = $"SELECT * FROM [INT_RCB_3_RECORD] WHERE ";
            // The ID is an Int32 and goes in as a bare number.
            sql += $"[INT_RCB_3_RECORDID] = {intRcb3RecordID}";

            // Get the data.
            DataTable table = GetData(sql);

            // Did we get an empty table?
            if (table.Rows.Count == 0) { return null; }

            // Convert the data row into a model. We can assume there is only one row.
            DataRow row = table.Rows[0];
            // The first matching row is the only one converted.
            return ToModel(row);
        }

        // Inserts a record.
        public IntRcb3Record Add(IntRcb3Record Intrcb3record)
        {
            // Column and value lists below must match one for one and in the same order.
            StringBuilder sql = new StringBuilder("INSERT INTO [INT_RCB_3_RECORD] (");

            sql.Append("{INT_RCB_3_RECORDID}");
            sql.Append("{PROCSTAT}");
            sql.Append("{PROCDTE}");
            sql.Append("{OFFICEID}");
            sql.Append("{RECTYPE}");
            sql.Append("{SUBTYPE}");
            sql.Append("{RCVDSUBTYPE}");
            sql.Append("{FILLER0}");
            sql.Append("{MASTER}");
            sql.Append("{EFIN}");
            sql.Append("{PSSN}");
            sql.Append("{HDRFILLER}");
            sql.Append("{PRODUCT}");
            sql.Append("{RECDATE}");
            sql.Append("{SWCOTAXPAYERID}");
            sql.Append("{FILLER1}");
            sql.Append("{FILLER2}");
            sql.Append("{RECORD_DATA}");
            sql.Append("{ADDINT}");
            sql.Append("{ADDDTE}");
            sql.Append("{UPDINT}");
            sql.Append("{UPDDTE}");
            sql.Append("{NOTES}");
            // Rewrites "{X}{Y}" to "[X], [Y]" by replacing "}{" first and the outer braces after;
            // it runs before values are added, so braces in the data are left alone.
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sql.Append(") VALUES (");

            // Integers are quoted like text, and the ID is the caller's value.
            sql.Append($"'{Intrcb3record.IntRcb3RecordID.ToString()}', ");
            // Quotes are doubled, as in 'it''s', and a null property is stored as ''.
            sql.Append($"'{Intrcb3record.ProcessStatus?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Intrcb3record.OfficeID.ToString()}', ");
            sql.Append($"'{Intrcb3record.RecordType?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.SubType?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.ReceivedSubType?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.Filler0?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.Master?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.EFIN?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.PSSN?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.HDRFiller?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.Product?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.RecordDate?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.SWCOTaxpayerID?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.Filler1?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.Filler2?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.RecordData?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.AddInt?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Intrcb3record.UpdateInt?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb3record.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Intrcb3record.Notes?.Replace("'", "''")}', ");
            // Removes the trailing ", " after NOTES.
            sql.Length -= 2;
            sql.Append(")");

            string fields = sql.ToString();
            ExecuteNonQuery(fields);

            return null;
        }

        // Each item in the list is added individually.
        public int Add(List<IntRcb3Record> list)
        {
            // Cycle through each item.
            foreach (IntRcb3Record item in list)
            {
                // Add a single.
                Add(item);
            }

            // Return the total number of items in the list.
            return list.Count;
        }

        // Updates a field in the table.
        public void UpdateField(Int32 intRcb3RecordID, string fieldName, string value)
        {
            // Assemble the SQL
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            // The field name is bracketed with "]" doubled and the value quoted with "'" doubled,
            // with null stored as ''. Only the row with this ID is touched.
            sql += $"[INT_RCB_3_RECORDID] = {intRcb3RecordID}";

            // Run it.
            ExecuteNonQuery(sql);
        }

        // Updates a field in the table.
        public void UpdateField(Int32 intRcb3RecordID, ChangeRequest change)
        {
            // Update the table.
            UpdateField(
                intRcb3RecordID,
                change.FieldName,
                change.Data);
        }

        // Executes an Update Query
        public void Update(Int32 intRcb3RecordID, BatchUpdateModel<IntRcb3Record> update)
        {
            // Go through each updated field.
            foreach (string fieldName in update.FieldUpdates)
            {
                // Update the record.
                UpdateField(
                    intRcb3RecordID, 
                    fieldName, 
                    update.Item.GetValue(fieldName));
            }
        }

        // Deletes a record.
        public void Delete(Int32 intRcb3RecordID)
        {
            // Generate the SQL.
            string sql = $"DELETE FROM [INT_RCB_3_RECORD] WHERE ";
            // Deletes matching rows; no match means no change.
            sql += $"[INT_RCB_3_RECORDID] = {intRcb3RecordID}";

            // Run it.
            ExecuteNonQuery(sql);
        }
    }
}
