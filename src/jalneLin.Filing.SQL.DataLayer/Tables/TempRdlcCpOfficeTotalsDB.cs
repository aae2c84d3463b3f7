/*
 * Persists TempRdlcCpOfficeTotals objects in the TEMP_RDLC_CP_OFFICE_TOTALS table by writing SQL
 * strings and handing them to the inherited GetData, ExecuteNonQuery and GetCount. ToModel handles
 * the read direction for every fetched row, and Add, UpdateField and Delete build their statement
 * text directly. Rows are keyed by TEMP_RDLC_CP_OFFICE_TOTALSID, OFFICEID and SERVICE_BUREAUID
 * together, passed in that order to every keyed method. Only the table-name constant is declared,
 * so there is no per-instance state to manage.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Globalization;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class TempRdlcCpOfficeTotalsDB : BaseSQLTable
    {
        /// <summary>
        /// Assigns each property from its column. Integer and float columns are unwrapped by
        /// DbValue first, while EFIN and PROCSTAT go straight to Convert.ToString, so DBNull there
        /// reads as an empty string. On an exception, the message goes to the console and the model
        /// comes back filled only up to the failing column.
        /// </summary>
        private TempRdlcCpOfficeTotals ToModel(DataRow row)
        {
            var result = new TempRdlcCpOfficeTotals();
            try
            {                
                result.TempRdlcCpOfficeTotalsID = Convert.ToInt32(DbValue(row["TEMP_RDLC_CP_OFFICE_TOTALSID"]));                
                result.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));                
                result.ServiceBureauiD = Convert.ToInt32(DbValue(row["SERVICE_BUREAUID"]));                
                result.EFIN = Convert.ToString(row["EFIN"]);                
                // The four fee totals are floats, while TotalBankApps below is an int.
                result.TotalTaxPrepFee = Convert.ToSingle(DbValue(row["TOTAL_TAX_PREP_FEE"]));                
                result.TotalTechTranFee = Convert.ToSingle(DbValue(row["TOTAL_TECH_TRAN_FEE"]));                
                result.TotalServiceBureauFee = Convert.ToSingle(DbValue(row["TOTAL_SERVICE_BUREAU_FEE"]));                
                result.TotalFeesPaid = Convert.ToSingle(DbValue(row["TOTAL_FEES_PAID"]));                
                result.TotalBankApps = Convert.ToInt32(DbValue(row["TOTAL_BANK_APPS"]));                
                result.ProcessStatus = Convert.ToString(row["PROCSTAT"]);            
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Referenced by GetSize and UpdateField only; the other statements carry the name as a
        /// literal.
        /// </summary>
        public const string TABLE_NAME = "TEMP_RDLC_CP_OFFICE_TOTALS";

        /// <summary>
        /// Fetches all rows with a single unfiltered SELECT. The iterator defers the query until
        /// the first MoveNext, then holds the full DataTable in memory while it yields.
        /// </summary>
        public IEnumerable<TempRdlcCpOfficeTotals> GetPage( int pageSize,  int pageNumber)
        {
            string query = @"SELECT * FROM [TEMP_RDLC_CP_OFFICE_TOTALS]";

            DataTable data = GetData(query);
            foreach (DataRow row in data.Rows)
			{
				yield return ToModel(row);
			}

        }
        /// <summary>
        /// Counts the rows through the inherited GetCount.
        /// </summary>
        public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}

		/// <summary>
		/// Hands back the GetPage sequence unchanged.
		/// </summary>
		public IEnumerable<TempRdlcCpOfficeTotals> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TempRdlcCpOfficeTotals filter)
        {
            return GetPage(0, 0);
        }

		/// <summary>
		/// Concatenates the three int keys into the filter; (1, 22, 3) yields
		/// "[TEMP_RDLC_CP_OFFICE_TOTALSID] = 1 AND [OFFICEID] = 22 AND [SERVICE_BUREAUID] = 3".
		/// Returns null when nothing matches, or the first match otherwise.
		/// </summary>
		public TempRdlcCpOfficeTotals Get(Int32 tempRdlcCpOfficeTotalsID, Int32 officeID, Int32 serviceBureauiD)
		{
			string query = @"SELECT * FROM [TEMP_RDLC_CP_OFFICE_TOTALS] WHERE ";
			query += "[TEMP_RDLC_CP_OFFICE_TOTALSID] = " + tempRdlcCpOfficeTotalsID + " AND [OFFICEID] = " + officeID + " AND [SERVICE_BUREAUID] = " + serviceBureauiD + "";

			DataTable data = GetData(query);

			if (data.Rows.Count == 0) return null;

			var row = data.Rows[0];

			return ToModel(row);
		}

                
        /// <summary>
        /// Writes the ten columns as one INSERT, with the column tokens and the quoted values in
        /// matching order. The return value is null on every path.
        /// </summary>
        public TempRdlcCpOfficeTotals Add(TempRdlcCpOfficeTotals Temprdlccpofficetotals)
        {
                StringBuilder stringBuilder = new StringBuilder("INSERT INTO [TEMP_RDLC_CP_OFFICE_TOTALS] (");
                stringBuilder.Append("{TEMP_RDLC_CP_OFFICE_TOTALSID}");
                stringBuilder.Append("{OFFICEID}");
                stringBuilder.Append("{SERVICE_BUREAUID}");
                stringBuilder.Append("{EFIN}");                stringBuilder.Append("{TOTAL_TAX_PREP_FEE}");                stringBuilder.Append("{TOTAL_TECH_TRAN_FEE}");                stringBuilder.Append("{TOTAL_SERVICE_BUREAU_FEE}");                stringBuilder.Append("{TOTAL_FEES_PAID}");                stringBuilder.Append("{TOTAL_BANK_APPS}");                stringBuilder.Append("{PROCSTAT}");                stringBuilder.Append(") VALUES (");
                // Rewrites the brace tokens into a bracketed, comma-separated column list, e.g.
                // "{EFIN}{PROCSTAT}" becomes "[EFIN], [PROCSTAT]", before any data is appended.
                stringBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
                stringBuilder.Append($"'{Temprdlccpofficetotals.TempRdlcCpOfficeTotalsID.ToString()}', ");
                stringBuilder.Append($"'{Temprdlccpofficetotals.OfficeID.ToString()}', ");
                stringBuilder.Append($"'{Temprdlccpofficetotals.ServiceBureauiD.ToString()}', ");
                // Quotes inside EFIN are doubled, and a null EFIN is stored as '' rather than
                // NULL.
                stringBuilder.Append($"'{Temprdlccpofficetotals.EFIN?.Replace("'", "''")}', ");
                // The invariant culture fixes the decimal mark as a dot, so 150.75 is written the
                // same on any machine.
                stringBuilder.Append($"'{Temprdlccpofficetotals.TotalTaxPrepFee.ToString(CultureInfo.InvariantCulture)}', ");
                stringBuilder.Append($"'{Temprdlccpofficetotals.TotalTechTranFee.ToString(CultureInfo.InvariantCulture)}', ");
                stringBuilder.Append($"'{Temprdlccpofficetotals.TotalServiceBureauFee.ToString(CultureInfo.InvariantCulture)}', ");
                stringBuilder.Append($"'{Temprdlccpofficetotals.TotalFeesPaid.ToString(CultureInfo.InvariantCulture)}', ");
                // The ")" added after TotalBankApps is taken off again by the next line, leaving
                // the builder ending in "', " for the ProcessStatus value.
                stringBuilder.Append($"'{Temprdlccpofficetotals.TotalBankApps}', ");                stringBuilder.Append(")");
                stringBuilder.Length -= 1;
                stringBuilder.Append($"'{Temprdlccpofficetotals.ProcessStatus?.Replace("'", "''")}', ");
                // Strips the final ", " so the statement ends "...')".
                stringBuilder.Length -= 2;
                stringBuilder.Append(")");

			string query = stringBuilder.ToString();
            
			ExecuteNonQuery(query);

            return null;
        }

        /// <summary>
        /// One INSERT per item, in list order; the result is list.Count, so an empty list returns 0
        /// without touching the database.
        /// </summary>
        public int Add(List<TempRdlcCpOfficeTotals> list)
		{
			foreach (var item in list)
			{
				Add(item);
			}

			return list.Count;
		}

        /// <summary>
        /// Sets one column on the rows matching all three keys. Brackets in the field name are
        /// escaped by doubling ], and the value is always written as a quoted string with quotes
        /// doubled, so a null value becomes ''.
        /// </summary>
        public void UpdateField(int tempRdlcCpOfficeTotalsID, int officeID, int serviceBureauiD, string fieldName, string value)
        {
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += "[TEMP_RDLC_CP_OFFICE_TOTALSID] = " + tempRdlcCpOfficeTotalsID + " AND [OFFICEID] = " + officeID + " AND [SERVICE_BUREAUID] = " + serviceBureauiD;
            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Forwards the ChangeRequest's field name and data to the string overload.
        /// </summary>
        public void UpdateField(int tempRdlcCpOfficeTotalsID, int officeID, int serviceBureauiD, ChangeRequest change)
        {
            UpdateField( tempRdlcCpOfficeTotalsID, officeID, serviceBureauiD, change.FieldName, change.Data);
        }

        /// <summary>
        /// Calls UpdateField once for each name in FieldUpdates, using the value GetValue reads
        /// from update.Item, so every field is its own statement.
        /// </summary>
        public void Update(int tempRdlcCpOfficeTotalsID, int officeID, int serviceBureauiD, BatchUpdateModel<TempRdlcCpOfficeTotals> update)
        {
            foreach (var field in update.FieldUpdates)
            {
                UpdateField( tempRdlcCpOfficeTotalsID, officeID, serviceBureauiD, field, update.Item.GetValue(field));
            }            
        }

		/// <summary>
		/// Deletes the rows matching all three keys, using the same concatenated filter as Get.
		/// </summary>
		public void Delete(Int32 tempRdlcCpOfficeTotalsID, Int32 officeID, Int32 serviceBureauiD)
		{
			string query = @"DELETE FROM [TEMP_RDLC_CP_OFFICE_TOTALS] WHERE ";
			query += "[TEMP_RDLC_CP_OFFICE_TOTALSID] = " + tempRdlcCpOfficeTotalsID + " AND [OFFICEID] = " + officeID + " AND [SERVICE_BUREAUID] = " + serviceBureauiD;
			ExecuteNonQuery(query);
		}

	}

}
