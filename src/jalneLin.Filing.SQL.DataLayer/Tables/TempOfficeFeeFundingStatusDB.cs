/*
 * Reads and writes the TEMP_OFFICE_FEE_FUNDING_STATUS table as TempOfficeFeeFundingStatus objects,
 * composing raw SQL text for the inherited GetData, ExecuteNonQuery and GetCount helpers. ToModel
 * converts each fetched row, and the write methods build their statements by string concatenation.
 * A row is identified by TEMP_OFFICE_FEE_FUNDING_STATUSID, OFFICEID and RETURN_ID together, passed
 * in that order to Get, UpdateField, Update and Delete. Apart from the table-name constant, the
 * class keeps nothing between calls.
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
    public class TempOfficeFeeFundingStatusDB : BaseSQLTable
    {
        /// <summary>
        /// Converts one row field by field. Numeric columns go through DbValue before Convert,
        /// while text columns are passed directly to Convert.ToString, which turns DBNull into an
        /// empty string. A conversion error is written to the console rather than rethrown, and the
        /// caller receives the object with every property before the failing column filled and the
        /// remainder left at defaults.
        /// </summary>
        private TempOfficeFeeFundingStatus ToModel(DataRow row)
        {
            var result = new TempOfficeFeeFundingStatus();
            try
            {                
                result.TempOfficeFeeFundingStatusID = Convert.ToInt32(DbValue(row["TEMP_OFFICE_FEE_FUNDING_STATUSID"]));                
                result.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));                
                result.ReturnId = Convert.ToInt32(DbValue(row["RETURN_ID"]));                
                result.BankIndicator = Convert.ToInt32(DbValue(row["BANK_INDICATOR"]));                
                result.TaxpayerName = Convert.ToString(row["TAXPAYER_NAME"]);                
                result.TaxpayerPrimarySsn = Convert.ToString(row["TAXPAYER_PRIMARY_SSN"]);                
                result.FundingStatus = Convert.ToString(row["FUNDING_STATUS"]);                
                // The three fee columns are read as single-precision floats, so amounts are held
                // with float precision only.
                result.AuditProtectionFee = Convert.ToSingle(DbValue(row["AUDIT_PROTECTION_FEE"]));                
                result.IDTheftProtectionFee = Convert.ToSingle(DbValue(row["ID_THEFT_PROTECTION_FEE"]));                
                result.SBFee = Convert.ToSingle(DbValue(row["SB_FEE"]));                
                result.ProcessStatus = Convert.ToString(row["PROCSTAT"]);            
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// GetSize and UpdateField read this constant, while the other statements repeat the table
        /// name as a literal; keep them in step when renaming.
        /// </summary>
        public const string TABLE_NAME = "TEMP_OFFICE_FEE_FUNDING_STATUS";

        /// <summary>
        /// Selects every row of the table in one query. Being an iterator, it does no work until
        /// the sequence is first enumerated, and it then loads the full result into a DataTable
        /// before yielding the first model.
        /// </summary>
        public IEnumerable<TempOfficeFeeFundingStatus> GetPage( int pageSize,  int pageNumber)
        {
            string query = @"SELECT * FROM [TEMP_OFFICE_FEE_FUNDING_STATUS]";

            DataTable data = GetData(query);
            foreach (DataRow row in data.Rows)
			{
				yield return ToModel(row);
			}

        }
        /// <summary>
        /// Delegates the count to the inherited GetCount with TABLE_NAME.
        /// </summary>
        public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}

		/// <summary>
		/// Returns GetPage's sequence, so it also reads the whole table lazily.
		/// </summary>
		public IEnumerable<TempOfficeFeeFundingStatus> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TempOfficeFeeFundingStatus filter)
        {
            return GetPage(0, 0);
        }

		/// <summary>
		/// The key ints are appended to the WHERE text as-is; (3, 40, 7001) produces
		/// "[TEMP_OFFICE_FEE_FUNDING_STATUSID] = 3 AND [OFFICEID] = 40 AND [RETURN_ID] = 7001". An
		/// empty result gives null, and only the first of several matches is mapped.
		/// </summary>
		public TempOfficeFeeFundingStatus Get(Int32 tempOfficeFeeFundingStatusID, Int32 officeID, Int32 returnId)
		{
			string query = @"SELECT * FROM [TEMP_OFFICE_FEE_FUNDING_STATUS] WHERE ";
			query += "[TEMP_OFFICE_FEE_FUNDING_STATUSID] = " + tempOfficeFeeFundingStatusID + " AND [OFFICEID] = " + officeID + " AND [RETURN_ID] = " + returnId + "";

			DataTable data = GetData(query);

			if (data.Rows.Count == 0) return null;

			var row = data.Rows[0];

			return ToModel(row);
		}

                
        /// <summary>
        /// Composes an INSERT whose column list and value list follow the same order, then executes
        /// it. The method returns null whatever happens, so callers get no inserted object back.
        /// </summary>
        public TempOfficeFeeFundingStatus Add(TempOfficeFeeFundingStatus Tempofficefeefundingstatus)
        {
                StringBuilder stringBuilder = new StringBuilder("INSERT INTO [TEMP_OFFICE_FEE_FUNDING_STATUS] (");
                stringBuilder.Append("{TEMP_OFFICE_FEE_FUNDING_STATUSID}");
                stringBuilder.Append("{OFFICEID}");
                stringBuilder.Append("{RETURN_ID}");
                stringBuilder.Append("{BANK_INDICATOR}");                stringBuilder.Append("{TAXPAYER_NAME}");                stringBuilder.Append("{TAXPAYER_PRIMARY_SSN}");                stringBuilder.Append("{FUNDING_STATUS}");                stringBuilder.Append("{AUDIT_PROTECTION_FEE}");                stringBuilder.Append("{ID_THEFT_PROTECTION_FEE}");                stringBuilder.Append("{SB_FEE}");                stringBuilder.Append("{PROCSTAT}");                stringBuilder.Append(") VALUES (");
                // "}{" becomes "], [", then the remaining braces become brackets, so "{X}{Y}" ends
                // as "[X], [Y]". The values are only appended after this step, which keeps any
                // braces in the data unchanged.
                stringBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
                stringBuilder.Append($"'{Tempofficefeefundingstatus.TempOfficeFeeFundingStatusID.ToString()}', ");
                stringBuilder.Append($"'{Tempofficefeefundingstatus.OfficeID.ToString()}', ");
                stringBuilder.Append($"'{Tempofficefeefundingstatus.ReturnId.ToString()}', ");
                // Appending ")" and then shortening the builder by one leaves it exactly as it was
                // after the BankIndicator value, so the list carries on.
                stringBuilder.Append($"'{Tempofficefeefundingstatus.BankIndicator}', ");                stringBuilder.Append(")");
                stringBuilder.Length -= 1;
                // Single quotes in text values are doubled, so a'b becomes 'a''b'. A null property
                // is written as '' rather than NULL.
                stringBuilder.Append($"'{Tempofficefeefundingstatus.TaxpayerName?.Replace("'", "''")}', ");
                stringBuilder.Append($"'{Tempofficefeefundingstatus.TaxpayerPrimarySsn?.Replace("'", "''")}', ");
                stringBuilder.Append($"'{Tempofficefeefundingstatus.FundingStatus?.Replace("'", "''")}', ");
                // Invariant-culture formatting writes the fee with a dot as the decimal mark, as
                // in 19.99, whatever the machine's culture.
                stringBuilder.Append($"'{Tempofficefeefundingstatus.AuditProtectionFee.ToString(CultureInfo.InvariantCulture)}', ");
                stringBuilder.Append($"'{Tempofficefeefundingstatus.IDTheftProtectionFee.ToString(CultureInfo.InvariantCulture)}', ");
                stringBuilder.Append($"'{Tempofficefeefundingstatus.SBFee.ToString(CultureInfo.InvariantCulture)}', ");
                stringBuilder.Append($"'{Tempofficefeefundingstatus.ProcessStatus?.Replace("'", "''")}', ");
                // Cuts the ", " that follows the last value so the closing parenthesis comes
                // straight after it.
                stringBuilder.Length -= 2;
                stringBuilder.Append(")");

			string query = stringBuilder.ToString();
            
			ExecuteNonQuery(query);

            return null;
        }

        /// <summary>
        /// Runs Add once per item, so each item is its own INSERT. The return value is list.Count,
        /// not a database row count; an empty list executes nothing and returns 0.
        /// </summary>
        public int Add(List<TempOfficeFeeFundingStatus> list)
		{
			foreach (var item in list)
			{
				Add(item);
			}

			return list.Count;
		}

        /// <summary>
        /// Updates one column on the rows matching the three keys. The field name has each ]
        /// doubled inside its brackets, and the value is always emitted as a quoted string with
        /// quotes doubled, so a null value becomes ''.
        /// </summary>
        public void UpdateField(int tempOfficeFeeFundingStatusID, int officeID, int returnId, string fieldName, string value)
        {
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += "[TEMP_OFFICE_FEE_FUNDING_STATUSID] = " + tempOfficeFeeFundingStatusID + " AND [OFFICEID] = " + officeID + " AND [RETURN_ID] = " + returnId;
            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Passes the ChangeRequest's FieldName and Data to the string overload.
        /// </summary>
        public void UpdateField(int tempOfficeFeeFundingStatusID, int officeID, int returnId, ChangeRequest change)
        {
            UpdateField( tempOfficeFeeFundingStatusID, officeID, returnId, change.FieldName, change.Data);
        }

        /// <summary>
        /// Loops over FieldUpdates and writes each field separately, in order, with the value read
        /// from update.Item by GetValue; nothing batches the statements together.
        /// </summary>
        public void Update(int tempOfficeFeeFundingStatusID, int officeID, int returnId, BatchUpdateModel<TempOfficeFeeFundingStatus> update)
        {
            foreach (var field in update.FieldUpdates)
            {
                UpdateField( tempOfficeFeeFundingStatusID, officeID, returnId, field, update.Item.GetValue(field));
            }            
        }

		/// <summary>
		/// Deletes the rows matching all three keys, built with the same integer concatenation as
		/// Get.
		/// </summary>
		public void Delete(Int32 tempOfficeFeeFundingStatusID, Int32 officeID, Int32 returnId)
		{
			string query = @"DELETE FROM [TEMP_OFFICE_FEE_FUNDING_STATUS] WHERE ";
			query += "[TEMP_OFFICE_FEE_FUNDING_STATUSID] = " + tempOfficeFeeFundingStatusID + " AND [OFFICEID] = " + officeID + " AND [RETURN_ID] = " + returnId;
			ExecuteNonQuery(query);
		}

	}

}
