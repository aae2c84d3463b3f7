/*
 * Moves IntTpgVRecord models to and from the INT_TPG_V_RECORD table by building SQL text for the
 * inherited BaseSQLTable helpers. Reads fetch a DataTable and convert each row through ToModel,
 * while writes build INSERT, UPDATE or DELETE statements with quoted, quote-doubled values, all
 * keyed by the integer INT_TPG_V_RECORDID column. The column order in Add's name list must match
 * its value list.
 */
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	/// <summary>
	/// Keeps no state of its own; each call builds and runs its own query.
	/// </summary>
	public class IntTpgVRecordDB : BaseSQLTable
	{
		//*
		//* Converts a data row into a typed model object.
		//*
        private IntTpgVRecord ToModel(DataRow row)
        {
            // Created before the try block so it is still returned when a conversion fails, with
            // later properties left as the new object had them.
            IntTpgVRecord model = new IntTpgVRecord();

            try
            {
                // Only the ID, OFFICEID and the PROCDTE, ADDDTE and UPDDTE columns go through
                // DbValue; the rest use Convert.ToString, which maps DBNull to an empty string.
                // ADJ_RECD_DATE, ADJ_REV_DATE and EXP_IRS_ACH_DATE are read as text, not DateTime.
                model.IntTpgVRecordID = Convert.ToInt32(DbValue(row["INT_TPG_V_RECORDID"]));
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
                model.AdjNumber = Convert.ToString(row["ADJ_NUMBER"]);
                model.AdjReceivedAmount = Convert.ToString(row["ADJ_RECD_AMOUNT"]);
                model.AdjReceivedDate = Convert.ToString(row["ADJ_RECD_DATE"]);
                model.AdjRevisionDate = Convert.ToString(row["ADJ_REV_DATE"]);
                model.ExpIrsAchDate = Convert.ToString(row["EXP_IRS_ACH_DATE"]);
                model.TotalIrsAdjRecdAmount = Convert.ToString(row["TOTAL_IRS_ADJ_RECD_AMOUNT"]);
                model.TotalManualAdjRecdAmount = Convert.ToString(row["TOTAL_MANUAL_ADJ_RECD_AMOUNT"]);
                model.TotalStateAdjRecdAmount = Convert.ToString(row["TOTAL_STATE_ADJ_RECD_AMOUNT"]);
                model.ProductIndicator = Convert.ToString(row["PRODUCT_INDICATOR"]);
                model.StateOfAdjustment = Convert.ToString(row["STATE_OF_ADJUSTMENT"]);
                model.PrimaryLastName = Convert.ToString(row["PRIMARY_LAST_NAME"]);
                model.TransmitterGuid = Convert.ToString(row["TRANSMITTER_GUID"]);
                model.AdjustmentID = Convert.ToString(row["ADJUSTMENT_ID"]);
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
                // Errors such as a missing column or a failed int or DateTime conversion are
                // printed and swallowed, so the caller receives a partly filled model.
                Console.WriteLine(ex.Message);
            }

            return model;
        }

		public IntTpgVRecordDB()
		{
		}
		
		/// <summary>
		/// Only GetSize and UpdateField use this constant; the other queries spell the table name
		/// out literally.
		/// </summary>
		public const string TABLE_NAME = "INT_TPG_V_RECORD";

		//*
		//* Retrieves all IntTpgVRecord records; the paging arguments are not applied.
		//*
		public IEnumerable<IntTpgVRecord> GetPage(int pageSize, int pageNumber)
		{
            // Paging arguments are ignored and the whole table is read.
            String queryString = "SELECT * FROM [INT_TPG_V_RECORD]";
            // The iterator defers this query until enumeration starts and reruns it on each new
            // enumeration.
            var table = GetData(queryString);

            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
		}

    public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// The filter is never read; every row is returned, as from GetPage.
        /// </summary>
        public IEnumerable<IntTpgVRecord> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntTpgVRecord filter)
        {
            return GetPage(0, 0);
        }



		//*
		//* Retrieves a IntTpgVRecord record given a unique index.
		//*
		public IntTpgVRecord Get(int intTpgVRecordID)
		{
			StringBuilder sb = new StringBuilder();

                        sb.Append("SELECT * FROM [INT_TPG_V_RECORD] WHERE ");
                        
            // The int ID is written unquoted, for example [INT_TPG_V_RECORDID] = 7.
            sb.Append($"[INT_TPG_V_RECORDID] = {intTpgVRecordID}");

            var table = GetData(sb.ToString());
            // Returns null when no row matches; with several matches only the first is converted.
            if (table.Rows.Count == 0)
            {
                return null;
            }

            DataRow row = table.Rows[0];

            return ToModel(row);
		}

		//*
		//* Adds a IntTpgVRecord record.
		//*
		public IntTpgVRecord Add(IntTpgVRecord Inttpgvrecord)
		{
			// The caller supplies every column value, including the ID column.
			StringBuilder sb = new StringBuilder("INSERT INTO [INT_TPG_V_RECORD] (");

                        sb.Append("{INT_TPG_V_RECORDID}");
                        sb.Append("{PROCSTAT}");
            sb.Append("{PROCDTE}");
            sb.Append("{OFFICEID}");
            sb.Append("{TYPE}");
            sb.Append("{SUBTYPE}");
            sb.Append("{PRIMARY_SSN}");
            sb.Append("{SECONDARY_SSN}");
            sb.Append("{MASTER_EFIN}");
            sb.Append("{EFIN}");
            sb.Append("{OFFICE_IDENT}");
            sb.Append("{ADJ_NUMBER}");
            sb.Append("{ADJ_RECD_AMOUNT}");
            sb.Append("{ADJ_RECD_DATE}");
            sb.Append("{ADJ_REV_DATE}");
            sb.Append("{EXP_IRS_ACH_DATE}");
            sb.Append("{TOTAL_IRS_ADJ_RECD_AMOUNT}");
            sb.Append("{TOTAL_MANUAL_ADJ_RECD_AMOUNT}");
            sb.Append("{TOTAL_STATE_ADJ_RECD_AMOUNT}");
            sb.Append("{PRODUCT_INDICATOR}");
            sb.Append("{STATE_OF_ADJUSTMENT}");
            sb.Append("{PRIMARY_LAST_NAME}");
            sb.Append("{TRANSMITTER_GUID}");
            sb.Append("{ADJUSTMENT_ID}");
            sb.Append("{FILLER0}");
            sb.Append("{RECORD_DATA}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // Turns {A}{B} into [A], [B] before any value is appended, so braces in the data stay
            // as they are.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            sb.Append(") VALUES (");
            sb.Append($"'{Inttpgvrecord.IntTpgVRecordID.ToString()}', ");
            // Single quotes are doubled so it's becomes 'it''s'; a null string leaves the quotes
            // empty, storing '' rather than NULL.
            sb.Append($"'{Inttpgvrecord.ProcessStatus?.Replace("'", "''")}', ");
            // Formatted as yyyy-MM-ddTHH:mm:ss, dropping fractional seconds; the text date columns
            // are inserted as given.
            sb.Append($"'{Inttpgvrecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Inttpgvrecord.OfficeID.ToString()}', ");

            sb.Append($"'{Inttpgvrecord.Type?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.PrimarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.SecondarySSN?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.MasterEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.EFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.OfficeIdent?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.AdjNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.AdjReceivedAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.AdjReceivedDate?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.AdjRevisionDate?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.ExpIrsAchDate?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.TotalIrsAdjRecdAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.TotalManualAdjRecdAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.TotalStateAdjRecdAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.ProductIndicator?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.StateOfAdjustment?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.PrimaryLastName?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.TransmitterGuid?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.AdjustmentID?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Inttpgvrecord.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Inttpgvrecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Inttpgvrecord.Notes?.Replace("'", "''")}', ");
            // Removes the ", " left after the final NOTES value before the closing parenthesis.
            sb.Length -= 2;
            sb.Append(")");

            string query = sb.ToString();
            ExecuteNonQuery(query);
            // Always returns null, never the stored record.
            return null;
		}

		public int Add(List<IntTpgVRecord> list)
		{
			foreach (var model in list)
			{
				Add(model);
			}

			// Returns the input count, not a database-confirmed count; an exception from Add stops
			// the loop after the earlier inserts.
			return list.Count();
		}

		//*
		//* Updates a specific field for a specific IntTpgVRecord record.
		//*
		public void UpdateField(int intTpgVRecordID, string fieldName, string value)
		{
			// The field name is bracketed with ] doubled and the value quoted with ' doubled; a
			// null value is written as ''.
			StringBuilder sb = new StringBuilder($"UPDATE [{TABLE_NAME}] " +
				$"SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ");

                        sb.Append($"[INT_TPG_V_RECORDID] = {intTpgVRecordID}");

            string query = sb.ToString();

			ExecuteNonQuery(query);
		}

		//*
		//* Applies a single ChangeRequest to a IntTpgVRecord record.
		//*
		public void UpdateField(int intTpgVRecordID, ChangeRequest change)
		{
			UpdateField(intTpgVRecordID, change.FieldName, change.Data);
		}
		
		//*
		//* Applies a set of updates to a IntTpgVRecord record.
		//*
		public void Update(int intTpgVRecordID, BatchUpdateModel<IntTpgVRecord> update)
		{
			foreach (var fieldName in update.FieldUpdates)
			{
				// One UPDATE runs per listed field name, in order, so a failure leaves the earlier
				// fields already sent.
				UpdateField(intTpgVRecordID, fieldName, update.Item.GetValue(fieldName));
			}
		}
		
		//*
		//* Deletes a IntTpgVRecord record based on unique index.
		//*
		public void Delete(int intTpgVRecordID)
		{
			StringBuilder sb = new StringBuilder("DELETE FROM [INT_TPG_V_RECORD] WHERE ");

                        // The int ID is written unquoted; a missing ID deletes nothing.
                        sb.Append($"[INT_TPG_V_RECORDID] = {intTpgVRecordID}");

			string query = sb.ToString();
			ExecuteNonQuery(query);
		}
	}
}
