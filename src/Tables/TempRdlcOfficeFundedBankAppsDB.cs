/*
 * Converts between rows of TEMP_RDLC_OFFICE_FUNDED_BANK_APPS and TempRdlcOfficeFundedBankApps
 * models, writing each SQL statement as a string. Those strings are run through the BaseSQLTable
 * helpers GetData, ExecuteNonQuery and GetCount. Read results flow through the private ToModel one
 * row at a time. Get, UpdateField and Delete identify a row by the record id plus OFFICEID. Adding
 * a list or applying a batch update loops over the single-row methods, so each item or field is
 * one statement.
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
    /// This type supports the TEMP_RDLC_OFFICE_FUNDED_BANK_APPS SQL Server table
    /// </summary>
	public class TempRdlcOfficeFundedBankAppsDB : BaseSQLTable
    {

        #region Members

		/// <summary>
		/// Only GetSize and UpdateField read this constant; the other queries carry the table name
		/// as literal text, so keep them in step on a rename.
		/// </summary>
		public const string TABLE_NAME = "TEMP_RDLC_OFFICE_FUNDED_BANK_APPS";

        #endregion

        #region Private Methods

        /// <summary>
        /// Converts a DataRow to an instance of TempRdlcOfficeFundedBankApps
        /// </summary>
        private TempRdlcOfficeFundedBankApps ToModel(DataRow row)
        {
            TempRdlcOfficeFundedBankApps model = new TempRdlcOfficeFundedBankApps();

            // A missing or unconvertible column stops the remaining assignments. The error text is
            // printed, and the partly filled model is returned.
            try
            {
                model.TempRdlcOfficeFundedBankAppsID = Convert.ToInt32(DbValue(row["TEMP_RDLC_OFFICE_FUNDED_BANK_APPSID"]));
                model.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                model.OfficeName = Convert.ToString(row["OFFICE_NAME"]);
                model.OfficeEfin = Convert.ToString(row["OFFICE_EFIN"]);
                model.OfficeManagerFirstName = Convert.ToString(row["OFFICE_MANAGER_FIRST_NAME"]);
                model.OfficeManagerLastName = Convert.ToString(row["OFFICE_MANAGER_LAST_NAME"]);
                model.OfficePhone = Convert.ToString(row["OFFICE_PHONE"]);
                model.OfficeState = Convert.ToString(row["OFFICE_STATE"]);
                // The three bank-app counts are read as int through DbValue, and the office
                // details are read as text.
                model.TpgBankAppCount = Convert.ToInt32(DbValue(row["TPG_BANK_APP_COUNT"]));
                model.RefundoBankAppCount = Convert.ToInt32(DbValue(row["REFUNDO_BANK_APP_COUNT"]));
                model.TotalFundedBankAppCount = Convert.ToInt32(DbValue(row["TOTAL_FUNDED_BANK_APP_COUNT"]));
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
		/// A yield-based iterator: the SELECT is sent when enumeration begins and again on each
		/// re-enumeration.
		/// </summary>
		public IEnumerable<TempRdlcOfficeFundedBankApps> GetPage(int pageSize, int pageNumber)
        {
            var query = @"SELECT * FROM [TEMP_RDLC_OFFICE_FUNDED_BANK_APPS]";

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

		public IEnumerable<TempRdlcOfficeFundedBankApps> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TempRdlcOfficeFundedBankApps filter)
        {
            return GetPage(0,0);
        }

		public TempRdlcOfficeFundedBankApps Get(int tempRdlcOfficeFundedBankAppsID, int officeID)
        {
            var query = @"SELECT * FROM [TEMP_RDLC_OFFICE_FUNDED_BANK_APPS] WHERE ";
			// With id 14 and office 2 the statement ends in [TEMP_RDLC_OFFICE_FUNDED_BANK_APPSID]
			// = 14 AND [OFFICEID] = 2.
			query += $"[TEMP_RDLC_OFFICE_FUNDED_BANK_APPSID] = {tempRdlcOfficeFundedBankAppsID} AND [OFFICEID] = {officeID}";

            var result = GetData(query);
            // An empty result returns null. Otherwise the first row of the result is converted.
            if (result.Rows.Count == 0) return null;
            var model = result.Rows[0];

            return ToModel(model);
        }
        public TempRdlcOfficeFundedBankApps Add(TempRdlcOfficeFundedBankApps Temprdlcofficefundedbankapps)
        {
            StringBuilder sb = new StringBuilder(@"INSERT INTO [TEMP_RDLC_OFFICE_FUNDED_BANK_APPS] (");

            // This name order is the order the VALUES list below must follow.
            sb.Append("{TEMP_RDLC_OFFICE_FUNDED_BANK_APPSID}");
            sb.Append("{OFFICEID}");
            sb.Append("{OFFICE_NAME}");
            sb.Append("{OFFICE_EFIN}");
            sb.Append("{OFFICE_MANAGER_FIRST_NAME}");
            sb.Append("{OFFICE_MANAGER_LAST_NAME}");
            sb.Append("{OFFICE_PHONE}");
            sb.Append("{OFFICE_STATE}");
            sb.Append("{TPG_BANK_APP_COUNT}");
            sb.Append("{REFUNDO_BANK_APP_COUNT}");
            sb.Append("{TOTAL_FUNDED_BANK_APP_COUNT}");
            sb.Append("{PROCSTAT}");
            // Rewrites {A}{B} to [A], [B]: the }{ seams become "], [" and the outer braces become
            // brackets.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            // Build the Values 
            sb.Append( ") VALUES (");

			// Integers are quoted like text, and SQL Server converts them to the column type.
			sb.Append($"'{Temprdlcofficefundedbankapps.TempRdlcOfficeFundedBankAppsID.ToString()}', ");
			sb.Append($"'{Temprdlcofficefundedbankapps.OfficeID.ToString()}', ");
			// Single quotes in the text fields are doubled, so a'b is sent as 'a''b'. Null text is
			// sent as '' instead of NULL.
			sb.Append($"'{Temprdlcofficefundedbankapps.OfficeName?.Replace("'", "''")}', ");
			sb.Append($"'{Temprdlcofficefundedbankapps.OfficeEfin?.Replace("'", "''")}', ");
			sb.Append($"'{Temprdlcofficefundedbankapps.OfficeManagerFirstName?.Replace("'", "''")}', ");
			sb.Append($"'{Temprdlcofficefundedbankapps.OfficeManagerLastName?.Replace("'", "''")}', ");
			sb.Append($"'{Temprdlcofficefundedbankapps.OfficePhone?.Replace("'", "''")}', ");
			sb.Append($"'{Temprdlcofficefundedbankapps.OfficeState?.Replace("'", "''")}', ");
			sb.Append($"'{Temprdlcofficefundedbankapps.TpgBankAppCount.ToString()}', ");
			sb.Append($"'{Temprdlcofficefundedbankapps.RefundoBankAppCount.ToString()}', ");
			sb.Append($"'{Temprdlcofficefundedbankapps.TotalFundedBankAppCount.ToString()}', ");

			sb.Append($"'{Temprdlcofficefundedbankapps.ProcessStatus?.Replace("'", "''")}', ");
			// Cuts the ", " after the last value before the closing parenthesis.
			sb.Length -= 2;
			sb.Append(")");
            var query = sb.ToString();

            ExecuteNonQuery(query);

            return null;
        }
        public int Add(List<TempRdlcOfficeFundedBankApps> list)
        {
            foreach (var model in list)
            {
                // Each model becomes its own INSERT, in list order.
                Add(model);
            }
            // Reports the number of items supplied, so an empty list returns 0.
            return list.Count;
        }


		public void UpdateField(int tempRdlcOfficeFundedBankAppsID, int officeID, string fieldName, string value)
        {
            // The column name is bracketed with ] doubled, and the value is always a quoted string
            // with ' doubled, even for integer columns.
            var update = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			update += $"[TEMP_RDLC_OFFICE_FUNDED_BANK_APPSID] = {tempRdlcOfficeFundedBankAppsID} AND [OFFICEID] = {officeID}";
            ExecuteNonQuery(update);
        }

        public void UpdateField(int tempRdlcOfficeFundedBankAppsID, int officeID, ChangeRequest change)
        {
            // Passes the ChangeRequest's FieldName and Data to the string overload.
            UpdateField(tempRdlcOfficeFundedBankAppsID, officeID, change.FieldName, change.Data);
        }

		public void Update(int tempRdlcOfficeFundedBankAppsID, int officeID, BatchUpdateModel<TempRdlcOfficeFundedBankApps> update)
        {
            // Issues one UPDATE per entry in FieldUpdates, using the value update.Item gives for
            // that field.
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(tempRdlcOfficeFundedBankAppsID, officeID, field, update.Item.GetValue(field));
            }
        }
       
		public void Delete(int tempRdlcOfficeFundedBankAppsID, int officeID)
        {
            var delete = "DELETE FROM [TEMP_RDLC_OFFICE_FUNDED_BANK_APPS] WHERE ";
			// Deletes all rows whose id and OFFICEID both match.
			delete += $"[TEMP_RDLC_OFFICE_FUNDED_BANK_APPSID] = {tempRdlcOfficeFundedBankAppsID} AND [OFFICEID] = {officeID}";
            ExecuteNonQuery(delete);
        }

        #endregion

    }
}
