using System.Data;
using System.Data.SqlClient;
using System.Text;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Data Access Layer: INT_TPG_S_RECORD.
    /// </summary>
    public class IntTpgSRecordDB : BaseSQLTable
    {
        public const string  TABLE_NAME = "INT_TPG_S_RECORD";
        
        /// <summary>
        /// Convert a data row to a INT_TPG_S_RECORD model.
        /// </summary>
        /// <param name="row">The row we wish to convert.</param>
        /// <returns>A new INT_TPG_S_RECORD model.</returns>
        private IntTpgSRecord ToModel(DataRow row)
        {
            // Fields are assigned in column order. If any conversion throws, the message goes to
            // the console and the model is returned with the earlier fields set and the rest left
            // at their defaults.
            var model = new IntTpgSRecord();
            try
            {
                // Numeric and date columns pass through DbValue before conversion. Text columns go
                // straight to Convert.ToString, which turns a DBNull into an empty string.
                model.IntTpgSRecordID = Convert.ToInt32(DbValue(row["INT_TPG_S_RECORDID"]));
				model.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
				model.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
				model.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
				model.Type = Convert.ToString(row["TYPE"]);
				model.SubType = Convert.ToString(row["SUBTYPE"]);
				model.PrimarySSN = Convert.ToString(row["PRIMARY_SSN"]);
				model.SecondarySSN = Convert.ToString(row["SECONDARY_SSN"]);
				model.MasterEfin = Convert.ToString(row["MASTER_EFIN"]);
				model.EFIN = Convert.ToString(row["EFIN"]);
				model.OfficeIdent = Convert.ToString(row["OFFICE_IDENT"]);
				model.DisbNumber = Convert.ToString(row["DISB_NUMBER"]);
				model.SpcDisbAmount = Convert.ToString(row["SPC_DISB_AMOUNT"]);
				model.SpcSeqNumber = Convert.ToString(row["SPC_SEQ_NUMBER"]);
				// SPC_DISB_DATE is read as text, unlike PROCDTE, ADDDTE and UPDDTE, so it keeps
				// whatever form the column holds.
				model.SpcDisbDate = Convert.ToString(row["SPC_DISB_DATE"]);
				model.Filler0 = Convert.ToString(row["FILLER0"]);
				model.RecordData = Convert.ToString(row["RECORD_DATA"]);
				model.AddInt = Convert.ToString(row["ADDINT"]);
				model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
				model.UpdateInt = Convert.ToString(row["UPDINT"]);
				model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
				model.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return model;
        }
        
        /// <summary>
        /// Retrieves all records; the paging arguments are not applied.
        /// </summary>
        /// <param name="pageSize">How many records on each page.</param>
        /// <param name="pageNumber">Which page number.</param>
        public IEnumerable<IntTpgSRecord> GetPage(int pageSize, int pageNumber)
        {
            // This is an iterator, so the query runs only when the result is first enumerated, and
            // runs again on each new enumeration.
            var query = "SELECT * FROM [INT_TPG_S_RECORD]";
            var data = this.GetData(query);
            
            foreach (DataRow row in data.Rows)
            {
                yield return this.ToModel(row);
            }
        }

        /// <summary>
        /// Gets the number of records in this table.
        /// </summary>
        public long GetSize()
        {
            return this.GetCount(IntTpgSRecordDB.TABLE_NAME);
        }
        
        public IEnumerable<IntTpgSRecord> Search(CommonLayer.Data.Filter.SQL.Tables.IntTpgSRecord filter)
        {
            return this.GetPage(0, 0);
        }
        
        /// <summary>
        /// Retrieves a INT_TPG_S_RECORD model
        /// </summary>
        /// <param name="intTpgSRecordID">The Int TPG S Record ID.</param>
        public IntTpgSRecord? Get(int intTpgSRecordID)
        {
            var sql = "SELECT * FROM [INT_TPG_S_RECORD] WHERE ";
            sql += $"[INT_TPG_S_RECORDID] = {intTpgSRecordID}";
            var table = this.GetData(sql);
            
            // A missing ID gives null. If several rows share the ID, only the first is converted.
            if (table.Rows.Count == 0)
            {
                return null;
            }

            var row = table.Rows[0];
            
            return this.ToModel(row);
        }

        /// <summary>
        /// Add a new INT_TPG_S_RECORD
        /// </summary>
        /// <param name="Inttpgsrecord">The INT_TPG_S_RECORD.</param>
        public IntTpgSRecord? Add(IntTpgSRecord Inttpgsrecord)
        {
            // Builds a single INSERT. The column list and the VALUES list are matched by position,
            // so a column added, removed or moved in one list must change at the same place in the
            // other.
            var pattern = new StringBuilder("INSERT INTO [INT_TPG_S_RECORD] (");
            pattern.Append("{INT_TPG_S_RECORDID}");
            pattern.Append("{PROCSTAT}");
			pattern.Append("{PROCDTE}");
			pattern.Append("{OFFICEID}");
			pattern.Append("{TYPE}");
			pattern.Append("{SUBTYPE}");
			pattern.Append("{PRIMARY_SSN}");
			pattern.Append("{SECONDARY_SSN}");
			pattern.Append("{MASTER_EFIN}");
			pattern.Append("{EFIN}");
			pattern.Append("{OFFICE_IDENT}");
			pattern.Append("{DISB_NUMBER}");
			pattern.Append("{SPC_DISB_AMOUNT}");
			pattern.Append("{SPC_SEQ_NUMBER}");
			pattern.Append("{SPC_DISB_DATE}");
			pattern.Append("{FILLER0}");
			pattern.Append("{RECORD_DATA}");
			pattern.Append("{ADDINT}");
			pattern.Append("{ADDDTE}");
			pattern.Append("{UPDINT}");
			pattern.Append("{UPDDTE}");
			pattern.Append("{NOTES}");
			// Turns the brace-wrapped names into a bracketed, comma-separated list, e.g. "({A}{B}"
			// becomes "([A], [B]". "}{" must be replaced first, or the single-brace passes would
			// leave "][" with no comma. This runs before any value is appended, so braces inside
			// values are not touched.
			pattern.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			pattern.Append(") VALUES (");
            // Every value, numbers included, is written as a quoted literal. A null string
            // property renders as '' (empty), not SQL NULL.
            pattern.Append($"'{Inttpgsrecord.IntTpgSRecordID.ToString()}', ");
            // Doubling each single quote keeps it inside the literal, e.g. O'Neil is written as
            // 'O''Neil'.
            pattern.Append($"'{Inttpgsrecord.ProcessStatus?.Replace("'", "''")}', ");
            // Dates are written to the second; fractional seconds are dropped.
            pattern.Append($"'{Inttpgsrecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            pattern.Append($"\'{Inttpgsrecord.OfficeID.ToString()}\', ");
			pattern.Append($"'{Inttpgsrecord.Type?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgsrecord.SubType?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgsrecord.PrimarySSN?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgsrecord.SecondarySSN?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgsrecord.MasterEfin?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgsrecord.EFIN?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgsrecord.OfficeIdent?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgsrecord.DisbNumber?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgsrecord.SpcDisbAmount?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgsrecord.SpcSeqNumber?.Replace("'", "''")}', ");
			// SpcDisbDate is a string, so it is written as given, with no date formatting.
			pattern.Append($"'{Inttpgsrecord.SpcDisbDate?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgsrecord.Filler0?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgsrecord.RecordData?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgsrecord.AddInt?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgsrecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			pattern.Append($"'{Inttpgsrecord.UpdateInt?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgsrecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			pattern.Append($"'{Inttpgsrecord.Notes?.Replace("'", "''")}', ");
			// Removes the ", " left after the last value before the list is closed.
			pattern.Length -= 2;
			pattern.Append(")");
            
            var query = pattern.ToString();
            this.ExecuteNonQuery(query);
            
            return null;
        }

        /// <summary>
        /// Adds multiple INT_TPG_S_RECORD models
        /// </summary>
        /// <param name="list">The list of INT_TPG_S_RECORD we wish to add.</param>
        public int Add(List<IntTpgSRecord> list)
        {
            // Each item is sent as its own INSERT, in list order. If a later call throws, the
            // statements for the earlier items have already run.
            foreach (var Inttpgsrecord in list)
            {
                this.Add(Inttpgsrecord);
            }

            // This is the list length, not a row count reported by the database. An empty list
            // returns 0 and runs nothing.
            return list.Count;
        }

        /// <summary>
        /// Updates a single field within a INT_TPG_S_RECORD record.
        /// </summary>
        /// <param name="intTpgSRecordID">The Int TPG S Record ID.</param>
        /// <param name="fieldName">The name of the field....</param>
        /// <param name="value">The new value for the field.</param>
        public void UpdateField(int intTpgSRecordID, string fieldName, string value)
        {
            // The column name sits inside brackets, so any "]" in it is doubled. The value is
            // always a quoted string literal with its single quotes doubled, and a null value
            // renders as '' rather than SQL NULL.
            var sql = $"UPDATE [{IntTpgSRecordDB.TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[INT_TPG_S_RECORDID] = {intTpgSRecordID}";
            this.ExecuteNonQuery(sql);
        }
        
        /// <summary>
        /// Updates a single field within a INT_TPG_S_RECORD record.
        /// </summary>
        /// <param name="intTpgSRecordID">The Int TPG S Record ID.</param>
        /// <param name="change">The field name and new value to apply.</param>
        public void UpdateField(int intTpgSRecordID, ChangeRequest change)
        {
            UpdateField(intTpgSRecordID, change.FieldName, change.Data);
        }
      
        /// <summary>
        /// Updates a INT_TPG_S_RECORD record.
        /// </summary>
        /// <param name="intTpgSRecordID">The Int TPG S Record ID.</param>
        /// <param name="update">The batch of updates to apply.</param>
        public void Update(int intTpgSRecordID, BatchUpdateModel<IntTpgSRecord> update)
        {
            // Each named field is sent as a separate UPDATE, in FieldUpdates order. An empty list
            // sends nothing.
            foreach (var fieldName in update.FieldUpdates)
            {
                this.UpdateField(intTpgSRecordID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Delete a INT_TPG_S_RECORD record.
        /// </summary>
        /// <param name="intTpgSRecordID">The Int TPG S Record ID.</param>
        public void Delete(int intTpgSRecordID)
        {
            // An ID with no row matches nothing, so nothing is deleted.
            var sql = "DELETE FROM [INT_TPG_S_RECORD] WHERE ";
            sql += $"[INT_TPG_S_RECORDID] = {intTpgSRecordID}";
            
            this.ExecuteNonQuery(sql);
        }
    }
}
