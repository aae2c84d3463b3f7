/*
 * Maps rows of the INT_METABANK_R_RECORD table to IntMetabankRRecord objects and back. Each SQL
 * statement is built as a string and passed to GetData, ExecuteNonQuery or GetCount from
 * BaseSQLTable. Reads go through GetPage, Search and Get, and each of them ends in the private
 * ToModel converter. Writes use Add for inserts and Delete for removal. Updates go through the
 * string-based UpdateField, which the ChangeRequest overload calls once and Update calls once per
 * field. The class keeps no per-call state; its only member data is the TABLE_NAME constant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Globalization;
using IntMetabankRRecordFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntMetabankRRecord;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class IntMetabankRRecordDB : BaseSQLTable
    {
        /// <summary>
        /// Only GetSize and the string-based UpdateField read this constant. Every other statement
        /// spells the table name out, so renaming the table means editing those literals too.
        /// </summary>
        public const string TABLE_NAME = "INT_METABANK_R_RECORD";

        /// <summary>
        /// Copies one DataRow into a new model, column by column, in the order written. The DataRow
        /// indexer throws if a column name is absent from the result set.
        /// </summary>
        private IntMetabankRRecord ToModel(DataRow row)
        {
            var intMetabankRRecord = new IntMetabankRRecord();
            // If any conversion throws, the catch leaves every later property at its default and
            // still returns the partly filled object. Callers therefore cannot tell a failed row
            // from a real one by the return value alone.
            try
            {
                intMetabankRRecord.IntMetabankRRecordID = Convert.ToInt32(DbValue(row["INT_METABANK_R_RECORDID"]));
                // String columns go straight through Convert.ToString, which turns a DBNull into
                // an empty string rather than null.
                intMetabankRRecord.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                intMetabankRRecord.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                intMetabankRRecord.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                intMetabankRRecord.Type = Convert.ToString(row["TYPE"]);
                intMetabankRRecord.SubType = Convert.ToString(row["SUBTYPE"]);
                intMetabankRRecord.EpsProgram = Convert.ToString(row["EPS_PROGRAM"]);
                intMetabankRRecord.ParentOfficeEfin = Convert.ToString(row["PARENT_OFFICE_EFIN"]);
                intMetabankRRecord.OfficeEfin = Convert.ToString(row["OFFICE_EFIN"]);
                intMetabankRRecord.OfficeNumber = Convert.ToString(row["OFFICE_NUMBER"]);
                intMetabankRRecord.ParentOfficeNumber = Convert.ToString(row["PARENT_OFFICE_NUMBER"]);
                intMetabankRRecord.EnrollmentResponseId = Convert.ToInt32(DbValue(row["ENROLLMENT_RESPONSE_ID"]));
                intMetabankRRecord.Status = Convert.ToString(row["STATUS"]);
                intMetabankRRecord.ResponseCode1 = Convert.ToInt32(DbValue(row["RESPONSE_CODE_1"]));
                intMetabankRRecord.ResponseCode2 = Convert.ToInt32(DbValue(row["RESPONSE_CODE_2"]));
                intMetabankRRecord.ResponseCode3 = Convert.ToInt32(DbValue(row["RESPONSE_CODE_3"]));
                intMetabankRRecord.FundingBank = Convert.ToString(row["FUNDING_BANK"]);
                intMetabankRRecord.SoftwarePurchaseApproved = Convert.ToString(row["SOFTWARE_PURCHASE_APPROVED"]);
                intMetabankRRecord.ApprovedForLoans = Convert.ToString(row["APPROVED_FOR_LOANS"]);
                intMetabankRRecord.PreseasonLoanStatus = Convert.ToString(row["PRESEASON_LOAN_STATUS"]);
                intMetabankRRecord.PreAckLoansApproved = Convert.ToString(row["PRE_ACK_LOANS_APPROVED"]);
                intMetabankRRecord.DirectDepositApproved = Convert.ToString(row["DIRECT_DEPOSIT_APPROVED"]);
                intMetabankRRecord.ChecksApproved = Convert.ToString(row["CHECKS_APPROVED"]);
                intMetabankRRecord.CardsApproved = Convert.ToString(row["CARDS_APPROVED"]);
                intMetabankRRecord.KyckCashApproved = Convert.ToString(row["KYCK_CASH_APPROVED"]);
                intMetabankRRecord.CustomerAccountNumber = Convert.ToString(row["CUSTOMER_ACCOUNT_NUMBER"]);
                intMetabankRRecord.ServiceBureauFee = Convert.ToSingle(DbValue(row["SERVICE_BUREAU_FEE"]));
                intMetabankRRecord.TransmitterFee = Convert.ToSingle(DbValue(row["TRANSMITTER_FEE"]));
                intMetabankRRecord.XMLResponse = Convert.ToString(row["XMLRESPONSE"]);
                intMetabankRRecord.AddInt = Convert.ToString(row["ADDINT"]);
                intMetabankRRecord.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                intMetabankRRecord.UpdateInt = Convert.ToString(row["UPDINT"]);
                intMetabankRRecord.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                intMetabankRRecord.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }

            return intMetabankRRecord;
        }

        /// <summary>
        /// Get all records in INT_METABANK_R_RECORD table
        /// </summary>
        /// <param name="pageSize">no of records in a page, currently not applied</param>
        /// <param name="pageNumber">result page number, currently not applied</param>
        /// <returns>Collection of IntMetabankRRecord objects.</returns>
        public IEnumerable<IntMetabankRRecord> GetPage(int pageSize, int pageNumber)
        {
            // Because the method is an iterator, this query runs only when enumeration starts, and
            // it runs again on each fresh enumeration of the result.
            var sql = "SELECT * FROM [INT_METABANK_R_RECORD]";
            DataTable dt = GetData(sql);
            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// Gets the no of records in the  INT_METABANK_R_RECORD table
        /// </summary>
        /// <returns>return a count of records in the  INT_METABANK_R_RECORD table</returns>
        public long GetSize()
        {
            // The table name passed here comes from the constant, unlike the literal in the SELECT
            // above.
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Get all records in  INT_METABANK_R_RECORD table; the search filter is not applied
        /// </summary>
        /// <param name="filter">search filter</param>
        /// <returns>Collection of IntMetabankRRecord objects.</returns>
        public IEnumerable<IntMetabankRRecord> Search(IntMetabankRRecordFilter filter)
        {
            // The returned sequence is the deferred GetPage iterator, so no query runs until the
            // caller enumerates it.
            return GetPage(0, 0);
        }

        /// <summary>
        /// Get an INT_METABANK_R_RECORD from the database.
        /// </summary>
        /// <param name="intMetabankRRecordID">primary key of the record to be returned</param>
        /// <returns>an IntMetabankRRecord object.</returns>
        public IntMetabankRRecord Get(int intMetabankRRecordID)
        {
            var sql = "SELECT * FROM [INT_METABANK_R_RECORD] WHERE ";
            // The key is an int, so interpolating it adds only digits and an optional minus sign
            // to the statement.
            sql += $"[INT_METABANK_R_RECORDID] = {intMetabankRRecordID}";
            DataTable dt = GetData(sql);
            if (dt.Rows.Count == 0)
            {
                // A missing key gives null. When several rows match, only the first is converted.
                return null;
            }
            var row = dt.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Adds an already populated IntMetabankRRecord object to the  INT_METABANK_R_RECORD table.
        /// </summary>
        /// <param name="Intmetabankrrecord">populated IntMetabankRRecord object</param>
        /// <returns>always null.</returns>
        public IntMetabankRRecord Add(IntMetabankRRecord Intmetabankrrecord)
        {
            // The column list and the VALUES list below are both in the same fixed order of 34
            // entries. Adding or moving a column means changing both lists at the same position.
            var sqlBuilder = new StringBuilder("INSERT INTO [INT_METABANK_R_RECORD] (");
            sqlBuilder.Append("{INT_METABANK_R_RECORDID}");
            sqlBuilder.Append("{PROCSTAT}");
            sqlBuilder.Append("{PROCDTE}");
            sqlBuilder.Append("{OFFICEID}");
            sqlBuilder.Append("{TYPE}");
            sqlBuilder.Append("{SUBTYPE}");
            sqlBuilder.Append("{EPS_PROGRAM}");
            sqlBuilder.Append("{PARENT_OFFICE_EFIN}");
            sqlBuilder.Append("{OFFICE_EFIN}");
            sqlBuilder.Append("{OFFICE_NUMBER}");
            sqlBuilder.Append("{PARENT_OFFICE_NUMBER}");
            sqlBuilder.Append("{ENROLLMENT_RESPONSE_ID}");
            sqlBuilder.Append("{STATUS}");
            sqlBuilder.Append("{RESPONSE_CODE_1}");
            sqlBuilder.Append("{RESPONSE_CODE_2}");
            sqlBuilder.Append("{RESPONSE_CODE_3}");
            sqlBuilder.Append("{FUNDING_BANK}");
            sqlBuilder.Append("{SOFTWARE_PURCHASE_APPROVED}");
            sqlBuilder.Append("{APPROVED_FOR_LOANS}");
            sqlBuilder.Append("{PRESEASON_LOAN_STATUS}");
            sqlBuilder.Append("{PRE_ACK_LOANS_APPROVED}");
            sqlBuilder.Append("{DIRECT_DEPOSIT_APPROVED}");
            sqlBuilder.Append("{CHECKS_APPROVED}");
            sqlBuilder.Append("{CARDS_APPROVED}");
            sqlBuilder.Append("{KYCK_CASH_APPROVED}");
            sqlBuilder.Append("{CUSTOMER_ACCOUNT_NUMBER}");
            sqlBuilder.Append("{SERVICE_BUREAU_FEE}");
            sqlBuilder.Append("{TRANSMITTER_FEE}");
            sqlBuilder.Append("{XMLRESPONSE}");
            sqlBuilder.Append("{ADDINT}");
            sqlBuilder.Append("{ADDDTE}");
            sqlBuilder.Append("{UPDINT}");
            sqlBuilder.Append("{UPDDTE}");
            sqlBuilder.Append("{NOTES}");
            // Turns the brace-wrapped names into a bracketed, comma-separated list. For example,
            // "{A}{B}" first becomes "{A], [B}" and then "[A], [B]". The "}{" replacement must run
            // first; otherwise the result would be "[A][B]" with no commas.
            sqlBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlBuilder.Append(") VALUES (");
            // Every value, numbers included, is written inside single quotes.
            sqlBuilder.Append($"'{Intmetabankrrecord.IntMetabankRRecordID.ToString()}', ");
            // Each embedded quote is doubled, so "it's" becomes 'it''s'. A null property
            // interpolates as nothing, so it is stored as an empty string '' rather than SQL NULL.
            sqlBuilder.Append($"'{Intmetabankrrecord.ProcessStatus?.Replace("'", "''")}', ");
            // The fixed format keeps whole seconds only: fractions of a second and any time-zone
            // offset are dropped, and the output does not depend on the current culture.
            sqlBuilder.Append($"'{Intmetabankrrecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.OfficeID.ToString()}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.Type?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.SubType?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.EpsProgram?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.ParentOfficeEfin?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.OfficeEfin?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.OfficeNumber?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.ParentOfficeNumber?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.EnrollmentResponseId.ToString()}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.Status?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.ResponseCode1.ToString()}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.ResponseCode2.ToString()}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.ResponseCode3.ToString()}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.FundingBank?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.SoftwarePurchaseApproved?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.ApprovedForLoans?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.PreseasonLoanStatus?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.PreAckLoansApproved?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.DirectDepositApproved?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.ChecksApproved?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.CardsApproved?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.KyckCashApproved?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.CustomerAccountNumber?.Replace("'", "''")}', ");
            // InvariantCulture keeps a dot as the decimal separator. For example, 12.5 stays
            // "12.5" even where the current culture would write "12,5", which would not parse in
            // the statement.
            sqlBuilder.Append($"'{Intmetabankrrecord.ServiceBureauFee.ToString(CultureInfo.InvariantCulture)}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.TransmitterFee.ToString(CultureInfo.InvariantCulture)}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.XMLResponse?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.AddInt?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.UpdateInt?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlBuilder.Append($"'{Intmetabankrrecord.Notes?.Replace("'", "''")}', ");
            // Trims the ", " left by the last value so that the closing parenthesis follows it
            // directly.
            sqlBuilder.Length -= 2;
            sqlBuilder.Append(")");
            var sql = sqlBuilder.ToString();
            ExecuteNonQuery(sql);
            // The inserted row is not read back, so callers must call Get if they need the stored
            // values.
            return null;
        }

        /// <summary>
        /// Adds a list of IntMetabankRRecord objects to the INT_METABANK_R_RECORD table.
        /// </summary>
        /// <param name="list">a collection of IntMetabankRRecord object type</param>
        /// <returns>count of added records</returns>
        public int Add(List<IntMetabankRRecord> list)
        {
            // Each model is inserted by its own call to the single-record Add. A null list throws
            // before any insert, and an insert that throws ends the loop before the count is
            // returned.
            foreach (var model in list)
            {
                Add(model);
            }
            // The count is the list length, not a count of rows the database reports as changed.
            return list.Count;
        }

        /// <summary>
        /// Updates the INT_METABANK_R_RECORD table with values in the object fieldnames.
        /// </summary>
        /// <param name="intMetabankRRecordID">primary key of the item being updated.</param>
        /// <param name="fieldName">field being updated.</param>
        /// <param name="value">new value of the field</param>
        public void UpdateField(int intMetabankRRecordID, string fieldName, string value)
        {
            // Doubling "]" keeps the name inside its brackets: a name "A]B" is written as [A]]B].
            // A null name yields the empty identifier [].
            var safeFieldName = fieldName?.Replace("]", "]]");
            // Quotes are doubled as in Add. A null value becomes '' in the statement, not SQL
            // NULL. For example, field NOTES with value "a'b" and key 7 produces UPDATE
            // [INT_METABANK_R_RECORD] SET [NOTES] = 'a''b' WHERE [INT_METABANK_R_RECORDID] = 7.
            var safeValue = value?.Replace("'", "''");
            var sql = $"UPDATE [{TABLE_NAME}] SET [{safeFieldName}] = '{safeValue}' WHERE ";
            sql += $"[INT_METABANK_R_RECORDID] = {intMetabankRRecordID}";
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Updates the INT_METABANK_R_RECORD table with values in the object fieldnames.
        /// </summary>
        /// <param name="intMetabankRRecordID">primary key of the item being updated.</param>
        /// <param name="change">field being updated and its new value.</param>
        public void UpdateField(int intMetabankRRecordID, ChangeRequest change)
        {
            // The ChangeRequest is not checked for null before its members are read.
            UpdateField(intMetabankRRecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Updates the INT_METABANK_R_RECORD table with values in the object fieldnames.
        /// </summary>
        /// <param name="intMetabankRRecordID">primary key of the item being updated.</param>
        /// <param name="update">item holding the new values and the names of the fields being updated.</param>
        public void Update(int intMetabankRRecordID, BatchUpdateModel<IntMetabankRRecord> update)
        {
            // Each listed field becomes a separate UPDATE statement, so three field names mean
            // three round trips, sent in list order.
            foreach (var fieldName in update.FieldUpdates)
            {
                // The new value comes from the item's GetValue for that field name and is then
                // quoted by UpdateField.
                UpdateField(intMetabankRRecordID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Deletes a record from the INT_METABANK_R_RECORDtable by its primary key.
        /// </summary>
        /// <param name="intMetabankRRecordID">primary key value</param>
        public void Delete(int intMetabankRRecordID)
        {
            var sql = "DELETE FROM [INT_METABANK_R_RECORD] WHERE ";
            // Deleting a key that has no row runs the statement anyway and gives no signal back to
            // the caller.
            sql += $"[INT_METABANK_R_RECORDID] = {intMetabankRRecordID}";
            ExecuteNonQuery(sql);
        }
    }
}
