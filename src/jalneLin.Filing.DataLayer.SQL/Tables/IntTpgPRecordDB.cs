using System.Data;
using System.Data.SqlClient;
using System.Text;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Data Access Layer: INT_TPG_P_RECORD.
    /// </summary>
    public class IntTpgPRecordDB : BaseSQLTable
    {
        public const string  TABLE_NAME = "INT_TPG_P_RECORD";
        
        /// <summary>
        /// Convert a data row to a INT_TPG_P_RECORD model.
        /// </summary>
        /// <param name="row">The row we wish to convert.</param>
        /// <returns>A new INT_TPG_P_RECORD model.</returns>
        private IntTpgPRecord ToModel(DataRow row)
        {
            // Fields are assigned in column order. If any conversion throws, the message goes to
            // the console and the model is returned with the earlier fields set and the rest left
            // at their defaults.
            var model = new IntTpgPRecord();
            try
            {
                // Numeric and date columns pass through DbValue before conversion. Text columns go
                // straight to Convert.ToString, which turns a DBNull into an empty string.
                model.IntTpgPRecordID = Convert.ToInt32(DbValue(row["INT_TPG_P_RECORDID"]));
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
				model.PrevSpcSeqNumber = Convert.ToString(row["PREV_SPC_SEQ_NUMBER"]);
				model.TpgInternalUseE1 = Convert.ToString(row["TPG_INTERNAL_USE_E_1"]);
				model.TpgInternalUseE2 = Convert.ToString(row["TPG_INTERNAL_USE_E_2"]);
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
        public IEnumerable<IntTpgPRecord> GetPage(int pageSize, int pageNumber)
        {
            // This is an iterator, so the query runs only when the result is first enumerated, and
            // runs again on each new enumeration.
            var query = "SELECT * FROM [INT_TPG_P_RECORD]";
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
            return this.GetCount(IntTpgPRecordDB.TABLE_NAME);
        }
        
        public IEnumerable<IntTpgPRecord> Search(CommonLayer.Data.Filter.SQL.Tables.IntTpgPRecord filter)
        {
            return this.GetPage(0, 0);
        }
        
        /// <summary>
        /// Retrieves a INT_TPG_P_RECORD model
        /// </summary>
        /// <param name="intTpgPRecordID">The Int TPG P Record ID.</param>
        public IntTpgPRecord? Get(int intTpgPRecordID)
        {
            var sql = "SELECT * FROM [INT_TPG_P_RECORD] WHERE ";
            sql += $"[INT_TPG_P_RECORDID] = {intTpgPRecordID}";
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
        /// Add a new INT_TPG_P_RECORD
        /// </summary>
        /// <param name="Inttpgprecord">The INT_TPG_P_RECORD.</param>
        public IntTpgPRecord? Add(IntTpgPRecord Inttpgprecord)
        {
            // Builds a single INSERT. The column list and the VALUES list are matched by position,
            // so a column added, removed or moved in one list must change at the same place in the
            // other.
            var pattern = new StringBuilder("INSERT INTO [INT_TPG_P_RECORD] (");
            pattern.Append("{INT_TPG_P_RECORDID}");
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
			pattern.Append("{PREV_SPC_SEQ_NUMBER}");
			pattern.Append("{TPG_INTERNAL_USE_E_1}");
			pattern.Append("{TPG_INTERNAL_USE_E_2}");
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
            pattern.Append($"'{Inttpgprecord.IntTpgPRecordID.ToString()}', ");
            // Doubling each single quote keeps it inside the literal, e.g. O'Neil is written as
            // 'O''Neil'.
            pattern.Append($"'{Inttpgprecord.ProcessStatus?.Replace("'", "''")}', ");
            // Dates are written to the second; fractional seconds are dropped.
            pattern.Append($"'{Inttpgprecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            pattern.Append($"\'{Inttpgprecord.OfficeID.ToString()}\', ");
			pattern.Append($"'{Inttpgprecord.Type?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.SubType?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.PrimarySSN?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.SecondarySSN?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.MasterEfin?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.EFIN?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.OfficeIdent?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.DisbNumber?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.SpcDisbAmount?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.SpcSeqNumber?.Replace("'", "''")}', ");
			// SpcDisbDate is a string, so it is written as given, with no date formatting.
			pattern.Append($"'{Inttpgprecord.SpcDisbDate?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.PrevSpcSeqNumber?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.TpgInternalUseE1?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.TpgInternalUseE2?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.Filler0?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.RecordData?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.AddInt?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			pattern.Append($"'{Inttpgprecord.UpdateInt?.Replace("'", "''")}', ");
			pattern.Append($"'{Inttpgprecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			pattern.Append($"'{Inttpgprecord.Notes?.Replace("'", "''")}', ");
			// Removes the ", " left after the last value before the list is closed.
			pattern.Length -= 2;
			pattern.Append(")");
            
            var query = pattern.ToString();
            this.ExecuteNonQuery(query);
            
            return null;
        }

        /// <summary>
        /// Adds multiple INT_TPG_P_RECORD models
        /// </summary>
        /// <param name="list">The list of INT_TPG_P_RECORD we wish to add.</param>
        public int Add(List<IntTpgPRecord> list)
        {
            // Each item is sent as its own INSERT, in list order. If a later call throws, the
            // statements for the earlier items have already run.
            foreach (var Inttpgprecord in list)
            {
                this.Add(Inttpgprecord);
            }

            // This is the list length, not a row count reported by the database. An empty list
            // returns 0 and runs nothing.
            return list.Count;
        }

        /// <summary>
        /// Updates a single field within a INT_TPG_P_RECORD record.
        /// </summary>
        /// <param name="intTpgPRecordID">The Int TPG P Record ID.</param>
        /// <param name="fieldName">The name of the field....</param>
        /// <param name="value">The new value for the field.</param>
        public void UpdateField(int intTpgPRecordID, string fieldName, string value)
        {
            // The column name sits inside brackets, so any "]" in it is doubled. The value is
            // always a quoted string literal with its single quotes doubled, and a null value
            // renders as '' rather than SQL NULL.
            var sql = $"UPDATE [{IntTpgPRecordDB.TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[INT_TPG_P_RECORDID] = {intTpgPRecordID}";
            this.ExecuteNonQuery(sql);
        }
        
        /// <summary>
        /// Updates a single field within a INT_TPG_P_RECORD record.
        /// </summary>
        /// <param name="intTpgPRecordID">The Int TPG P Record ID.</param>
        /// <param name="change">The field name and new value to apply.</param>
        public void UpdateField(int intTpgPRecordID, ChangeRequest change)
        {
            UpdateField(intTpgPRecordID, change.FieldName, change.Data);
        }
      
        /// <summary>
        /// Updates a INT_TPG_P_RECORD record.
        /// </summary>
        /// <param name="intTpgPRecordID">The Int TPG P Record ID.</param>
        /// <param name="update">The batch of updates to apply.</param>
        public void Update(int intTpgPRecordID, BatchUpdateModel<IntTpgPRecord> update)
        {
            // Each named field is sent as a separate UPDATE, in FieldUpdates order. An empty list
            // sends nothing.
            foreach (var fieldName in update.FieldUpdates)
            {
                this.UpdateField(intTpgPRecordID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Delete a INT_TPG_P_RECORD record.
        /// </summary>
        /// <param name="intTpgPRecordID">The Int TPG P Record ID.</param>
        public void Delete(int intTpgPRecordID)
        {
            // An ID with no row matches nothing, so nothing is deleted.
            var sql = "DELETE FROM [INT_TPG_P_RECORD] WHERE ";
            sql += $"[INT_TPG_P_RECORDID] = {intTpgPRecordID}";
            
            this.ExecuteNonQuery(sql);
        }
    }
}
