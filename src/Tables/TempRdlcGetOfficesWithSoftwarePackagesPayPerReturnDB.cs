/*
 * Moves rows of TEMP_RDLC_GET_OFFICES_WITH_SOFTWARE_PACKAGES_PAY_PER_RETURN between SQL Server and
 * TempRdlcGetOfficesWithSoftwarePackagesPayPerReturn models. Each operation builds its statement
 * as text and hands it to the BaseSQLTable helpers GetData, ExecuteNonQuery or GetCount. Query
 * results pass row by row through the private ToModel. Get, UpdateField and Delete single out a
 * row by its record id together with OFFICEID. The list Add and the batch Update are loops over
 * the single-row Add and UpdateField, so each item or field is a separate statement. Apart from
 * the TABLE_NAME constant, the class holds no state.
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
    /// This type supports the TEMP_RDLC_GET_OFFICES_WITH_SOFTWARE_PACKAGES_PAY_PER_RETURN SQL Server table
    /// </summary>
	public class TempRdlcGetOfficesWithSoftwarePackagesPayPerReturnDB : BaseSQLTable
    {

        #region Members

		/// <summary>
		/// GetSize and UpdateField build their statements from this constant, whereas GetPage, Get,
		/// Add and Delete contain the name as literal text.
		/// </summary>
		public const string TABLE_NAME = "TEMP_RDLC_GET_OFFICES_WITH_SOFTWARE_PACKAGES_PAY_PER_RETURN";

        #endregion

        #region Private Methods

        /// <summary>
        /// Converts a DataRow to an instance of TempRdlcGetOfficesWithSoftwarePackagesPayPerReturn
        /// </summary>
        private TempRdlcGetOfficesWithSoftwarePackagesPayPerReturn ToModel(DataRow row)
        {
            TempRdlcGetOfficesWithSoftwarePackagesPayPerReturn model = new TempRdlcGetOfficesWithSoftwarePackagesPayPerReturn();

            // On any conversion error the message goes to the console, and the model is returned
            // with every field after the failing column left at its default.
            try
            {
                // Integer columns are passed through the base DbValue before Convert.ToInt32,
                // while text columns go straight to Convert.ToString.
                model.TempRdlcGetOfficesWithSoftwarePackagesPayPerReturnID = Convert.ToInt32(DbValue(row["TEMP_RDLC_GET_OFFICES_WITH_SOFTWARE_PACKAGES_PAY_PER_RETURNID"]));
                model.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                model.OfficeName = Convert.ToString(row["OFFICE_NAME"]);
                model.OfficeServiceBureau = Convert.ToString(row["OFFICE_SERVICE_BUREAU"]);
                model.SoftwarePackage = Convert.ToString(row["SOFTWARE_PACKAGE"]);
                // The five credit counters are read as int, and Add writes them back as quoted
                // numbers.
                model.CurrentEfileCreditCount = Convert.ToInt32(DbValue(row["CURRENT_EFILE_CREDIT_COUNT"]));
                model.EfileCreditManualCount = Convert.ToInt32(DbValue(row["EFILE_CREDIT_MANUAL_COUNT"]));
                model.EfileCreditUsedYtd = Convert.ToInt32(DbValue(row["EFILE_CREDIT_USED_YTD"]));
                model.EfileCreditPurchasedOrAddedYtd = Convert.ToInt32(DbValue(row["EFILE_CREDIT_PURCHASED_OR_ADDED_YTD"]));
                model.EfileCreditBalanceDue = Convert.ToInt32(DbValue(row["EFILE_CREDIT_BALANCE_DUE"]));
                // The purchase-date column is held as a string, so it is neither parsed here nor
                // formatted in Add.
                model.LastAuthorizeNetPurchaseDate = Convert.ToString(row["LAST_AUTHORIZE_NET_PURCHASE_DATE"]);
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
		/// The yield makes this lazy: GetData is called once enumeration starts, and again for
		/// every fresh enumeration.
		/// </summary>
		public IEnumerable<TempRdlcGetOfficesWithSoftwarePackagesPayPerReturn> GetPage(int pageSize, int pageNumber)
        {
            var query = @"SELECT * FROM [TEMP_RDLC_GET_OFFICES_WITH_SOFTWARE_PACKAGES_PAY_PER_RETURN]";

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

		public IEnumerable<TempRdlcGetOfficesWithSoftwarePackagesPayPerReturn> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TempRdlcGetOfficesWithSoftwarePackagesPayPerReturn filter)
        {
            return GetPage(0,0);
        }

		public TempRdlcGetOfficesWithSoftwarePackagesPayPerReturn Get(int tempRdlcGetOfficesWithSoftwarePackagesPayPerReturnID, int officeID)
        {
            var query = @"SELECT * FROM [TEMP_RDLC_GET_OFFICES_WITH_SOFTWARE_PACKAGES_PAY_PER_RETURN] WHERE ";
			// The match uses both keys. For id 9 and office 31 the clause is
			// [TEMP_RDLC_GET_OFFICES_WITH_SOFTWARE_PACKAGES_PAY_PER_RETURNID] = 9 AND [OFFICEID] =
			// 31.
			query += $"[TEMP_RDLC_GET_OFFICES_WITH_SOFTWARE_PACKAGES_PAY_PER_RETURNID] = {tempRdlcGetOfficesWithSoftwarePackagesPayPerReturnID} AND [OFFICEID] = {officeID}";

            var result = GetData(query);
            // Returns null when nothing matches. If several rows match, the one first in the
            // result is used.
            if (result.Rows.Count == 0) return null;
            var model = result.Rows[0];

            return ToModel(model);
        }
        public TempRdlcGetOfficesWithSoftwarePackagesPayPerReturn Add(TempRdlcGetOfficesWithSoftwarePackagesPayPerReturn Temprdlcgetofficeswithsoftwarepackagespayperreturn)
        {
            StringBuilder sb = new StringBuilder(@"INSERT INTO [TEMP_RDLC_GET_OFFICES_WITH_SOFTWARE_PACKAGES_PAY_PER_RETURN] (");

            // Columns and values are paired by position, so a column added here needs its value
            // added at the same place below.
            sb.Append("{TEMP_RDLC_GET_OFFICES_WITH_SOFTWARE_PACKAGES_PAY_PER_RETURNID}");
            sb.Append("{OFFICEID}");
            sb.Append("{OFFICE_NAME}");
            sb.Append("{OFFICE_SERVICE_BUREAU}");
            sb.Append("{SOFTWARE_PACKAGE}");
            sb.Append("{CURRENT_EFILE_CREDIT_COUNT}");
            sb.Append("{EFILE_CREDIT_MANUAL_COUNT}");
            sb.Append("{EFILE_CREDIT_USED_YTD}");
            sb.Append("{EFILE_CREDIT_PURCHASED_OR_ADDED_YTD}");
            sb.Append("{EFILE_CREDIT_BALANCE_DUE}");
            sb.Append("{LAST_AUTHORIZE_NET_PURCHASE_DATE}");
            sb.Append("{PROCSTAT}");
            // The names were appended as {A}{B}...; replacing }{ with "], [" and then each
            // remaining brace with a bracket gives [A], [B], ... inside the parentheses.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            // Build the Values 
            sb.Append( ") VALUES (");

			// Numbers are also emitted inside single quotes, leaving the conversion to the column
			// type to SQL Server.
			sb.Append($"'{Temprdlcgetofficeswithsoftwarepackagespayperreturn.TempRdlcGetOfficesWithSoftwarePackagesPayPerReturnID.ToString()}', ");
			sb.Append($"'{Temprdlcgetofficeswithsoftwarepackagespayperreturn.OfficeID.ToString()}', ");
			// Doubling single quotes keeps text such as a'b as one literal 'a''b'. A null name
			// interpolates as empty and is stored as ''.
			sb.Append($"'{Temprdlcgetofficeswithsoftwarepackagespayperreturn.OfficeName?.Replace("'", "''")}', ");
			sb.Append($"'{Temprdlcgetofficeswithsoftwarepackagespayperreturn.OfficeServiceBureau?.Replace("'", "''")}', ");
			sb.Append($"'{Temprdlcgetofficeswithsoftwarepackagespayperreturn.SoftwarePackage?.Replace("'", "''")}', ");
			sb.Append($"'{Temprdlcgetofficeswithsoftwarepackagespayperreturn.CurrentEfileCreditCount.ToString()}', ");
			sb.Append($"'{Temprdlcgetofficeswithsoftwarepackagespayperreturn.EfileCreditManualCount.ToString()}', ");
			sb.Append($"'{Temprdlcgetofficeswithsoftwarepackagespayperreturn.EfileCreditUsedYtd.ToString()}', ");
			sb.Append($"'{Temprdlcgetofficeswithsoftwarepackagespayperreturn.EfileCreditPurchasedOrAddedYtd.ToString()}', ");
			sb.Append($"'{Temprdlcgetofficeswithsoftwarepackagespayperreturn.EfileCreditBalanceDue.ToString()}', ");

			// Written as text with quotes doubled, exactly as the string property holds it.
			sb.Append($"'{Temprdlcgetofficeswithsoftwarepackagespayperreturn.LastAuthorizeNetPurchaseDate?.Replace("'", "''")}', ");
			sb.Append($"'{Temprdlcgetofficeswithsoftwarepackagespayperreturn.ProcessStatus?.Replace("'", "''")}', ");
			// Trims the trailing ", " left by the last value so the closing parenthesis follows it
			// directly.
			sb.Length -= 2;
			sb.Append(")");
            var query = sb.ToString();

            ExecuteNonQuery(query);

            return null;
        }
        public int Add(List<TempRdlcGetOfficesWithSoftwarePackagesPayPerReturn> list)
        {
            foreach (var model in list)
            {
                // Each model goes through the single-row Add, so a list of n items runs n separate
                // INSERT statements in order.
                Add(model);
            }
            // The result is the size of the input list, so an empty list gives 0.
            return list.Count;
        }


		public void UpdateField(int tempRdlcGetOfficesWithSoftwarePackagesPayPerReturnID, int officeID, string fieldName, string value)
        {
            // The name is escaped for brackets by doubling ], so A]B becomes [A]]B]. The value
            // always becomes a quoted string with ' doubled, and a null value becomes ''.
            var update = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			update += $"[TEMP_RDLC_GET_OFFICES_WITH_SOFTWARE_PACKAGES_PAY_PER_RETURNID] = {tempRdlcGetOfficesWithSoftwarePackagesPayPerReturnID} AND [OFFICEID] = {officeID}";
            ExecuteNonQuery(update);
        }

        public void UpdateField(int tempRdlcGetOfficesWithSoftwarePackagesPayPerReturnID, int officeID, ChangeRequest change)
        {
            // Forwards the ChangeRequest's FieldName and Data to the string overload.
            UpdateField(tempRdlcGetOfficesWithSoftwarePackagesPayPerReturnID, officeID, change.FieldName, change.Data);
        }

		public void Update(int tempRdlcGetOfficesWithSoftwarePackagesPayPerReturnID, int officeID, BatchUpdateModel<TempRdlcGetOfficesWithSoftwarePackagesPayPerReturn> update)
        {
            // For each field name listed in FieldUpdates, the value is fetched from update.Item
            // and written by its own UPDATE. An empty FieldUpdates issues nothing.
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(tempRdlcGetOfficesWithSoftwarePackagesPayPerReturnID, officeID, field, update.Item.GetValue(field));
            }
        }
       
		public void Delete(int tempRdlcGetOfficesWithSoftwarePackagesPayPerReturnID, int officeID)
        {
            var delete = "DELETE FROM [TEMP_RDLC_GET_OFFICES_WITH_SOFTWARE_PACKAGES_PAY_PER_RETURN] WHERE ";
			// Every row with this id and OFFICEID is deleted.
			delete += $"[TEMP_RDLC_GET_OFFICES_WITH_SOFTWARE_PACKAGES_PAY_PER_RETURNID] = {tempRdlcGetOfficesWithSoftwarePackagesPayPerReturnID} AND [OFFICEID] = {officeID}";
            ExecuteNonQuery(delete);
        }

        #endregion

    }
}
