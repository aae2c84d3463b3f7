/*
 * Handles the INT_RCB_2_RECORD table with the same pattern as the other record tables: SQL is
 * assembled as text here and run through the base class's GetData, GetCount and ExecuteNonQuery.
 * Each row read by GetPage or Get is turned into an IntRcb2Record by ToModel. Add writes every
 * column in one INSERT, while Update sends one UPDATE per field name through UpdateField, using
 * each name both for the model's GetValue and as the SQL column. The list overload of Add inserts
 * items one by one and reports the list's length, and no instance state links the calls.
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
    /// Keeps the column names of INT_RCB_2_RECORD in two places, ToModel and Add; both must change
    /// together, and Add's two lists must stay aligned.
    /// </summary>
    public class IntRcb2RecordDB : BaseSQLTable
    {
        // SQL Table name.
        public const string TABLE_NAME = "INT_RCB_2_RECORD";

        // Convert the DataRow to an object.
        private IntRcb2Record ToModel(DataRow row)
        {
            // Created before the try block so that a partly filled model can still be returned if
            // a column fails to read.
            IntRcb2Record intRcbRecord = new IntRcb2Record();

            try
            {
                // The ID, OFFICEID and the three date columns go through DbValue before
                // conversion; every other column is read as text.
                intRcbRecord.IntRcb2RecordID = Convert.ToInt32(DbValue(row["INT_RCB_2_RECORDID"]));
                // A NULL text column becomes "" through Convert.ToString, never null.
                intRcbRecord.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                intRcbRecord.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                intRcbRecord.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                intRcbRecord.RecordType = Convert.ToString(row["RECTYPE"]);
                intRcbRecord.SubType = Convert.ToString(row["SUBTYPE"]);
                intRcbRecord.Filler0 = Convert.ToString(row["FILLER0"]);
                intRcbRecord.Master = Convert.ToString(row["MASTER"]);
                intRcbRecord.EFIN = Convert.ToString(row["EFIN"]);
                intRcbRecord.PSSN = Convert.ToString(row["PSSN"]);
                intRcbRecord.HDRFiller = Convert.ToString(row["HDRFILLER"]);
                intRcbRecord.ProductName = Convert.ToString(row["PRODNAME"]);
                // DECDATE is held as text, unlike PROCDTE, so no date parsing happens for it.
                intRcbRecord.DECDate = Convert.ToString(row["DECDATE"]);
                intRcbRecord.Decision = Convert.ToString(row["DECISION"]);
                // The ten CODESECTION_0 to CODESECTION_9 columns map one to one onto Codesection0
                // to Codesection9; adding one means editing both ToModel and both lists in Add.
                intRcbRecord.Codesection0 = Convert.ToString(row["CODESECTION_0"]);
                intRcbRecord.Codesection1 = Convert.ToString(row["CODESECTION_1"]);
                intRcbRecord.Codesection2 = Convert.ToString(row["CODESECTION_2"]);
                intRcbRecord.Codesection3 = Convert.ToString(row["CODESECTION_3"]);
                intRcbRecord.Codesection4 = Convert.ToString(row["CODESECTION_4"]);
                intRcbRecord.Codesection5 = Convert.ToString(row["CODESECTION_5"]);
                intRcbRecord.Codesection6 = Convert.ToString(row["CODESECTION_6"]);
                intRcbRecord.Codesection7 = Convert.ToString(row["CODESECTION_7"]);
                intRcbRecord.Codesection8 = Convert.ToString(row["CODESECTION_8"]);
                intRcbRecord.Codesection9 = Convert.ToString(row["CODESECTION_9"]);
                intRcbRecord.SWCOTaxpayerID = Convert.ToString(row["SWCOTAXPAYERID"]);
                intRcbRecord.Filler1 = Convert.ToString(row["FILLER1"]);
                intRcbRecord.IsPREAck = Convert.ToString(row["ISPREACK"]);
                intRcbRecord.RecordData = Convert.ToString(row["RECORD_DATA"]);
                intRcbRecord.AddInt = Convert.ToString(row["ADDINT"]);
                intRcbRecord.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                intRcbRecord.UpdateInt = Convert.ToString(row["UPDINT"]);
                intRcbRecord.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                intRcbRecord.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                // The failure is only printed; the caller gets the model filled up to the failing
                // column.
                Console.WriteLine(ex.Message);
            }

            return intRcbRecord;
        }

        // Returns a group of database items.
        public IEnumerable<IntRcb2Record> GetPage(
                    int pageSize,
                    int pageNumber)
        {
            // Start to assemble the SQL query.
            string sql = $"SELECT * FROM [INT_RCB_2_RECORD]";

            // Get the data.
            DataTable rows = GetData(sql);


            // Convert each row to an object and then yield it out.
            foreach (DataRow row in rows.Rows)
            {
                // The iterator defers the query until enumeration starts and repeats it on every
                // new enumeration; each row is converted only when reached.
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
        public IEnumerable<IntRcb2Record> Search(Filter.IntRcb2Record filter)
        {
            return GetPage(0, 0);
        }

        // Gets a single record.
        public IntRcb2Record Get(Int32 intRcb2RecordID)
        {
            // Assemble the SQL.
            string sql = $"SELECT * FROM [INT_RCB_2_RECORD] WHERE ";
            // The Int32 ID is embedded as a bare number, so no quoting is needed.
            sql += $"[INT_RCB_2_RECORDID] = {intRcb2RecordID}";

            // Get the data.
            DataTable table = GetData(sql);

            // Did we get an empty table?
            if (table.Rows.Count == 0) { return null; }

            // Convert the data row into a model. We can assume there is only one row.
            DataRow row = table.Rows[0];
            // Only the first row is converted if more than one matches.
            return ToModel(row);
        }

        // Inserts a record.
        public IntRcb2Record Add(IntRcb2Record Intrcb2record)
        {
            // The column list and the VALUES list that follow must have the same length and order,
            // one value per column.
            StringBuilder sql = new StringBuilder("INSERT INTO [INT_RCB_2_RECORD] (");

            sql.Append("{INT_RCB_2_RECORDID}");
            sql.Append("{PROCSTAT}");
            sql.Append("{PROCDTE}");
            sql.Append("{OFFICEID}");
            sql.Append("{RECTYPE}");
            sql.Append("{SUBTYPE}");
            sql.Append("{FILLER0}");
            sql.Append("{MASTER}");
            sql.Append("{EFIN}");
            sql.Append("{PSSN}");
            sql.Append("{HDRFILLER}");
            sql.Append("{PRODNAME}");
            sql.Append("{DECDATE}");
            sql.Append("{DECISION}");
            sql.Append("{CODESECTION_0}");
            sql.Append("{CODESECTION_1}");
            sql.Append("{CODESECTION_2}");
            sql.Append("{CODESECTION_3}");
            sql.Append("{CODESECTION_4}");
            sql.Append("{CODESECTION_5}");
            sql.Append("{CODESECTION_6}");
            sql.Append("{CODESECTION_7}");
            sql.Append("{CODESECTION_8}");
            sql.Append("{CODESECTION_9}");
            sql.Append("{SWCOTAXPAYERID}");
            sql.Append("{FILLER1}");
            sql.Append("{ISPREACK}");
            sql.Append("{RECORD_DATA}");
            sql.Append("{ADDINT}");
            sql.Append("{ADDDTE}");
            sql.Append("{UPDINT}");
            sql.Append("{UPDDTE}");
            sql.Append("{NOTES}");
            // Turns "{X}{Y}" into "[X], [Y]": first "}{" becomes "], [", then the remaining outer
            // braces become brackets. It runs before any value is appended, so braces in the data
            // stay as they are.
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sql.Append(") VALUES (");

            // The ID and OFFICEID integers are quoted like the text values, and the ID comes from
            // the model as the caller set it.
            sql.Append($"'{Intrcb2record.IntRcb2RecordID.ToString()}', ");
            // Single quotes are doubled, so it's is stored as 'it''s'; a null property becomes the
            // empty string ''.
            sql.Append($"'{Intrcb2record.ProcessStatus?.Replace("'", "''")}', ");
            // Written to whole seconds with a literal T; fractional seconds are dropped.
            sql.Append($"'{Intrcb2record.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Intrcb2record.OfficeID.ToString()}', ");
            sql.Append($"'{Intrcb2record.RecordType?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.SubType?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.Filler0?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.Master?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.EFIN?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.PSSN?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.HDRFiller?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.ProductName?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.DECDate?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.Decision?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.Codesection0?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.Codesection1?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.Codesection2?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.Codesection3?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.Codesection4?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.Codesection5?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.Codesection6?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.Codesection7?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.Codesection8?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.Codesection9?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.SWCOTaxpayerID?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.Filler1?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.IsPREAck?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.RecordData?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.AddInt?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Intrcb2record.UpdateInt?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb2record.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Intrcb2record.Notes?.Replace("'", "''")}', ");
            // Trims the ", " left after the NOTES value before closing the list.
            sql.Length -= 2;
            sql.Append(")");

            string fields = sql.ToString();
            ExecuteNonQuery(fields);

            return null;
        }

        // Each item in the list is added individually.
        public int Add(List<IntRcb2Record> list)
        {
            // Cycle through each item.
            foreach (IntRcb2Record item in list)
            {
                // Add a single.
                Add(item);
            }

            // Return the total number of items in the list.
            return list.Count;
        }

        // Updates a field in the table.
        public void UpdateField(Int32 intRcb2RecordID, string fieldName, string value)
        {
            // Assemble the SQL
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            // Brackets the caller's field name, doubling any "]", and quotes the value, doubling
            // any "'"; a null value becomes ''. Only the row with this ID is changed, and none is
            // changed if it does not exist.
            sql += $"[INT_RCB_2_RECORDID] = {intRcb2RecordID}";

            // Run it.
            ExecuteNonQuery(sql);
        }

        // Updates a field in the table.
        public void UpdateField(Int32 intRcb2RecordID, ChangeRequest change)
        {
            // Update the table.
            UpdateField(
                intRcb2RecordID,
                change.FieldName,
                change.Data);
        }

        // Executes an Update Query
        public void Update(Int32 intRcb2RecordID, BatchUpdateModel<IntRcb2Record> update)
        {
            // Go through each updated field.
            foreach (string fieldName in update.FieldUpdates)
            {
                // Update the record.
                UpdateField(
                    intRcb2RecordID, 
                    fieldName, 
                    update.Item.GetValue(fieldName));
            }
        }

        // Deletes a record.
        public void Delete(Int32 intRcb2RecordID)
        {
            // Generate the SQL.
            string sql = $"DELETE FROM [INT_RCB_2_RECORD] WHERE ";
            // Deletes the rows matching this ID; with no match nothing is removed.
            sql += $"[INT_RCB_2_RECORDID] = {intRcb2RecordID}";

            // Run it.
            ExecuteNonQuery(sql);
        }
    }
}
