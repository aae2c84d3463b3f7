/*
 * Maps the INT_TPG_Z_RECORD table to IntTpgZRecord models using the BaseSQLTable helpers GetData,
 * GetCount and ExecuteNonQuery. Reads pass a SELECT to GetData and turn each DataRow into a model
 * through ToModel, which copies the columns one by one. Inserts, updates and deletes are built as
 * SQL text with values inlined as quoted literals and sent through ExecuteNonQuery. Rows are
 * identified by the integer INT_TPG_Z_RECORDID, which appears unquoted in every WHERE clause.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Holds no state of its own: every method builds its statement from its arguments, and
    /// Add(list) and Update turn one call into several statements.
    /// </summary>
    public class IntTpgZRecordDB : BaseSQLTable
    {
        /// <summary>
        /// GetSize and UpdateField use this constant, while the SELECT, INSERT and DELETE text
        /// repeats the name literally, so all of them must change together.
        /// </summary>
        public const string TABLE_NAME = "INT_TPG_Z_RECORD";

        /// <summary>
        /// Converts a DataRow to a Model
        /// </summary>
        private IntTpgZRecord ToModel(DataRow row)
        {
            // Created outside the try so that something is returned even when a column fails to
            // convert; assignments stop at the first failure, leaving later properties at the
            // model's defaults.
            var item = new IntTpgZRecord();

            try
            {
                        // The key, OFFICEID and the three date columns are passed through DbValue
                        // before conversion; the string columns are not.
                        item.IntTpgZRecordID = Convert.ToInt32(DbValue(row["INT_TPG_Z_RECORDID"]));
                        item.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                        // Dates are read into DateTime, but Add writes them back to seconds only,
                        // so any fractional part is lost on a round trip.
                        item.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                        item.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                        item.Type = Convert.ToString(row["TYPE"]);
                        item.SubType = Convert.ToString(row["SUBTYPE"]);
                        item.Filler0 = Convert.ToString(row["FILLER0"]);
                        // Identifiers, names, telephone numbers and fee values are all kept as
                        // strings, so their text is stored and returned without any numeric
                        // handling.
                        item.MasterEfin = Convert.ToString(row["MASTER_EFIN"]);
                        item.EFIN = Convert.ToString(row["EFIN"]);
                        item.OfficeIdent = Convert.ToString(row["OFFICE_IDENT"]);
                        item.Filler1 = Convert.ToString(row["FILLER1"]);
                        item.CompanyName = Convert.ToString(row["COMPANY_NAME"]);
                        item.ContactFirstName = Convert.ToString(row["CONTACT_FIRST_NAME"]);
                        item.ContactLastName = Convert.ToString(row["CONTACT_LAST_NAME"]);
                        item.Address = Convert.ToString(row["ADDRESS"]);
                        item.City = Convert.ToString(row["CITY"]);
                        item.State = Convert.ToString(row["STATE"]);
                        item.ZipCode = Convert.ToString(row["ZIP_CODE"]);
                        item.CompanyTelephoneNumber = Convert.ToString(row["COMPANY_TELEPHONE_NUMBER"]);
                        item.CompanyFaxNumber = Convert.ToString(row["COMPANY_FAX_NUMBER"]);
                        item.CompanyRtn = Convert.ToString(row["COMPANY_RTN"]);
                        item.CompanyDan = Convert.ToString(row["COMPANY_DAN"]);
                        item.CompanyAcctType = Convert.ToString(row["COMPANY_ACCT_TYPE"]);
                        item.Filler2 = Convert.ToString(row["FILLER2"]);
                        item.EinOrSSN = Convert.ToString(row["EIN_OR_SSN"]);
                        item.ContactEmailAddress = Convert.ToString(row["CONTACT_EMAIL_ADDRESS"]);
                        item.TransmitterUse = Convert.ToString(row["TRANSMITTER_USE"]);
                        item.Filler3 = Convert.ToString(row["FILLER3"]);
                        item.FeeInterceptAmountProOnly = Convert.ToString(row["FEE_INTERCEPT_AMOUNT_PRO_ONLY"]);
                        item.FeeInterceptIndicatorProOnly = Convert.ToString(row["FEE_INTERCEPT_INDICATOR_PRO_ONLY"]);
                        item.FeeInterceptPercentageProOnly = Convert.ToString(row["FEE_INTERCEPT_PERCENTAGE_PRO_ONLY"]);
                        item.TpgInternalUseA = Convert.ToString(row["TPG_INTERNAL_USE_A"]);
                        item.TpgInternalUseB = Convert.ToString(row["TPG_INTERNAL_USE_B"]);
                        item.TpgInternalUseE1 = Convert.ToString(row["TPG_INTERNAL_USE_E_1"]);
                        item.TpgInternalUseE2 = Convert.ToString(row["TPG_INTERNAL_USE_E_2"]);
                        item.Filler4 = Convert.ToString(row["FILLER4"]);
                        item.RecordData = Convert.ToString(row["RECORD_DATA"]);
                        item.AddInt = Convert.ToString(row["ADDINT"]);
                        item.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                        item.UpdateInt = Convert.ToString(row["UPDINT"]);
                        item.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                        item.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                // The exception is reduced to its message on the console, and the caller still
                // receives the partly filled model.
                Console.WriteLine(ex.Message);
            }

            return item;
        }

        /// <summary>
        /// As an iterator, this runs its SELECT over the whole table only when enumeration begins,
        /// and again on each new enumeration. All rows are loaded into the DataTable first, then
        /// converted one by one as they are yielded.
        /// </summary>
        public IEnumerable<IntTpgZRecord> GetPage(int pageSize, int pageNumber)
        {
            var sql = $"SELECT * FROM [INT_TPG_Z_RECORD]";
            
            DataTable t = GetData(sql);

            foreach (DataRow row in t.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            // Delegates counting to the base class GetCount for TABLE_NAME.
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<IntTpgZRecord> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntTpgZRecord filter)
        {
            // Yields exactly what GetPage yields, which is every row of the table.
            return GetPage(0, 0);
        }

        public IntTpgZRecord? Get(int intTpgZRecordID)
        {
            var getSQL = $"SELECT * FROM [INT_TPG_Z_RECORD] WHERE ";
            // The int key interpolates as bare digits, so for 7 the condition is
            // [INT_TPG_Z_RECORDID] = 7 with no quoting needed.
            getSQL += $"[INT_TPG_Z_RECORDID] = {intTpgZRecordID}";
            
            DataTable t = GetData(getSQL);

            // No matching row gives null, so callers must check for null before using the result.
            if (t.Rows.Count == 0)
            {
                return null;
            }

            // Should several rows share the key, only the first one is returned.
            DataRow row = t.Rows[0];
            
            return ToModel(row);
        }

        public IntTpgZRecord? Add(IntTpgZRecord Inttpgzrecord)
        {
            // The 42 column names are appended in braces and converted by the Replace chain below
            // into "[A], [B], ..."; the value list that follows must match this order one for one.
            var builder = new StringBuilder("INSERT INTO [INT_TPG_Z_RECORD] (");
            builder.Append("{INT_TPG_Z_RECORDID}");
            builder.Append("{PROCSTAT}");
            builder.Append("{PROCDTE}");
            builder.Append("{OFFICEID}");
            builder.Append("{TYPE}");
            builder.Append("{SUBTYPE}");
            builder.Append("{FILLER0}");
            builder.Append("{MASTER_EFIN}");
            builder.Append("{EFIN}");
            builder.Append("{OFFICE_IDENT}");
            builder.Append("{FILLER1}");
            builder.Append("{COMPANY_NAME}");
            builder.Append("{CONTACT_FIRST_NAME}");
            builder.Append("{CONTACT_LAST_NAME}");
            builder.Append("{ADDRESS}");
            builder.Append("{CITY}");
            builder.Append("{STATE}");
            builder.Append("{ZIP_CODE}");
            builder.Append("{COMPANY_TELEPHONE_NUMBER}");
            builder.Append("{COMPANY_FAX_NUMBER}");
            builder.Append("{COMPANY_RTN}");
            builder.Append("{COMPANY_DAN}");
            builder.Append("{COMPANY_ACCT_TYPE}");
            builder.Append("{FILLER2}");
            builder.Append("{EIN_OR_SSN}");
            builder.Append("{CONTACT_EMAIL_ADDRESS}");
            builder.Append("{TRANSMITTER_USE}");
            builder.Append("{FILLER3}");
            builder.Append("{FEE_INTERCEPT_AMOUNT_PRO_ONLY}");
            builder.Append("{FEE_INTERCEPT_INDICATOR_PRO_ONLY}");
            builder.Append("{FEE_INTERCEPT_PERCENTAGE_PRO_ONLY}");
            builder.Append("{TPG_INTERNAL_USE_A}");
            builder.Append("{TPG_INTERNAL_USE_B}");
            builder.Append("{TPG_INTERNAL_USE_E_1}");
            builder.Append("{TPG_INTERNAL_USE_E_2}");
            builder.Append("{FILLER4}");
            builder.Append("{RECORD_DATA}");
            builder.Append("{ADDINT}");
            builder.Append("{ADDDTE}");
            builder.Append("{UPDINT}");
            builder.Append("{UPDDTE}");
            builder.Append("{NOTES}");
            // "}{" must be replaced before the single braces, because it is the only place a
            // separator is added; for "{X}{Y}" the chain yields "{X], [Y}", then "[X], [Y}", then
            // "[X], [Y]".
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            builder.Append(") VALUES (");
            // Numeric values are quoted like strings, so SQL Server converts the text to each
            // column's type.
            builder.Append($"'{Inttpgzrecord.IntTpgZRecordID.ToString()}', ");
            // Doubling each ' keeps the text inside its literal, so a value of A'B is sent as
            // 'A''B'; a null property produces '' instead of NULL.
            builder.Append($"'{Inttpgzrecord.ProcessStatus?.Replace("'", "''")}', ");
            // T is a literal in this format and seconds are the smallest unit written.
            builder.Append($"'{Inttpgzrecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{Inttpgzrecord.OfficeID.ToString()}', ");
            builder.Append($"'{Inttpgzrecord.Type?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.SubType?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.Filler0?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.MasterEfin?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.EFIN?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.OfficeIdent?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.Filler1?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.CompanyName?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.ContactFirstName?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.ContactLastName?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.Address?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.City?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.State?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.ZipCode?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.CompanyTelephoneNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.CompanyFaxNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.CompanyRtn?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.CompanyDan?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.CompanyAcctType?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.Filler2?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.EinOrSSN?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.ContactEmailAddress?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.TransmitterUse?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.Filler3?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.FeeInterceptAmountProOnly?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.FeeInterceptIndicatorProOnly?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.FeeInterceptPercentageProOnly?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.TpgInternalUseA?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.TpgInternalUseB?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.TpgInternalUseE1?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.TpgInternalUseE2?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.Filler4?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.RecordData?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.AddInt?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{Inttpgzrecord.UpdateInt?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgzrecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{Inttpgzrecord.Notes?.Replace("'", "''")}', ");
            // Removes the trailing ", " after the final value before the closing parenthesis is
            // appended.
            builder.Length -= 2;
            builder.Append($")");

            string sql = builder.ToString();

            ExecuteNonQuery(sql);

            // The method returns null once the statement has run; to get the stored row back, call
            // Get with its key.
            return null;
        }

        /// <summary>
        /// Each item goes through the single-item Add, one INSERT per item, in list order. The
        /// returned number is list.Count, not a count from the database, and a null list throws at
        /// the foreach.
        /// </summary>
        public int Add(List<IntTpgZRecord> list)
        {
            foreach (var Inttpgzrecord in list)
            {
                Add(Inttpgzrecord);
            }

            return list.Count;
        }

        public void UpdateField(int intTpgZRecordID, string fieldName, string value)
        {
            // The column name is bracketed with any ] doubled, and the value is quoted with any '
            // doubled. Because the value is always sent as a quoted string, SQL Server must be
            // able to convert it to the column's type.
            var updateSQL = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            
            updateSQL += $"[INT_TPG_Z_RECORDID] = {intTpgZRecordID}";
            
            ExecuteNonQuery(updateSQL);
        }

        public void UpdateField(int intTpgZRecordID, ChangeRequest change)
        {
            // Forwards the ChangeRequest's FieldName and Data to the text-based overload.
            this.UpdateField( intTpgZRecordID , change.FieldName, change.Data);
        }

        public void Update(int intTpgZRecordID, BatchUpdateModel<IntTpgZRecord> update)
        {
            // Each name in FieldUpdates becomes its own UPDATE statement, sent in list order, so
            // an empty FieldUpdates touches nothing.
            foreach(var fieldName in update.FieldUpdates)
            {
                // GetValue on update.Item supplies the text for each named field.
                UpdateField( intTpgZRecordID , fieldName, update.Item.GetValue(fieldName));
            }
        }

        public void Delete(int intTpgZRecordID)
        {
            var deleteSQL = $"DELETE FROM [INT_TPG_Z_RECORD] WHERE ";
            
            // Deleting a key that has no row affects no rows.
            deleteSQL += $"[INT_TPG_Z_RECORDID] = {intTpgZRecordID}";
            
            ExecuteNonQuery(deleteSQL);
        }
    }
}
