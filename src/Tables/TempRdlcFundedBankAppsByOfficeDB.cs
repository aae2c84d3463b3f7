/*
 * Reads and writes rows of TEMP_RDLC_FUNDED_BANK_APPS_BY_OFFICE as TempRdlcFundedBankAppsByOffice
 * models by composing SQL text. That text is run through the BaseSQLTable helpers GetData,
 * ExecuteNonQuery and GetCount. Rows that come back from GetData are turned into models by the
 * private ToModel. Get, UpdateField and Delete address a row by the pair of record id and
 * OFFICEID, placed in the same WHERE clause. The list Add and the batch Update repeat the
 * single-row methods, issuing one statement per row or per field.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// This type supports the TEMP_RDLC_FUNDED_BANK_APPS_BY_OFFICE SQL Server table
    /// </summary>
	public class TempRdlcFundedBankAppsByOfficeDB : BaseSQLTable
    {

        #region Members

		/// <summary>
		/// The table name is repeated literally in the query strings below, and only GetSize and
		/// UpdateField read this constant.
		/// </summary>
		public const string TABLE_NAME = "TEMP_RDLC_FUNDED_BANK_APPS_BY_OFFICE";

        #endregion

        #region Private Methods

        /// <summary>
        /// Converts a DataRow to an instance of TempRdlcFundedBankAppsByOffice
        /// </summary>
        private TempRdlcFundedBankAppsByOffice ToModel(DataRow row)
        {
            TempRdlcFundedBankAppsByOffice model = new TempRdlcFundedBankAppsByOffice();

            // A failing column ends the assignments, prints the exception message and returns the
            // model with the remaining fields at their defaults.
            try
            {
                model.TempRdlcFundedBankAppsByOfficeID = Convert.ToInt32(DbValue(row["TEMP_RDLC_FUNDED_BANK_APPS_BY_OFFICEID"]));
                model.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                model.TaxpayerSsn = Convert.ToString(row["TAXPAYER_SSN"]);
                
                model.ReturnID = Convert.ToInt32(DbValue(row["RETURNID"]));
                model.TradingPartnerID = Convert.ToInt32(DbValue(row["TRADING_PARTNER_ID"]));
                model.FundingStatus = Convert.ToString(row["FUNDING_STATUS"]);
                // FUNDING_DATE is the only column here converted to DateTime, and Add writes it
                // back with a fixed pattern.
                model.FundingDate = Convert.ToDateTime(DbValue(row["FUNDING_DATE"]));
                model.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

       
        #endregion
        
        #region Public Method

		/// <summary>
		/// Deferred by yield: nothing is queried until enumeration begins, and enumerating twice
		/// runs the query twice.
		/// </summary>
		public IEnumerable<TempRdlcFundedBankAppsByOffice> GetPage(int pageSize, int pageNumber)
        {
            var query = @"SELECT * FROM [TEMP_RDLC_FUNDED_BANK_APPS_BY_OFFICE]";

            var result = GetData(query);
            foreach(DataRow row in result.Rows)
            {
                yield return ToModel(row);
            }
        }
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

		public IEnumerable<TempRdlcFundedBankAppsByOffice> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TempRdlcFundedBankAppsByOffice filter)
        {
            return GetPage(0,0);
        }

		public TempRdlcFundedBankAppsByOffice Get(int tempRdlcFundedBankAppsByOfficeID, int officeID)
        {
            var query = @"SELECT * FROM [TEMP_RDLC_FUNDED_BANK_APPS_BY_OFFICE] WHERE ";
			// For id 40 and office 5 this appends [TEMP_RDLC_FUNDED_BANK_APPS_BY_OFFICEID] = 40
			// AND [OFFICEID] = 5.
			query += $"[TEMP_RDLC_FUNDED_BANK_APPS_BY_OFFICEID] = {tempRdlcFundedBankAppsByOfficeID} AND [OFFICEID] = {officeID}";

            var result = GetData(query);
            // A missing row yields null rather than an exception, and only the first row of the
            // result is converted.
            if (result.Rows.Count == 0) return null;
            var model = result.Rows[0];

            return ToModel(model);
        }
        public TempRdlcFundedBankAppsByOffice Add(TempRdlcFundedBankAppsByOffice Temprdlcfundedbankappsbyoffice)
        {
            StringBuilder sb = new StringBuilder(@"INSERT INTO [TEMP_RDLC_FUNDED_BANK_APPS_BY_OFFICE] (");

            // The order of these names must stay aligned with the values appended after VALUES.
            sb.Append("{TEMP_RDLC_FUNDED_BANK_APPS_BY_OFFICEID}");
            sb.Append("{OFFICEID}");
            sb.Append("{TAXPAYER_SSN}");
            
            sb.Append("{RETURNID}");
            sb.Append("{TRADING_PARTNER_ID}");
            sb.Append("{FUNDING_STATUS}");
            sb.Append("{FUNDING_DATE}");
            sb.Append("{PROCSTAT}");
            // Three replacements turn {X}{Y}{Z} into [X], [Y], [Z]; the first replacement splits
            // neighbouring names with "], [".
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            // Build the Values 
            sb.Append( ") VALUES (");

			sb.Append($"'{Temprdlcfundedbankappsbyoffice.TempRdlcFundedBankAppsByOfficeID.ToString()}', ");
			sb.Append($"'{Temprdlcfundedbankappsbyoffice.OfficeID.ToString()}', ");
			// Text values have their single quotes doubled. A null value becomes the empty literal
			// '' instead of NULL.
			sb.Append($"'{Temprdlcfundedbankappsbyoffice.TaxpayerSsn?.Replace("'", "''")}', ");
			sb.Append($"'{Temprdlcfundedbankappsbyoffice.ReturnID.ToString()}', ");
			sb.Append($"'{Temprdlcfundedbankappsbyoffice.TradingPartnerID.ToString()}', ");

			sb.Append($"'{Temprdlcfundedbankappsbyoffice.FundingStatus?.Replace("'", "''")}', ");
			// The custom pattern puts a literal T between date and time and has no fraction field,
			// so sub-second parts are not written.
			sb.Append($"'{Temprdlcfundedbankappsbyoffice.FundingDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Temprdlcfundedbankappsbyoffice.ProcessStatus?.Replace("'", "''")}', ");
			// Removes the ", " that follows the last value.
			sb.Length -= 2;
			sb.Append(")");
            var query = sb.ToString();

            ExecuteNonQuery(query);

            return null;
        }
        public int Add(List<TempRdlcFundedBankAppsByOffice> list)
        {
            foreach (var model in list)
            {
                // One INSERT per item, in list order.
                Add(model);
            }
            // Returns how many items were given, not a count reported by the database.
            return list.Count;
        }


		public void UpdateField(int tempRdlcFundedBankAppsByOfficeID, int officeID, string fieldName, string value)
        {
            // The column name is wrapped in brackets with ] doubled, and the value is sent as a
            // quoted string with ' doubled, whatever the column type.
            var update = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			update += $"[TEMP_RDLC_FUNDED_BANK_APPS_BY_OFFICEID] = {tempRdlcFundedBankAppsByOfficeID} AND [OFFICEID] = {officeID}";
            ExecuteNonQuery(update);
        }

        public void UpdateField(int tempRdlcFundedBankAppsByOfficeID, int officeID, ChangeRequest change)
        {
            // Applies a ChangeRequest by passing its FieldName and Data to the string overload.
            UpdateField(tempRdlcFundedBankAppsByOfficeID, officeID, change.FieldName, change.Data);
        }

		public void Update(int tempRdlcFundedBankAppsByOfficeID, int officeID, BatchUpdateModel<TempRdlcFundedBankAppsByOffice> update)
        {
            // Runs one UPDATE per listed field, with the value read from update.Item.
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(tempRdlcFundedBankAppsByOfficeID, officeID, field, update.Item.GetValue(field));
            }
        }
       
		public void Delete(int tempRdlcFundedBankAppsByOfficeID, int officeID)
        {
            var delete = "DELETE FROM [TEMP_RDLC_FUNDED_BANK_APPS_BY_OFFICE] WHERE ";
			// Removes every row whose id and OFFICEID both match.
			delete += $"[TEMP_RDLC_FUNDED_BANK_APPS_BY_OFFICEID] = {tempRdlcFundedBankAppsByOfficeID} AND [OFFICEID] = {officeID}";
            ExecuteNonQuery(delete);
        }

        #endregion

    }
}
