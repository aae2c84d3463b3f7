using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Globalization;
using IntMetabankXRecordFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntMetabankXRecord;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Table gateway for INT_METABANK_X_RECORD. Its key column is spelled INT_METBANK_X_RECORDID,
    /// and ToModel, Get, Add, UpdateField and Delete must all use that same spelling.
    /// </summary>
    public class IntMetabankXRecordDB : BaseSQLTable
    {
        public const string TABLE_NAME = "INT_METABANK_X_RECORD";

        /// <summary>
        /// ReturnID, ExceptionId, CustomerId, Amount and the DateTime columns go through DbValue
        /// before conversion. The text columns are read directly, so DBNull becomes an empty
        /// string.
        /// </summary>
        private IntMetabankXRecord ToModel(DataRow row)
        {
            var intMetabankXRecord = new IntMetabankXRecord();
            // On any conversion error the message goes to the console, and the model comes back
            // with only the fields assigned before the failure.
            try
            {
                intMetabankXRecord.IntMetbankXRecordID = Convert.ToInt32(DbValue(row["INT_METBANK_X_RECORDID"]));
                intMetabankXRecord.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                intMetabankXRecord.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                intMetabankXRecord.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                intMetabankXRecord.ReturnID = Convert.ToInt32(DbValue(row["RETURNID"]));
                intMetabankXRecord.Type = Convert.ToString(row["TYPE"]);
                intMetabankXRecord.ExceptionId = Convert.ToInt32(DbValue(row["EXCEPTION_ID"]));
                intMetabankXRecord.ExceptionType = Convert.ToString(row["EXCEPTION_TYPE"]);
                intMetabankXRecord.ExceptionDatetime = Convert.ToDateTime(DbValue(row["EXCEPTION_DATETIME"]));
                intMetabankXRecord.CustomerId = Convert.ToInt32(DbValue(row["CUSTOMER_ID"]));
                intMetabankXRecord.SocialSecurityNumber = Convert.ToString(row["SOCIAL_SECURITY_NUMBER"]);
                intMetabankXRecord.OfficeEfin = Convert.ToString(row["OFFICE_EFIN"]);
                intMetabankXRecord.ParentOfficeEfin = Convert.ToString(row["PARENT_OFFICE_EFIN"]);
                intMetabankXRecord.DestinationRoutingNumber = Convert.ToString(row["DESTINATION_ROUTING_NUMBER"]);
                intMetabankXRecord.DestinationAccountNumber = Convert.ToString(row["DESTINATION_ACCOUNT_NUMBER"]);
                intMetabankXRecord.DestinationAccountType = Convert.ToString(row["DESTINATION_ACCOUNT_TYPE"]);
                intMetabankXRecord.DestinationAccountOwner = Convert.ToString(row["DESTINATION_ACCOUNT_OWNER"]);
                intMetabankXRecord.Amount = Convert.ToSingle(DbValue(row["AMOUNT"]));
                intMetabankXRecord.AlternateTaxpayerId = Convert.ToString(row["ALTERNATE_TAXPAYER_ID"]);
                intMetabankXRecord.XMLResponse = Convert.ToString(row["XMLRESPONSE"]);
                intMetabankXRecord.AddInt = Convert.ToString(row["ADDINT"]);
                intMetabankXRecord.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                intMetabankXRecord.UpdateInt = Convert.ToString(row["UPDINT"]);
                intMetabankXRecord.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                intMetabankXRecord.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }

            return intMetabankXRecord;
        }

        /// <summary>
        /// Get all records in INT_METABANK_X_RECORD table
        /// </summary>
        /// <param name="pageSize">no of records in a page, currently not applied</param>
        /// <param name="pageNumber">result page number, currently not applied</param>
        /// <returns>Collection of IntMetabankXRecord objects.</returns>
        public IEnumerable<IntMetabankXRecord> GetPage(int pageSize, int pageNumber)
        {
            // Because of yield, the query runs only on enumeration, once per enumeration, and
            // reads the whole table.
            var sql = "SELECT * FROM [INT_METABANK_X_RECORD]";
            DataTable dt = GetData(sql);
            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// Gets the no of records in the  INT_METABANK_X_RECORD table
        /// </summary>
        /// <returns>return a count of records in the  INT_METABANK_X_RECORD table</returns>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Get all records in  INT_METABANK_X_RECORD table; the search filter is not applied
        /// </summary>
        /// <param name="filter">search filter</param>
        /// <returns>Collection of IntMetabankXRecord objects.</returns>
        public IEnumerable<IntMetabankXRecord> Search(IntMetabankXRecordFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Get an INT_METABANK_X_RECORD from the database.
        /// </summary>
        /// <param name="intMetbankXRecordID">primary key of the record to be returned</param>
        /// <returns>an IntMetabankXRecord object.</returns>
        public IntMetabankXRecord Get(int intMetbankXRecordID)
        {
            var sql = "SELECT * FROM [INT_METABANK_X_RECORD] WHERE ";
            // The column name here must match the spelling used in ToModel and Add. The int key is
            // formatted without quotes.
            sql += $"[INT_METBANK_X_RECORDID] = {intMetbankXRecordID}";
            DataTable dt = GetData(sql);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            // Only the first row is used if more than one matches.
            var row = dt.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Adds an already populated IntMetabankXRecord object to the  INT_METABANK_X_RECORD table.
        /// </summary>
        /// <param name="Intmetabankxrecord">populated IntMetabankXRecord object</param>
        /// <returns>always null.</returns>
        public IntMetabankXRecord Add(IntMetabankXRecord Intmetabankxrecord)
        {
            // Keep this column list and the VALUES list in the same order and length. The key
            // value comes from the model.
            var sqlBuilder = new StringBuilder("INSERT INTO [INT_METABANK_X_RECORD] (");
            sqlBuilder.Append("{INT_METBANK_X_RECORDID}");
            sqlBuilder.Append("{PROCSTAT}");
            sqlBuilder.Append("{PROCDTE}");
            sqlBuilder.Append("{OFFICEID}");
            sqlBuilder.Append("{RETURNID}");
            sqlBuilder.Append("{TYPE}");
            sqlBuilder.Append("{EXCEPTION_ID}");
            sqlBuilder.Append("{EXCEPTION_TYPE}");
            sqlBuilder.Append("{EXCEPTION_DATETIME}");
            sqlBuilder.Append("{CUSTOMER_ID}");
            sqlBuilder.Append("{SOCIAL_SECURITY_NUMBER}");
            sqlBuilder.Append("{OFFICE_EFIN}");
            sqlBuilder.Append("{PARENT_OFFICE_EFIN}");
            sqlBuilder.Append("{DESTINATION_ROUTING_NUMBER}");
            sqlBuilder.Append("{DESTINATION_ACCOUNT_NUMBER}");
            sqlBuilder.Append("{DESTINATION_ACCOUNT_TYPE}");
            sqlBuilder.Append("{DESTINATION_ACCOUNT_OWNER}");
            sqlBuilder.Append("{AMOUNT}");
            sqlBuilder.Append("{ALTERNATE_TAXPAYER_ID}");
            sqlBuilder.Append("{XMLRESPONSE}");
            sqlBuilder.Append("{ADDINT}");
            sqlBuilder.Append("{ADDDTE}");
            sqlBuilder.Append("{UPDINT}");
            sqlBuilder.Append("{UPDDTE}");
            sqlBuilder.Append("{NOTES}");
            // "{A}{B}" becomes "[A], [B]". The combined "}{" form must be replaced before the
            // single braces.
            sqlBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlBuilder.Append(") VALUES (");
            // Numbers are wrapped in quotes too, and the server converts them to the column types.
            sqlBuilder.Append($"'{Intmetabankxrecord.IntMetbankXRecordID.ToString()}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.ProcessStatus?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.OfficeID.ToString()}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.ReturnID.ToString()}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.Type?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.ExceptionId.ToString()}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.ExceptionType?.Replace("'", "''")}', ");
            // Formatted like the other DateTime values, as yyyy-MM-ddTHH:mm:ss, which SQL Server
            // reads independently of date settings. Sub-second precision is dropped.
            sqlBuilder.Append($"'{Intmetabankxrecord.ExceptionDatetime:yyyy-MM-ddTHH:mm:ss}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.CustomerId.ToString()}', ");
            // Identifiers and account numbers are stored as text, so a value such as "0123" keeps
            // its leading zero. Quotes are doubled, and null is written as an empty string.
            sqlBuilder.Append($"'{Intmetabankxrecord.SocialSecurityNumber?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.OfficeEfin?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.ParentOfficeEfin?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.DestinationRoutingNumber?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.DestinationAccountNumber?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.DestinationAccountType?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.DestinationAccountOwner?.Replace("'", "''")}', ");
            // InvariantCulture writes the decimal point as '.', so an amount of 12.5 is sent as
            // '12.5' under any thread culture.
            sqlBuilder.Append($"'{Intmetabankxrecord.Amount.ToString(CultureInfo.InvariantCulture)}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.AlternateTaxpayerId?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.XMLResponse?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.AddInt?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.UpdateInt?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlBuilder.Append($"'{Intmetabankxrecord.Notes?.Replace("'", "''")}', ");
            // Removes the trailing ", " before the closing parenthesis.
            sqlBuilder.Length -= 2;
            sqlBuilder.Append(")");
            var sql = sqlBuilder.ToString();
            ExecuteNonQuery(sql);
            return null;
        }

        /// <summary>
        /// Adds a list of IntMetabankXRecord objects to the INT_METABANK_X_RECORD table.
        /// </summary>
        /// <param name="list">a collection of IntMetabankXRecord object type</param>
        /// <returns>count of added records</returns>
        public int Add(List<IntMetabankXRecord> list)
        {
            // Each item becomes a separate INSERT. If one throws, the earlier items stay inserted
            // and the rest are skipped.
            foreach (var model in list)
            {
                Add(model);
            }
            return list.Count;
        }

        /// <summary>
        /// Updates the INT_METABANK_X_RECORD table with values in the object fieldnames.
        /// </summary>
        /// <param name="intMetbankXRecordID">primary key of the item being updated.</param>
        /// <param name="fieldName">field being updated.</param>
        /// <param name="value">new value of the field</param>
        public void UpdateField(int intMetbankXRecordID, string fieldName, string value)
        {
            // Doubling "]" keeps the field name inside its brackets, so "A]B" becomes [A]]B]. The
            // value is sent as a quoted string literal, and null becomes an empty string.
            var safeFieldName = fieldName?.Replace("]", "]]");
            var safeValue = value?.Replace("'", "''");
            var sql = $"UPDATE [{TABLE_NAME}] SET [{safeFieldName}] = '{safeValue}' WHERE ";
            sql += $"[INT_METBANK_X_RECORDID] = {intMetbankXRecordID}";
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Updates the INT_METABANK_X_RECORD table with values in the object fieldnames.
        /// </summary>
        /// <param name="intMetbankXRecordID">primary key of the item being updated.</param>
        /// <param name="change">field being updated and its new value.</param>
        public void UpdateField(int intMetbankXRecordID, ChangeRequest change)
        {
            UpdateField(intMetbankXRecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Updates the INT_METABANK_X_RECORD table with values in the object fieldnames.
        /// </summary>
        /// <param name="intMetbankXRecordID">primary key of the item being updated.</param>
        /// <param name="update">item holding the new values and the names of the fields being updated.</param>
        public void Update(int intMetbankXRecordID, BatchUpdateModel<IntMetabankXRecord> update)
        {
            // One UPDATE per field, issued in FieldUpdates order.
            foreach (var fieldName in update.FieldUpdates)
            {
                UpdateField(intMetbankXRecordID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Deletes a record from the INT_METABANK_X_RECORDtable by its primary key.
        /// </summary>
        /// <param name="intMetbankXRecordID">primary key value</param>
        public void Delete(int intMetbankXRecordID)
        {
            var sql = "DELETE FROM [INT_METABANK_X_RECORD] WHERE ";
            sql += $"[INT_METBANK_X_RECORDID] = {intMetbankXRecordID}";
            ExecuteNonQuery(sql);
        }
    }
}
