/*
 * Moves TempRdlcCpTaxSeasonStatistics objects in and out of the TEMP_RDLC_CP_TAX_SEASON_STATISTICS
 * table through SQL text run by the inherited GetData, ExecuteNonQuery and GetCount. Fetched rows
 * are converted by ToModel, while inserts, updates and deletes are composed by string building.
 * Unlike the neighbouring tables, a row here is keyed by just two columns,
 * TEMP_RDLC_CP_TAX_SEASON_STATISTICSID and OFFICEID, and RETURNID is an ordinary column. The class
 * keeps no state beyond the table-name constant.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class TempRdlcCpTaxSeasonStatisticsDB : BaseSQLTable
    {
        /// <summary>
        /// Maps the nine columns onto the model, sending integer columns through DbValue and text
        /// columns straight to Convert.ToString, which yields an empty string for DBNull. Any
        /// exception is printed rather than thrown, so a bad column leaves it and every later
        /// property at its default.
        /// </summary>
        private TempRdlcCpTaxSeasonStatistics ToModel(DataRow row)
        {
            var result = new TempRdlcCpTaxSeasonStatistics();
            try
            {                
                result.TempRdlcCpTaxSeasonStatisticsID = Convert.ToInt32(DbValue(row["TEMP_RDLC_CP_TAX_SEASON_STATISTICSID"]));                
                result.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));                
                result.OfficeName = Convert.ToString(row["OFFICE_NAME"]);                
                result.TradingPartnerID = Convert.ToInt32(DbValue(row["TRADING_PARTNER_ID"]));                
                result.ReturnID = Convert.ToInt32(DbValue(row["RETURNID"]));                
                result.TradingPartnerStatus = Convert.ToInt32(DbValue(row["TRADING_PARTNER_STATUS"]));                
                result.AckData = Convert.ToString(row["ACK_DATA"]);                
                result.PrimarySSN = Convert.ToString(row["PRIMARY_SSN"]);                
                result.ProcessStatus = Convert.ToString(row["PROCSTAT"]);            
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Used by GetSize and UpdateField; the remaining statements repeat the name literally.
        /// </summary>
        public const string TABLE_NAME = "TEMP_RDLC_CP_TAX_SEASON_STATISTICS";

        /// <summary>
        /// Runs one full-table SELECT when the caller starts enumerating, then yields a model for
        /// every row in the loaded DataTable.
        /// </summary>
        public IEnumerable<TempRdlcCpTaxSeasonStatistics> GetPage( int pageSize,  int pageNumber)
        {
            string query = @"SELECT * FROM [TEMP_RDLC_CP_TAX_SEASON_STATISTICS]";

            DataTable data = GetData(query);
            foreach (DataRow row in data.Rows)
			{
				yield return ToModel(row);
			}

        }
        /// <summary>
        /// Delegates to the inherited GetCount.
        /// </summary>
        public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}

		/// <summary>
		/// Simply forwards to GetPage, giving the same lazy read of all rows.
		/// </summary>
		public IEnumerable<TempRdlcCpTaxSeasonStatistics> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TempRdlcCpTaxSeasonStatistics filter)
        {
            return GetPage(0, 0);
        }

		/// <summary>
		/// The two ints are concatenated into the filter; (8, 15) gives
		/// "[TEMP_RDLC_CP_TAX_SEASON_STATISTICSID] = 8 AND [OFFICEID] = 15". Returns null with no
		/// match and maps the first row otherwise.
		/// </summary>
		public TempRdlcCpTaxSeasonStatistics Get(Int32 tempRdlcCpTaxSeasonStatisticsID, Int32 officeID)
		{
			string query = @"SELECT * FROM [TEMP_RDLC_CP_TAX_SEASON_STATISTICS] WHERE ";
			query += "[TEMP_RDLC_CP_TAX_SEASON_STATISTICSID] = " + tempRdlcCpTaxSeasonStatisticsID + " AND [OFFICEID] = " + officeID + "";

			DataTable data = GetData(query);

			if (data.Rows.Count == 0) return null;

			var row = data.Rows[0];

			return ToModel(row);
		}

                
        /// <summary>
        /// Composes one INSERT over all nine columns, with values in the same order as the column
        /// tokens, and executes it. It always returns null.
        /// </summary>
        public TempRdlcCpTaxSeasonStatistics Add(TempRdlcCpTaxSeasonStatistics Temprdlccptaxseasonstatistics)
        {
                StringBuilder stringBuilder = new StringBuilder("INSERT INTO [TEMP_RDLC_CP_TAX_SEASON_STATISTICS] (");
                stringBuilder.Append("{TEMP_RDLC_CP_TAX_SEASON_STATISTICSID}");
                stringBuilder.Append("{OFFICEID}");
                stringBuilder.Append("{OFFICE_NAME}");                stringBuilder.Append("{TRADING_PARTNER_ID}");                stringBuilder.Append("{RETURNID}");                stringBuilder.Append("{TRADING_PARTNER_STATUS}");                stringBuilder.Append("{ACK_DATA}");                stringBuilder.Append("{PRIMARY_SSN}");                stringBuilder.Append("{PROCSTAT}");                stringBuilder.Append(") VALUES (");
                // Converts "{A}{B}" style tokens into "[A], [B]". Values are appended only
                // afterwards, so braces in the data survive.
                stringBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

                stringBuilder.Append($"'{Temprdlccptaxseasonstatistics.TempRdlcCpTaxSeasonStatisticsID.ToString()}', ");
                stringBuilder.Append($"'{Temprdlccptaxseasonstatistics.OfficeID.ToString()}', ");
                stringBuilder.Append($"'{Temprdlccptaxseasonstatistics.OfficeName?.Replace("'", "''")}', ");
                // The three integers are quoted like every other value. The trailing ")" is
                // removed by the next line, so the list continues with AckData.
                stringBuilder.Append($"'{Temprdlccptaxseasonstatistics.TradingPartnerID}', ");                stringBuilder.Append($"'{Temprdlccptaxseasonstatistics.ReturnID}', ");                stringBuilder.Append($"'{Temprdlccptaxseasonstatistics.TradingPartnerStatus}', ");                stringBuilder.Append(")");
                stringBuilder.Length -= 1;
                // Doubling single quotes keeps text values inside their literals; a null value is
                // written as ''.
                stringBuilder.Append($"'{Temprdlccptaxseasonstatistics.AckData?.Replace("'", "''")}', ");
                stringBuilder.Append($"'{Temprdlccptaxseasonstatistics.PrimarySSN?.Replace("'", "''")}', ");
                stringBuilder.Append($"'{Temprdlccptaxseasonstatistics.ProcessStatus?.Replace("'", "''")}', ");
                // Takes off the last ", " before the closing parenthesis is added.
                stringBuilder.Length -= 2;
                stringBuilder.Append(")");

			string query = stringBuilder.ToString();
            
			ExecuteNonQuery(query);

            return null;
        }

        /// <summary>
        /// Inserts the items in order, one statement each, and reports list.Count, which is 0 for
        /// an empty list.
        /// </summary>
        public int Add(List<TempRdlcCpTaxSeasonStatistics> list)
		{
			foreach (var item in list)
			{
				Add(item);
			}

			return list.Count;
		}

        /// <summary>
        /// Updates one column on the rows matching both keys. The field name has ] doubled inside
        /// its brackets, and the value is always quoted with quotes doubled, so a null value
        /// becomes ''.
        /// </summary>
        public void UpdateField(int tempRdlcCpTaxSeasonStatisticsID, int officeID, string fieldName, string value)
        {
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += "[TEMP_RDLC_CP_TAX_SEASON_STATISTICSID] = " + tempRdlcCpTaxSeasonStatisticsID + " AND [OFFICEID] = " + officeID;
            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Passes the ChangeRequest's FieldName and Data through to the string overload.
        /// </summary>
        public void UpdateField(int tempRdlcCpTaxSeasonStatisticsID, int officeID, ChangeRequest change)
        {
            UpdateField( tempRdlcCpTaxSeasonStatisticsID, officeID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Writes each name in FieldUpdates separately, in order, with the value taken from
        /// update.Item via GetValue.
        /// </summary>
        public void Update(int tempRdlcCpTaxSeasonStatisticsID, int officeID, BatchUpdateModel<TempRdlcCpTaxSeasonStatistics> update)
        {
            foreach (var field in update.FieldUpdates)
            {
                UpdateField( tempRdlcCpTaxSeasonStatisticsID, officeID, field, update.Item.GetValue(field));
            }            
        }

		/// <summary>
		/// Removes the rows matching both keys, built the same way as the Get filter.
		/// </summary>
		public void Delete(Int32 tempRdlcCpTaxSeasonStatisticsID, Int32 officeID)
		{
			string query = @"DELETE FROM [TEMP_RDLC_CP_TAX_SEASON_STATISTICS] WHERE ";
			query += "[TEMP_RDLC_CP_TAX_SEASON_STATISTICSID] = " + tempRdlcCpTaxSeasonStatisticsID + " AND [OFFICEID] = " + officeID;
			ExecuteNonQuery(query);
		}

	}

}
