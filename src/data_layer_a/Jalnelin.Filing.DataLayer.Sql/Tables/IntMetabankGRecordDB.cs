/*
 * Maps rows of the INT_METABANK_G_RECORD table to and from IntMetabankGRecord objects, following
 * the same pattern as the F-record class but with fewer columns. Reads go through GetData and
 * ToModel, and writes build quoted-literal SQL text for ExecuteNonQuery. Rows are matched on
 * INT_METABANK_FILERESPONSE_RECORDID.
 */
using jalneLin.Filing.DataLayer.SQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// The column list in ToModel and Add must match the table, and Add's values must follow its
    /// columns in the same order.
    /// </summary>
    public class IntMetabankGRecordDB : BaseSQLTable
    {
        public const string TABLE_NAME = "INT_METABANK_G_RECORD";

        /// <summary>
        /// Copies one DataRow into a new model, sending non-string columns through DbValue first. A
        /// thrown conversion or missing column is logged to the console, and the partly filled
        /// model is returned.
        /// </summary>
        private IntMetabankGRecord ToModel(DataRow row)
        {
            var retVal = new IntMetabankGRecord();
            try 
            {
                 retVal.IntMetabankFileresponseRecordID = Convert.ToInt32(DbValue(row["INT_METABANK_FILERESPONSE_RECORDID"]));
                 retVal.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                 retVal.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                 retVal.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                 retVal.Type = Convert.ToString(row["TYPE"]);
                 retVal.SubType = Convert.ToString(row["SUBTYPE"]);
                 retVal.ResponseCode = Convert.ToString(row["RESPONSE_CODE"]);
                 retVal.FilenameData = Convert.ToString(row["FILENAME_DATA"]);
                 retVal.ErrorDetails = Convert.ToString(row["ERROR_DETAILS"]);
                 retVal.XMLResponse = Convert.ToString(row["XMLRESPONSE"]);
                 retVal.AddInt = Convert.ToString(row["ADDINT"]);
                 retVal.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                 retVal.UpdateInt = Convert.ToString(row["UPDINT"]);
                 retVal.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                 retVal.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Because this is an iterator, the full-table SELECT runs only when enumeration starts,
        /// and again on each new enumeration.
        /// </summary>
        public IEnumerable<IntMetabankGRecord> GetPage(int pageSize, int pageNumber)
        {
            string query = @"SELECT * FROM [INT_METABANK_G_RECORD]";

            DataTable dataTable = GetData(query);
            foreach (DataRow row in dataTable.Rows)
                yield return ToModel(row);
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<IntMetabankGRecord> Search(CommonLayer.Data.Filter.SQL.Tables.IntMetabankGRecord filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns null when no row has this key. If several rows match, only the first one is
        /// mapped.
        /// </summary>
        public IntMetabankGRecord Get(int intMetabankFileresponseRecordID)
        {
            string query = @"SELECT * FROM [INT_METABANK_G_RECORD] WHERE ";
                 query += $"[INT_METABANK_FILERESPONSE_RECORDID] = {intMetabankFileresponseRecordID}";

            var dataTable = GetData(query);
            if (dataTable.Rows.Count == 0)
                return null;
            
            var row = dataTable.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Writes every column, including the key taken from the model, then returns null rather
        /// than the stored row.
        /// </summary>
        public IntMetabankGRecord Add(IntMetabankGRecord Intmetabankgrecord)
        {
            StringBuilder queryBuilder = new StringBuilder("INSERT INTO [INT_METABANK_G_RECORD] (");
                 queryBuilder.Append("{INT_METABANK_FILERESPONSE_RECORDID}");
                 queryBuilder.Append("{PROCSTAT}");
                 queryBuilder.Append("{PROCDTE}");
                 queryBuilder.Append("{OFFICEID}");
                 queryBuilder.Append("{TYPE}");
                 queryBuilder.Append("{SUBTYPE}");
                 queryBuilder.Append("{RESPONSE_CODE}");
                 queryBuilder.Append("{FILENAME_DATA}");
                 queryBuilder.Append("{ERROR_DETAILS}");
                 queryBuilder.Append("{XMLRESPONSE}");
                 queryBuilder.Append("{ADDINT}");
                 queryBuilder.Append("{ADDDTE}");
                 queryBuilder.Append("{UPDINT}");
                 queryBuilder.Append("{UPDDTE}");
                 queryBuilder.Append("{NOTES}");
                 // Turns {A}{B} into [A], [B]. It must run before values are appended, since it
                 // rewrites braces anywhere in the builder.
                 queryBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
                 queryBuilder.Append(") VALUES (");
                 queryBuilder.Append($"'{Intmetabankgrecord.IntMetabankFileresponseRecordID.ToString()}', ");
                 // Single quotes are doubled to stay inside the literal, and a null string is
                 // stored as '' rather than NULL.
                 queryBuilder.Append($"'{Intmetabankgrecord.ProcessStatus?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankgrecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
                 queryBuilder.Append("'" + Intmetabankgrecord.OfficeID.ToString() + "', ");
                 queryBuilder.Append($"'{Intmetabankgrecord.Type?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankgrecord.SubType?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankgrecord.ResponseCode?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankgrecord.FilenameData?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankgrecord.ErrorDetails?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankgrecord.XMLResponse?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankgrecord.AddInt?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankgrecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
                 queryBuilder.Append($"'{Intmetabankgrecord.UpdateInt?.Replace("'", "''")}', ");
                 queryBuilder.Append($"'{Intmetabankgrecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
                 queryBuilder.Append($"'{Intmetabankgrecord.Notes?.Replace("'", "''")}', ");
                 // Removes the trailing ", " after the last value.
                 queryBuilder.Length -= 2;
                 queryBuilder.Append(")");

            string query = queryBuilder.ToString();

            ExecuteNonQuery(query);
            return null;
        }

        /// <summary>
        /// Inserts one statement per item, in order, and returns the input count.
        /// </summary>
        public int Add(List<IntMetabankGRecord> list)
        {
            foreach (var item in list)
                Add(item);

            return list.Count;
        }

        /// <summary>
        /// The field name has ] doubled inside brackets, and the value is always sent as a quoted
        /// string with ' doubled.
        /// </summary>
        public void UpdateField(int intMetabankFileresponseRecordID, string fieldName, string value)
        {
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
                 query += $"[INT_METABANK_FILERESPONSE_RECORDID] = {intMetabankFileresponseRecordID}";

            ExecuteNonQuery(query);
        }

        public void UpdateField(int intMetabankFileresponseRecordID, ChangeRequest change)
        {
            UpdateField(intMetabankFileresponseRecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Each listed field becomes its own UPDATE statement, with its value read from
        /// update.Item.
        /// </summary>
        public void Update(int intMetabankFileresponseRecordID, BatchUpdateModel<IntMetabankGRecord> update)
        {
            foreach (var item in update.FieldUpdates)
                UpdateField(intMetabankFileresponseRecordID, item , update.Item.GetValue(item));
        }

        /// <summary>
        /// Deletes every row whose key equals the given id.
        /// </summary>
        public void Delete(int intMetabankFileresponseRecordID)
        {
            string query = @"DELETE FROM [INT_METABANK_G_RECORD] WHERE ";
                 query += $"[INT_METABANK_FILERESPONSE_RECORDID] = {intMetabankFileresponseRecordID}";

            ExecuteNonQuery(query);
        }

    }

}
