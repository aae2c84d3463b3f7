/*
 * Maps the INT_TPG_X_RECORD table to IntTpgXRecord models by composing SQL text and passing it to
 * the BaseSQLTable helpers GetData, GetCount and ExecuteNonQuery. Reads follow one path: a SELECT
 * goes to GetData, and ToModel copies each column of every returned DataRow onto a new model.
 * Writes build INSERT, UPDATE or DELETE text with every value inlined as a quoted literal and run
 * it through ExecuteNonQuery. Single rows are addressed by the integer INT_TPG_X_RECORDID, written
 * into WHERE clauses as a bare number. The class has no fields of its own; TABLE_NAME is its only
 * shared value.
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
    /// Each call costs one statement per unit of work: Get, GetPage and Search issue a single
    /// SELECT, while Add(list) and Update send one statement per item or per field.
    /// </summary>
    public class IntTpgXRecordDB : BaseSQLTable
    {
        /// <summary>
        /// Used by GetSize and spliced into the UPDATE text, but the SELECT, INSERT and DELETE
        /// strings spell the table name out, so a rename has to touch all of them.
        /// </summary>
        public const string TABLE_NAME = "INT_TPG_X_RECORD";

        /// <summary>
        /// Converts a DataRow to a Model
        /// </summary>
        private IntTpgXRecord ToModel(DataRow row)
        {
            // The model is created before the try so that a conversion failure still returns an
            // object: assignments run in column order, so properties set before the failing column
            // keep their values and the rest stay at the model's defaults.
            var item = new IntTpgXRecord();

            try
            {
                        // Integer and date columns pass through the base class DbValue before
                        // Convert, while string columns go straight to Convert.ToString.
                        item.IntTpgXRecordID = Convert.ToInt32(DbValue(row["INT_TPG_X_RECORDID"]));
                        item.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                        // Add writes PROCDTE, ADDDTE and UPDDTE back as yyyy-MM-ddTHH:mm:ss text,
                        // so fractional seconds do not survive a read followed by Add.
                        item.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                        item.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                        item.Type = Convert.ToString(row["TYPE"]);
                        item.SubType = Convert.ToString(row["SUBTYPE"]);
                        item.Filler0 = Convert.ToString(row["FILLER0"]);
                        item.TransmitterName = Convert.ToString(row["TRANSMITTER_NAME"]);
                        item.BatchDateTime = Convert.ToString(row["BATCH_DATE_TIME"]);
                        item.BatchIdent = Convert.ToString(row["BATCH_IDENT"]);
                        // Counts and amounts are held as strings on the model, so nothing is
                        // parsed on read and Add writes them back as quoted text exactly as held.
                        item.TotalRecordCount = Convert.ToString(row["TOTAL_RECORD_COUNT"]);
                        item.TotalRecordAmount = Convert.ToString(row["TOTAL_RECORD_AMOUNT"]);
                        item.XRecordCount = Convert.ToString(row["X_RECORD_COUNT"]);
                        item.RRecordCount = Convert.ToString(row["R_RECORD_COUNT"]);
                        item.RRecordAmount = Convert.ToString(row["R_RECORD_AMOUNT"]);
                        item.ARecordCount = Convert.ToString(row["A_RECORD_COUNT"]);
                        item.ARecordAmount = Convert.ToString(row["A_RECORD_AMOUNT"]);
                        item.URecordCount = Convert.ToString(row["U_RECORD_COUNT"]);
                        item.URecordAmount = Convert.ToString(row["U_RECORD_AMOUNT"]);
                        item.PRecordCount = Convert.ToString(row["P_RECORD_COUNT"]);
                        item.PRecordAmount = Convert.ToString(row["P_RECORD_AMOUNT"]);
                        item.SRecordCount = Convert.ToString(row["S_RECORD_COUNT"]);
                        item.SRecordAmount = Convert.ToString(row["S_RECORD_AMOUNT"]);
                        item.CRecordCount = Convert.ToString(row["C_RECORD_COUNT"]);
                        item.CRecordAmount = Convert.ToString(row["C_RECORD_AMOUNT"]);
                        item.FRecordCount = Convert.ToString(row["F_RECORD_COUNT"]);
                        item.FRecordAmount = Convert.ToString(row["F_RECORD_AMOUNT"]);
                        item.VRecordCount = Convert.ToString(row["V_RECORD_COUNT"]);
                        item.VRecordAmount = Convert.ToString(row["V_RECORD_AMOUNT"]);
                        item.GRecordCount = Convert.ToString(row["G_RECORD_COUNT"]);
                        item.ZRecordCount = Convert.ToString(row["Z_RECORD_COUNT"]);
                        item.BRecordCount = Convert.ToString(row["B_RECORD_COUNT"]);
                        item.DRecordCount = Convert.ToString(row["D_RECORD_COUNT"]);
                        item.ORecordCount = Convert.ToString(row["O_RECORD_COUNT"]);
                        item.TpgInternalUseB = Convert.ToString(row["TPG_INTERNAL_USE_B"]);
                        item.Filler1 = Convert.ToString(row["FILLER1"]);
                        item.RecordData = Convert.ToString(row["RECORD_DATA"]);
                        item.AddInt = Convert.ToString(row["ADDINT"]);
                        item.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                        item.UpdateInt = Convert.ToString(row["UPDINT"]);
                        item.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                        item.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                // Only the message reaches the console; the caller receives the partly filled
                // model and no exception.
                Console.WriteLine(ex.Message);
            }

            return item;
        }

        /// <summary>
        /// Because this is an iterator, the SELECT over the whole table does not run until the
        /// sequence is first enumerated, and enumerating it twice runs the query twice. The full
        /// result is buffered in a DataTable and rows are converted one at a time as they are
        /// yielded.
        /// </summary>
        public IEnumerable<IntTpgXRecord> GetPage(int pageSize, int pageNumber)
        {
            var sql = $"SELECT * FROM [INT_TPG_X_RECORD]";
            
            DataTable t = GetData(sql);

            foreach (DataRow row in t.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            // The row count comes from the base class GetCount for TABLE_NAME.
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<IntTpgXRecord> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntTpgXRecord filter)
        {
            // Returns the same lazy sequence as GetPage, so enumerating it yields every row of the
            // table.
            return GetPage(0, 0);
        }

        public IntTpgXRecord? Get(int intTpgXRecordID)
        {
            var getSQL = $"SELECT * FROM [INT_TPG_X_RECORD] WHERE ";
            // The id is an int, so interpolation yields plain digits; for 42 the clause reads
            // [INT_TPG_X_RECORDID] = 42.
            getSQL += $"[INT_TPG_X_RECORDID] = {intTpgXRecordID}";
            
            DataTable t = GetData(getSQL);

            // An empty result means no row has that key, and this is reported as null rather than
            // by an exception.
            if (t.Rows.Count == 0)
            {
                return null;
            }

            // If more than one row matched, only the first is converted.
            DataRow row = t.Rows[0];
            
            return ToModel(row);
        }

        public IntTpgXRecord? Add(IntTpgXRecord Inttpgxrecord)
        {
            // Column names are appended wrapped in braces and turned into a bracketed,
            // comma-separated list by the Replace chain below; the value list that follows must
            // keep the same order and length as this column list.
            var builder = new StringBuilder("INSERT INTO [INT_TPG_X_RECORD] (");
            builder.Append("{INT_TPG_X_RECORDID}");
            builder.Append("{PROCSTAT}");
            builder.Append("{PROCDTE}");
            builder.Append("{OFFICEID}");
            builder.Append("{TYPE}");
            builder.Append("{SUBTYPE}");
            builder.Append("{FILLER0}");
            builder.Append("{TRANSMITTER_NAME}");
            builder.Append("{BATCH_DATE_TIME}");
            builder.Append("{BATCH_IDENT}");
            builder.Append("{TOTAL_RECORD_COUNT}");
            builder.Append("{TOTAL_RECORD_AMOUNT}");
            builder.Append("{X_RECORD_COUNT}");
            builder.Append("{R_RECORD_COUNT}");
            builder.Append("{R_RECORD_AMOUNT}");
            builder.Append("{A_RECORD_COUNT}");
            builder.Append("{A_RECORD_AMOUNT}");
            builder.Append("{U_RECORD_COUNT}");
            builder.Append("{U_RECORD_AMOUNT}");
            builder.Append("{P_RECORD_COUNT}");
            builder.Append("{P_RECORD_AMOUNT}");
            builder.Append("{S_RECORD_COUNT}");
            builder.Append("{S_RECORD_AMOUNT}");
            builder.Append("{C_RECORD_COUNT}");
            builder.Append("{C_RECORD_AMOUNT}");
            builder.Append("{F_RECORD_COUNT}");
            builder.Append("{F_RECORD_AMOUNT}");
            builder.Append("{V_RECORD_COUNT}");
            builder.Append("{V_RECORD_AMOUNT}");
            builder.Append("{G_RECORD_COUNT}");
            builder.Append("{Z_RECORD_COUNT}");
            builder.Append("{B_RECORD_COUNT}");
            builder.Append("{D_RECORD_COUNT}");
            builder.Append("{O_RECORD_COUNT}");
            builder.Append("{TPG_INTERNAL_USE_B}");
            builder.Append("{FILLER1}");
            builder.Append("{RECORD_DATA}");
            builder.Append("{ADDINT}");
            builder.Append("{ADDDTE}");
            builder.Append("{UPDINT}");
            builder.Append("{UPDDTE}");
            builder.Append("{NOTES}");
            // Order matters: "}{" is replaced first so that adjacent names gain their separator,
            // then the leftover outer braces become brackets. For "{A}{B}" the steps give "{A],
            // [B}", then "[A], [B}", then "[A], [B]". Replacing single braces first would produce
            // "[A][B]" with no comma. The chain runs over the whole builder, so the text before
            // the column list must contain no braces.
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            builder.Append(") VALUES (");
            // Every value, numbers included, is written as a quoted literal followed by ", ",
            // which leaves conversion to each column's type to SQL Server.
            builder.Append($"'{Inttpgxrecord.IntTpgXRecordID.ToString()}', ");
            // Each ' in a string is doubled, so O'Neil is written as 'O''Neil'; a null string
            // interpolates as nothing and is stored as '' rather than NULL.
            builder.Append($"'{Inttpgxrecord.ProcessStatus?.Replace("'", "''")}', ");
            // In this custom format T is copied literally and no fractional seconds are written.
            builder.Append($"'{Inttpgxrecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{Inttpgxrecord.OfficeID.ToString()}', ");
            builder.Append($"'{Inttpgxrecord.Type?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.SubType?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.Filler0?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.TransmitterName?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.BatchDateTime?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.BatchIdent?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.TotalRecordCount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.TotalRecordAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.XRecordCount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.RRecordCount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.RRecordAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.ARecordCount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.ARecordAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.URecordCount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.URecordAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.PRecordCount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.PRecordAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.SRecordCount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.SRecordAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.CRecordCount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.CRecordAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.FRecordCount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.FRecordAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.VRecordCount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.VRecordAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.GRecordCount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.ZRecordCount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.BRecordCount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.DRecordCount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.ORecordCount?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.TpgInternalUseB?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.Filler1?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.RecordData?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.AddInt?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{Inttpgxrecord.UpdateInt?.Replace("'", "''")}', ");
            builder.Append($"'{Inttpgxrecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{Inttpgxrecord.Notes?.Replace("'", "''")}', ");
            // Drops the ", " left after the last value so the list closes cleanly before the ")".
            builder.Length -= 2;
            builder.Append($")");

            string sql = builder.ToString();

            ExecuteNonQuery(sql);

            // Null is returned after the statement runs; a caller that needs the stored row has to
            // read it back with Get.
            return null;
        }

        /// <summary>
        /// Inserts the items one at a time in list order, one statement each. The result is
        /// list.Count, the number of items submitted, not a count reported by the database; a null
        /// list throws at the foreach.
        /// </summary>
        public int Add(List<IntTpgXRecord> list)
        {
            foreach (var Inttpgxrecord in list)
            {
                Add(Inttpgxrecord);
            }

            return list.Count;
        }

        public void UpdateField(int intTpgXRecordID, string fieldName, string value)
        {
            // Each ] in the column name is doubled so the name stays inside its brackets, and each
            // ' in the value is doubled; a null value is written as ''. The value is always sent
            // as text.
            var updateSQL = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            
            updateSQL += $"[INT_TPG_X_RECORDID] = {intTpgXRecordID}";
            
            ExecuteNonQuery(updateSQL);
        }

        public void UpdateField(int intTpgXRecordID, ChangeRequest change)
        {
            // Unpacks the ChangeRequest into the column-name and value overload.
            this.UpdateField( intTpgXRecordID , change.FieldName, change.Data);
        }

        public void Update(int intTpgXRecordID, BatchUpdateModel<IntTpgXRecord> update)
        {
            // One UPDATE is sent per name in FieldUpdates, in that order; an empty FieldUpdates
            // sends nothing.
            foreach(var fieldName in update.FieldUpdates)
            {
                // The value is whatever update.Item.GetValue returns for that name, passed on as
                // text.
                UpdateField( intTpgXRecordID , fieldName, update.Item.GetValue(fieldName));
            }
        }

        public void Delete(int intTpgXRecordID)
        {
            var deleteSQL = $"DELETE FROM [INT_TPG_X_RECORD] WHERE ";
            
            // A key that matches no row leaves the table unchanged.
            deleteSQL += $"[INT_TPG_X_RECORDID] = {intTpgXRecordID}";
            
            ExecuteNonQuery(deleteSQL);
        }
    }
}
