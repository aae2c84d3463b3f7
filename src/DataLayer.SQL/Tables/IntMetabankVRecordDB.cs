using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using IntMetabankVRecordFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntMetabankVRecord;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Table gateway for INT_METABANK_V_RECORD, built the same way as the other record tables. The
    /// table name is written literally except in GetSize and UpdateField, which use TABLE_NAME.
    /// </summary>
    public class IntMetabankVRecordDB : BaseSQLTable
    {
        public const string TABLE_NAME = "INT_METABANK_V_RECORD";

        /// <summary>
        /// Only the ID, OfficeID and the three DateTime columns go through DbValue. The rest,
        /// including ORIGINAL_BATCH_DATETIME, PROCESSED_DATETIME and NUMBER_OF_ERRORS, are read as
        /// text, and DBNull becomes an empty string.
        /// </summary>
        private IntMetabankVRecord ToModel(DataRow row)
        {
            var intMetabankVRecord = new IntMetabankVRecord();
            // A failed conversion is only written to the console, and the partly filled model is
            // still returned.
            try
            {
                intMetabankVRecord.IntMetabankVRecordID = Convert.ToInt32(DbValue(row["INT_METABANK_V_RECORDID"]));
                intMetabankVRecord.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                intMetabankVRecord.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                intMetabankVRecord.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                intMetabankVRecord.Type = Convert.ToString(row["TYPE"]);
                intMetabankVRecord.OriginalBatchDatetime = Convert.ToString(row["ORIGINAL_BATCH_DATETIME"]);
                intMetabankVRecord.OriginalFilename = Convert.ToString(row["ORIGINAL_FILENAME"]);
                intMetabankVRecord.OriginalBatchNumber = Convert.ToString(row["ORIGINAL_BATCH_NUMBER"]);
                intMetabankVRecord.OriginalTransmitterToken = Convert.ToString(row["ORIGINAL_TRANSMITTER_TOKEN"]);
                intMetabankVRecord.OriginalRecordType = Convert.ToString(row["ORIGINAL_RECORD_TYPE"]);
                intMetabankVRecord.OriginalRecordSubtype = Convert.ToString(row["ORIGINAL_RECORD_SUBTYPE"]);
                intMetabankVRecord.OriginalRecordPosition = Convert.ToString(row["ORIGINAL_RECORD_POSITION"]);
                intMetabankVRecord.EpsIdentifier = Convert.ToString(row["EPS_IDENTIFIER"]);
                intMetabankVRecord.ProcessedDatetime = Convert.ToString(row["PROCESSED_DATETIME"]);
                intMetabankVRecord.NumberOfErrors = Convert.ToString(row["NUMBER_OF_ERRORS"]);
                intMetabankVRecord.RecordSummary = Convert.ToString(row["RECORD_SUMMARY"]);
                intMetabankVRecord.ErrorSummary = Convert.ToString(row["ERROR_SUMMARY"]);
                intMetabankVRecord.XMLResponse = Convert.ToString(row["XMLRESPONSE"]);
                intMetabankVRecord.AddInt = Convert.ToString(row["ADDINT"]);
                intMetabankVRecord.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                intMetabankVRecord.UpdateInt = Convert.ToString(row["UPDINT"]);
                intMetabankVRecord.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                intMetabankVRecord.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }

            return intMetabankVRecord;
        }

        /// <summary>
        /// Get all records in INT_METABANK_V_RECORD table
        /// </summary>
        /// <param name="pageSize">no of records in a page, currently not applied</param>
        /// <param name="pageNumber">result page number, currently not applied</param>
        /// <returns>Collection of IntMetabankVRecord objects.</returns>
        public IEnumerable<IntMetabankVRecord> GetPage(int pageSize, int pageNumber)
        {
            // The SELECT runs when the caller starts iterating, and again on every new iteration.
            var sql = "SELECT * FROM [INT_METABANK_V_RECORD]";
            DataTable dt = GetData(sql);
            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// Gets the no of records in the  INT_METABANK_V_RECORD table
        /// </summary>
        /// <returns>return a count of records in the  INT_METABANK_V_RECORD table</returns>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Get all records in  INT_METABANK_V_RECORD table; the search filter is not applied
        /// </summary>
        /// <param name="filter">search filter</param>
        /// <returns>Collection of IntMetabankVRecord objects.</returns>
        public IEnumerable<IntMetabankVRecord> Search(IntMetabankVRecordFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Get an INT_METABANK_V_RECORD from the database.
        /// </summary>
        /// <param name="intMetabankVRecordID">primary key of the record to be returned</param>
        /// <returns>an IntMetabankVRecord object.</returns>
        public IntMetabankVRecord Get(int intMetabankVRecordID)
        {
            var sql = "SELECT * FROM [INT_METABANK_V_RECORD] WHERE ";
            // The integer key goes into the SQL directly, with no quotes.
            sql += $"[INT_METABANK_V_RECORDID] = {intMetabankVRecordID}";
            DataTable dt = GetData(sql);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            // Only the first matching row is mapped.
            var row = dt.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Adds an already populated IntMetabankVRecord object to the  INT_METABANK_V_RECORD table.
        /// </summary>
        /// <param name="Intmetabankvrecord">populated IntMetabankVRecord object</param>
        /// <returns>always null.</returns>
        public IntMetabankVRecord Add(IntMetabankVRecord Intmetabankvrecord)
        {
            // The column list below and the VALUES list must stay aligned one to one. A new column
            // has to go into both at the same position.
            var sqlBuilder = new StringBuilder("INSERT INTO [INT_METABANK_V_RECORD] (");
            sqlBuilder.Append("{INT_METABANK_V_RECORDID}");
            sqlBuilder.Append("{PROCSTAT}");
            sqlBuilder.Append("{PROCDTE}");
            sqlBuilder.Append("{OFFICEID}");
            sqlBuilder.Append("{TYPE}");
            sqlBuilder.Append("{ORIGINAL_BATCH_DATETIME}");
            sqlBuilder.Append("{ORIGINAL_FILENAME}");
            sqlBuilder.Append("{ORIGINAL_BATCH_NUMBER}");
            sqlBuilder.Append("{ORIGINAL_TRANSMITTER_TOKEN}");
            sqlBuilder.Append("{ORIGINAL_RECORD_TYPE}");
            sqlBuilder.Append("{ORIGINAL_RECORD_SUBTYPE}");
            sqlBuilder.Append("{ORIGINAL_RECORD_POSITION}");
            sqlBuilder.Append("{EPS_IDENTIFIER}");
            sqlBuilder.Append("{PROCESSED_DATETIME}");
            sqlBuilder.Append("{NUMBER_OF_ERRORS}");
            sqlBuilder.Append("{RECORD_SUMMARY}");
            sqlBuilder.Append("{ERROR_SUMMARY}");
            sqlBuilder.Append("{XMLRESPONSE}");
            sqlBuilder.Append("{ADDINT}");
            sqlBuilder.Append("{ADDDTE}");
            sqlBuilder.Append("{UPDINT}");
            sqlBuilder.Append("{UPDDTE}");
            sqlBuilder.Append("{NOTES}");
            // "{X}{Y}" becomes "[X], [Y]". The "}{" replacement has to come before the
            // single-brace ones.
            sqlBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlBuilder.Append(") VALUES (");
            sqlBuilder.Append($"'{Intmetabankvrecord.IntMetabankVRecordID.ToString()}', ");
            // Quotes are doubled for the SQL literal. A null property is written as '', so the
            // column gets an empty string rather than NULL.
            sqlBuilder.Append($"'{Intmetabankvrecord.ProcessStatus?.Replace("'", "''")}', ");
            // This form is read the same way by SQL Server whatever the session date settings are.
            // Anything below a second is lost.
            sqlBuilder.Append($"'{Intmetabankvrecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.OfficeID.ToString()}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.Type?.Replace("'", "''")}', ");
            // These two values are strings despite their names. They are stored exactly as given
            // and are not reformatted like ProcessDate.
            sqlBuilder.Append($"'{Intmetabankvrecord.OriginalBatchDatetime?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.OriginalFilename?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.OriginalBatchNumber?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.OriginalTransmitterToken?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.OriginalRecordType?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.OriginalRecordSubtype?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.OriginalRecordPosition?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.EpsIdentifier?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.ProcessedDatetime?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.NumberOfErrors?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.RecordSummary?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.ErrorSummary?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.XMLResponse?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.AddInt?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.UpdateInt?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlBuilder.Append($"'{Intmetabankvrecord.Notes?.Replace("'", "''")}', ");
            // Cuts the trailing ", " after the last value.
            sqlBuilder.Length -= 2;
            sqlBuilder.Append(")");
            var sql = sqlBuilder.ToString();
            ExecuteNonQuery(sql);
            return null;
        }

        /// <summary>
        /// Adds a list of IntMetabankVRecord objects to the INT_METABANK_V_RECORD table.
        /// </summary>
        /// <param name="list">a collection of IntMetabankVRecord object type</param>
        /// <returns>count of added records</returns>
        public int Add(List<IntMetabankVRecord> list)
        {
            // One INSERT per item. A failure part way leaves the earlier items inserted, and the
            // return value is the list size either way.
            foreach (var model in list)
            {
                Add(model);
            }
            return list.Count;
        }

        /// <summary>
        /// Updates the INT_METABANK_V_RECORD table with values in the object fieldnames.
        /// </summary>
        /// <param name="intMetabankVRecordID">primary key of the item being updated.</param>
        /// <param name="fieldName">field being updated.</param>
        /// <param name="value">new value of the field</param>
        public void UpdateField(int intMetabankVRecordID, string fieldName, string value)
        {
            // "]" is doubled so the field name cannot end its bracketed identifier early. The
            // value becomes a quoted string literal, and null becomes an empty string.
            var safeFieldName = fieldName?.Replace("]", "]]");
            var safeValue = value?.Replace("'", "''");
            var sql = $"UPDATE [{TABLE_NAME}] SET [{safeFieldName}] = '{safeValue}' WHERE ";
            sql += $"[INT_METABANK_V_RECORDID] = {intMetabankVRecordID}";
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Updates the INT_METABANK_V_RECORD table with values in the object fieldnames.
        /// </summary>
        /// <param name="intMetabankVRecordID">primary key of the item being updated.</param>
        /// <param name="change">field being updated and its new value.</param>
        public void UpdateField(int intMetabankVRecordID, ChangeRequest change)
        {
            UpdateField(intMetabankVRecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Updates the INT_METABANK_V_RECORD table with values in the object fieldnames.
        /// </summary>
        /// <param name="intMetabankVRecordID">primary key of the item being updated.</param>
        /// <param name="update">item holding the new values and the names of the fields being updated.</param>
        public void Update(int intMetabankVRecordID, BatchUpdateModel<IntMetabankVRecord> update)
        {
            // Every named field costs one UPDATE statement, run in FieldUpdates order.
            foreach (var fieldName in update.FieldUpdates)
            {
                UpdateField(intMetabankVRecordID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Deletes a record from the INT_METABANK_V_RECORDtable by its primary key.
        /// </summary>
        /// <param name="intMetabankVRecordID">primary key value</param>
        public void Delete(int intMetabankVRecordID)
        {
            var sql = "DELETE FROM [INT_METABANK_V_RECORD] WHERE ";
            sql += $"[INT_METABANK_V_RECORDID] = {intMetabankVRecordID}";
            ExecuteNonQuery(sql);
        }
    }
}
