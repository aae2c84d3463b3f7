/*
 * Stores error-code and description pairs in the TEMP_PATHWARD_REJECT_DATA table, with ToModel
 * mapping rows read through GetData and Add writing rows through ExecuteNonQuery. The table has no
 * key columns, so reads either return everything or just the first row, and the class offers no
 * update or delete.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class TempPathwardRejectDataDB : BaseSQLTable
    {
        /// <summary>
        /// Copies the two text columns with Convert.ToString, which turns DBNull into an empty
        /// string. A failure is printed to the console and the partly filled object is still
        /// returned.
        /// </summary>
        private TempPathwardRejectData ToModel(DataRow row)
        {
            var result = new TempPathwardRejectData();
            try
            {                
                result.ErrorCode = Convert.ToString(row["ERROR_CODE"]);                
                result.ErrorDesc = Convert.ToString(row["ERROR_DESC"]);            
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return result;
        }

        public const string TABLE_NAME = "TEMP_PATHWARD_REJECT_DATA";

        /// <summary>
        /// Loads the whole table when enumeration starts and yields one model per row.
        /// </summary>
        public IEnumerable<TempPathwardRejectData> GetPage( int pageSize,  int pageNumber)
        {
            string query = @"SELECT * FROM [TEMP_PATHWARD_REJECT_DATA]";

            DataTable data = GetData(query);
            foreach (DataRow row in data.Rows)
			{
				yield return ToModel(row);
			}

        }
        public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}

		/// <summary>
		/// Returns GetPage's full-table sequence.
		/// </summary>
		public IEnumerable<TempPathwardRejectData> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TempPathwardRejectData filter)
        {
            return GetPage(0, 0);
        }

		/// <summary>
		/// With no WHERE or ORDER BY, the row returned is whichever the database lists first, which
		/// SQL leaves unspecified. Returns null on an empty table.
		/// </summary>
		public TempPathwardRejectData Get()
		{
			string query = @"SELECT * FROM [TEMP_PATHWARD_REJECT_DATA]";
			query = query ?? "";

			DataTable data = GetData(query);

			if (data.Rows.Count == 0) return null;

			var row = data.Rows[0];

			return ToModel(row);
		}

                
        /// <summary>
        /// Builds an INSERT for the two columns and runs it, always returning null.
        /// </summary>
        public TempPathwardRejectData Add(TempPathwardRejectData Temppathwardrejectdata)
        {
                StringBuilder stringBuilder = new StringBuilder("INSERT INTO [TEMP_PATHWARD_REJECT_DATA] (");
                stringBuilder.Append("{ERROR_CODE}");                stringBuilder.Append("{ERROR_DESC}");                stringBuilder.Append(") VALUES (");
                // "{ERROR_CODE}{ERROR_DESC}" becomes "[ERROR_CODE], [ERROR_DESC]" before any value
                // is added.
                stringBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
                // Quotes in the code and description are doubled; a null value is written as ''.
                stringBuilder.Append($"'{Temppathwardrejectdata.ErrorCode?.Replace("'", "''")}', ");
                stringBuilder.Append($"'{Temppathwardrejectdata.ErrorDesc?.Replace("'", "''")}', ");
                // Removes the last ", " so the closing parenthesis follows the final value.
                stringBuilder.Length -= 2;
                stringBuilder.Append(")");

			string query = stringBuilder.ToString();
            
			ExecuteNonQuery(query);

            return null;
        }

        /// <summary>
        /// Inserts the items one statement at a time and returns list.Count, which is 0 for an
        /// empty list.
        /// </summary>
        public int Add(List<TempPathwardRejectData> list)
		{
			foreach (var item in list)
			{
				Add(item);
			}

			return list.Count;
		}

	}

}
