/*
 * Moves INT_RCB_ENROLLMENT_RESPONSE rows to and from IntRcbEnrollmentResponse models, writing each
 * statement as SQL text and running it through the GetData, GetCount and ExecuteNonQuery helpers
 * on BaseSQLTable. Every read maps rows through ToModel, which reads BANKFEE as a float and the
 * other non-key, non-date columns as text. Add pairs its column list with its value list purely by
 * position and writes BankFee with the invariant culture. Single-column changes all go through
 * UpdateField, which Update calls once per listed field.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using IntRcbEnrollmentResponseFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntRcbEnrollmentResponse;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Globalization;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Holds no fields, so each call depends only on its arguments and the table-name constant.
    /// </summary>
    public class IntRcbEnrollmentResponseDB : BaseSQLTable
    {   
        /// <summary>
        /// Only GetSize and UpdateField use this; the remaining statements write the table name
        /// literally, so both places must change together.
        /// </summary>
        public const string TABLE_NAME = "INT_RCB_ENROLLMENT_RESPONSE";

        /// <summary>
        /// A result set without one of these columns makes the DataRow indexer throw. The catch
        /// below reports that error the same way as a failed conversion.
        /// </summary>
        private IntRcbEnrollmentResponse ToModel(DataRow row)
        {
            var result = new IntRcbEnrollmentResponse();
            try
            {
                result.IntRcbEnrollmentResponseID = Convert.ToInt32(DbValue(row["INT_RCB_ENROLLMENT_RESPONSEID"]));
                // A DBNull in a text column becomes an empty string through Convert.ToString.
                // Numeric and date columns are passed to DbValue before conversion.
                result.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                result.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                result.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                result.MasterEFIN = Convert.ToString(row["MASTEREFIN"]);
                result.EFIN = Convert.ToString(row["EFIN"]);
                result.ProcessingYear = Convert.ToString(row["PROCESSING_YEAR"]);
                result.EnrollmentStatus = Convert.ToString(row["ENROLLMENT_STATUS"]);
                result.RejectionCode = Convert.ToString(row["REJECTCODE"]);
                result.RejectDescription = Convert.ToString(row["REJECT_DESCRIPTION"]);
                result.TransactionDate = Convert.ToString(row["TRANSACTION_DATE"]);
                result.SWCOOfficeID = Convert.ToString(row["SWCOOFFICEID"]);
                result.TransmitterUse = Convert.ToString(row["TRANSMITTER_USE"]);
                result.RcbProgramName = Convert.ToString(row["RCB_PROGRAM_NAME"]);
                result.RcbProgramApprovedStatus = Convert.ToString(row["RCB_PROGRAM_APPROVED_STATUS"]);
                result.ComplianceIndicator = Convert.ToString(row["COMPLIANCE_INDICATOR"]);
                // BANKFEE is held as a single-precision float, so a stored value with more
                // significant digits than a float keeps comes back rounded.
                result.BankFee = Convert.ToSingle(DbValue(row["BANKFEE"]));
                result.XmlResponse = Convert.ToString(row["XML_RESPONSE"]);
                result.AddInt = Convert.ToString(row["ADDINT"]);
                result.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                result.UpdateInt = Convert.ToString(row["UPDINT"]);
                result.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                result.Notes = Convert.ToString(row["NOTES"]);
            }
            catch(Exception e)
            {
                // A failure leaves the model half filled: columns before the failing one are set,
                // the rest keep their defaults, and the partial object is returned.
                Console.WriteLine(e.Message);
            }
            return result;
        }

        /// <summary>
        /// As an iterator, this method defers the SELECT until enumeration begins and repeats it on
        /// each new enumeration. The whole table is loaded before the first model is yielded.
        /// </summary>
        public IEnumerable<IntRcbEnrollmentResponse> GetPage(int pageSize, int pageNumber)
        {
            var query = "SELECT * FROM [INT_RCB_ENROLLMENT_RESPONSE]";
    	    var table = GetData(query);
            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// The count comes from the base class's GetCount on TABLE_NAME without reading rows.
        /// </summary>
        public long GetSize() => GetCount(TABLE_NAME);

        public IEnumerable<IntRcbEnrollmentResponse> Search(IntRcbEnrollmentResponseFilter filter) => GetPage(0, 0);

        public IntRcbEnrollmentResponse Get(int intRcbEnrollmentResponseID)
        {
            var query = "SELECT * FROM [INT_RCB_ENROLLMENT_RESPONSE] WHERE ";
            // The int id interpolates as plain digits, with a sign if negative.
            query += $"[INT_RCB_ENROLLMENT_RESPONSEID] = {intRcbEnrollmentResponseID}";
            var table = GetData(query);
            // No match gives null. With duplicate ids, only the first row returned is mapped.
            if (table.Rows.Count == 0) return null;
            var row = table.Rows[0];
            return ToModel(row);
        }

        public IntRcbEnrollmentResponse Add(IntRcbEnrollmentResponse Intrcbenrollmentresponse)
        {
            // The columns and values are written as two separate lists that line up only by
            // position, so any column change must be made at the same place in both.
            var sb = new StringBuilder("INSERT INTO [INT_RCB_ENROLLMENT_RESPONSE] (");
            sb.Append("{INT_RCB_ENROLLMENT_RESPONSEID}");
            sb.Append("{PROCSTAT}");
            sb.Append("{PROCDTE}");
            sb.Append("{OFFICEID}");
            sb.Append("{MASTEREFIN}");
            sb.Append("{EFIN}");
            sb.Append("{PROCESSING_YEAR}");
            sb.Append("{ENROLLMENT_STATUS}");
            sb.Append("{REJECTCODE}");
            sb.Append("{REJECT_DESCRIPTION}");
            sb.Append("{TRANSACTION_DATE}");
            sb.Append("{SWCOOFFICEID}");
            sb.Append("{TRANSMITTER_USE}");
            sb.Append("{RCB_PROGRAM_NAME}");
            sb.Append("{RCB_PROGRAM_APPROVED_STATUS}");
            sb.Append("{COMPLIANCE_INDICATOR}");
            sb.Append("{BANKFEE}");
            sb.Append("{XML_RESPONSE}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // Replacing "}{" with "], [" and then the leftover braces turns "{A}{B}" into "[A],
            // [B]". This order matters, because once the braces were gone the joins could not be
            // found.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
            // Numeric values are quoted like the text values and are left for the database to
            // convert.
            sb.Append($"'{Intrcbenrollmentresponse.IntRcbEnrollmentResponseID.ToString()}', ");
            // Doubling ' keeps text inside its literal: p'q is written 'p''q'. A null property
            // interpolates as nothing, so the column receives an empty string.
            sb.Append($"'{Intrcbenrollmentresponse.ProcessStatus?.Replace("'", "''")}', ");
            // Seconds are the finest unit this pattern writes, so any fractional part is lost.
            sb.Append($"'{Intrcbenrollmentresponse.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcbenrollmentresponse.OfficeID.ToString()}', ");
            sb.Append($"'{Intrcbenrollmentresponse.MasterEFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcbenrollmentresponse.EFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcbenrollmentresponse.ProcessingYear?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcbenrollmentresponse.EnrollmentStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcbenrollmentresponse.RejectionCode?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcbenrollmentresponse.RejectDescription?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcbenrollmentresponse.TransactionDate?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcbenrollmentresponse.SWCOOfficeID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcbenrollmentresponse.TransmitterUse?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcbenrollmentresponse.RcbProgramName?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcbenrollmentresponse.RcbProgramApprovedStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcbenrollmentresponse.ComplianceIndicator?.Replace("'", "''")}', ");
            // The invariant culture always uses a dot as the decimal separator, so 12.5 is written
            // '12.5' even where the current culture would print 12,5.
            sb.Append($"'{Intrcbenrollmentresponse.BankFee.ToString(CultureInfo.InvariantCulture)}', ");
            sb.Append($"'{Intrcbenrollmentresponse.XmlResponse?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcbenrollmentresponse.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcbenrollmentresponse.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcbenrollmentresponse.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcbenrollmentresponse.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcbenrollmentresponse.Notes?.Replace("'", "''")}', ");
            // Drops the final ", " so the value list ends right before the closing parenthesis.
            sb.Length -= 2;
            sb.Append(")");
            var query = sb.ToString();
            ExecuteNonQuery(query);
            return null;
        }

        /// <summary>
        /// Calls Add once per item, in order, and returns the list's length. An empty list sends
        /// nothing. If an insert throws, the remaining items are skipped.
        /// </summary>
        public int Add(List<IntRcbEnrollmentResponse> list)
        {
            foreach (var p in list)
            {
                Add(p);
            }
            return list.Count;
        }

        /// <summary>
        /// Brackets around the field name have any inner ] doubled, and quotes around the value
        /// have any inner ' doubled. For example, field A]B with value it's becomes [A]]B] =
        /// 'it''s'. A null value is written as ''.
        /// </summary>
        public void UpdateField(int intRcbEnrollmentResponseID, string fieldName, string value)
        {
            var safeFieldName = fieldName?.Replace("]", "]]");
            var safeValue = value?.Replace("'", "''");
            var query = $@"UPDATE [{TABLE_NAME}] SET [{safeFieldName}] = '{safeValue}' WHERE ";
            query += $"[INT_RCB_ENROLLMENT_RESPONSEID] = {intRcbEnrollmentResponseID}";
            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Hands FieldName and Data to UpdateField as they are. A null change throws before any SQL
        /// is built.
        /// </summary>
        public void UpdateField(int intRcbEnrollmentResponseID, ChangeRequest change)
        {
            UpdateField(intRcbEnrollmentResponseID, change.FieldName, change.Data);
        }
        
        /// <summary>
        /// Sends one UPDATE per field name in FieldUpdates, in order, each value read through
        /// update.Item.GetValue. An empty set sends no statements.
        /// </summary>
        public void Update(int intRcbEnrollmentResponseID, BatchUpdateModel<IntRcbEnrollmentResponse> update)
        {
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(intRcbEnrollmentResponseID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Deletes the rows matching the id. If none match, the statement changes nothing.
        /// </summary>
        public void Delete(int intRcbEnrollmentResponseID)
        {
            var query = @"DELETE FROM [INT_RCB_ENROLLMENT_RESPONSE] WHERE ";
            query += $"[INT_RCB_ENROLLMENT_RESPONSEID] = {intRcbEnrollmentResponseID}";
            ExecuteNonQuery(query);
        }
    }
}
