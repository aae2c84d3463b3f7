/*
 * Reads and writes the VW_ClientSummaryInfo view through hand-built T-SQL. ToModel converts each
 * DataRow into a VwClientSummaryInfo, and Add and UpdateField inline every written value as a
 * quoted literal. A row is addressed by ReturnID alone, so Get, UpdateField and Delete share the
 * WHERE clause [ReturnID] = n, with the integer written bare. Queries go through the base class's
 * GetData and writes through ExecuteNonQuery, while the list and batch methods loop over the
 * single-row ones.
 */
using System;
using jalneLin.Filing.CommonLayer.Core.Utility;
using FilterTables = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System.Data;
using System.Collections.Generic;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	/// <summary>
	/// VW Client Tax Summary
	/// </summary>
	public class VwClientSummaryInfoDB : BaseSQLTable
    {
		/// <summary>
        /// VW_ClientSummaryInfo
        /// </summary>
        public const string TABLE_NAME = "VW_ClientSummaryInfo";

		
		/// <summary>
		/// Convert data rows to model
		/// </summary>
		private VwClientSummaryInfo ToModel(DataRow row)
		{
			VwClientSummaryInfo entity = new VwClientSummaryInfo();
			// A missing column or a bad conversion is caught below. Fields assigned before the
			// failure keep their values, and later ones stay at their defaults.
			try
			{
				// Only ReturnID is converted to a number. All other columns are read as text, with
				// DBNull becoming an empty string.
				entity.ReturnID = Convert.ToInt32(DbValue(row["ReturnID"]));
				entity.ReturnStatus = Convert.ToString(row["ReturnStatus"]);
				entity.ReturnTypeID = Convert.ToString(row["ReturnTypeID"]);
				entity.TaxPrepNotes = Convert.ToString(row["TaxPrepNotes"]);
				entity.PrimaryFirstName = Convert.ToString(row["PrimaryFirstName"]);
				entity.PrimaryLastName = Convert.ToString(row["PrimaryLastName"]);
				entity.SpouseFirstName = Convert.ToString(row["SpouseFirstName"]);
				entity.SpouseLastName = Convert.ToString(row["SpouseLastName"]);
				entity.PrimaryPhone = Convert.ToString(row["PrimaryPhone"]);
				entity.AddressLine1 = Convert.ToString(row["AddressLine1"]);
				entity.City = Convert.ToString(row["City"]);
				entity.State = Convert.ToString(row["State"]);
				entity.ZipCode = Convert.ToString(row["ZipCode"]);
				// Column and property names differ here: the Email column fills EmailAddress, and
				// PartnerShipEmail fills PartnershipEmailAddress. Add writes the column spellings,
				// so a rename has to change both places.
				entity.EmailAddress = Convert.ToString(row["Email"]);
				entity.FilingStatus = Convert.ToString(row["FilingStatus"]);
				entity.PreparerPersonName = Convert.ToString(row["PreparerPersonName"]);
				entity.PartnerShipName = Convert.ToString(row["PartnerShipName"]);
				entity.PartnerShipPhone = Convert.ToString(row["PartnerShipPhone"]);
				entity.PartnerShipAddress = Convert.ToString(row["PartnerShipAddress"]);
				entity.PartnerShipCity = Convert.ToString(row["PartnerShipCity"]);
				entity.PartnerShipState = Convert.ToString(row["PartnerShipState"]);
				entity.PartnerShipZipCode = Convert.ToString(row["PartnerShipZipCode"]);
				entity.PartnershipEmailAddress = Convert.ToString(row["PartnerShipEmail"]);
				entity.PartnerShipActivity = Convert.ToString(row["PartnerShipActivity"]);
				entity.PartnerShipProduct = Convert.ToString(row["PartnerShipProduct"]);
				
			}
			catch (Exception ex)
			{		
				Console.WriteLine(ex.Message);
			}
			return entity;		
		}

		/// <summary>
		/// Returns all records from Vw_clientsummaryinfo
		/// </summary>
		public IEnumerable<VwClientSummaryInfo> GetPage(int pageSize, int pageNumber)
		{
			// The query runs only when enumeration starts and selects the whole view; each fresh
			// enumeration repeats the query and converts rows one at a time.
			string sql = "SELECT * FROM [VW_ClientSummaryInfo]";
			DataTable table = GetData(sql);
			foreach (DataRow row in table.Rows)
			{
				yield return ToModel(row);
			}
		}

		/// <summary>
		/// Returns the count of items in the Vw_clientsummaryinfo table
		/// </summary>
		public long GetSize()
		{			
			return base.GetCount(TABLE_NAME);
		}

		/// <summary>		
		/// Returns all records that match the filter
		/// </summary>
		public IEnumerable<VwClientSummaryInfo> Search(FilterTables.VwClientSummaryInfo filter)
		{
		    
			return this.GetPage(0,0);
			
		}

		
		/// <summary>		
		/// Get a record by id
		/// </summary>
		public VwClientSummaryInfo Get(int returnID)
		{
			string sql = "SELECT * FROM [VW_ClientSummaryInfo] WHERE ";
			// ReturnID is an int, so it is interpolated without quotes, for example [ReturnID] =
			// 7. A missing row yields null, and when there are duplicates the first row returned
			// is used.
			sql += $"[ReturnID] = {returnID}";
			DataTable table = GetData(sql);
			if (table.Rows.Count == 0)
				return null;
			DataRow row = table.Rows[0];
			return ToModel(row);
		}

		/// <summary>		
		/// Add a new row
		/// </summary>
		public VwClientSummaryInfo Add(VwClientSummaryInfo Vwclientsummaryinfo)
		{
			StringBuilder sql = new StringBuilder("INSERT INTO [VW_ClientSummaryInfo] (");
			// The brace-wrapped names are joined into "[A], [B]" by the replacements after the
			// last append. A new column goes in as "{Name}" and needs a matching value line below
			// in the same position.
			sql.Append("{ReturnID}");
			sql.Append("{ReturnStatus}");
			sql.Append("{ReturnTypeID}");
			sql.Append("{TaxPrepNotes}");
			sql.Append("{PrimaryFirstName}");
			sql.Append("{PrimaryLastName}");
			sql.Append("{SpouseFirstName}");
			sql.Append("{SpouseLastName}");
			sql.Append("{PrimaryPhone}");
			sql.Append("{AddressLine1}");
			sql.Append("{City}");
			sql.Append("{State}");
			sql.Append("{ZipCode}");
			sql.Append("{Email}");
			sql.Append("{FilingStatus}");
			sql.Append("{PreparerPersonName}");
			sql.Append("{PartnerShipName}");
			sql.Append("{PartnerShipPhone}");
			sql.Append("{PartnerShipAddress}");
			sql.Append("{PartnerShipCity}");
			sql.Append("{PartnerShipState}");
			sql.Append("{PartnerShipZipCode}");
			sql.Append("{PartnerShipEmail}");
			sql.Append("{PartnerShipActivity}");
			sql.Append("{PartnerShipProduct}");
			// "}{" must be replaced before the lone braces; otherwise adjacent names would join as
			// "][" with no comma between them.
			sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sql.Append(") VALUES (");
			
			// Each literal ends with a comma and a space, ReturnID is quoted like the text
			// columns, and a null string property yields ''.
			sql.Append($"'{Vwclientsummaryinfo.ReturnID.ToString()}', ");
			sql.Append($"'{Vwclientsummaryinfo.ReturnStatus?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.ReturnTypeID?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.TaxPrepNotes?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.PrimaryFirstName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.PrimaryLastName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.SpouseFirstName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.SpouseLastName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.PrimaryPhone?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.AddressLine1?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.City?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.State?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.ZipCode?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.EmailAddress?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.FilingStatus?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.PreparerPersonName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.PartnerShipName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.PartnerShipPhone?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.PartnerShipAddress?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.PartnerShipCity?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.PartnerShipState?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.PartnerShipZipCode?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.PartnershipEmailAddress?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.PartnerShipActivity?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientsummaryinfo.PartnerShipProduct?.Replace("'", "''")}', ");
			// Trims the trailing comma and space after the last value before the closing
			// parenthesis.
			sql.Length -= 2;
			sql.Append(")");
						
			// Execute.
			string sqlExec = sql.ToString();
			this.ExecuteNonQuery(sqlExec);
			
			// Null is returned after the insert; the stored row is not read back.
			return null;
		}
		
		/// <summary>		
		/// Add a new row from list
		/// </summary>
		public int Add(List<VwClientSummaryInfo> list)
		{
			
			// Runs one INSERT per item. An exception stops the loop with the earlier items already
			// written; otherwise the return is list.Count, so an empty list gives 0.
			foreach (VwClientSummaryInfo item in list)
			{
				Add(item);
			}
			return list.Count;
		}
		
		/// <summary>		
		/// Update a row using field name and value
		/// </summary>
		public void UpdateField(int returnID, string fieldName, string value)
		{
			// Doubling "]" keeps the name inside its brackets, and doubling "'" keeps the value
			// inside its quotes. With ReturnID 7 and field "City", the statement ends SET [City] =
			// '...' WHERE [ReturnID] = 7, and a null value becomes ''.
			string safeField = fieldName?.Replace("]", "]]");
			string safeValue = value?.Replace("'", "''");
			StringBuilder sql = new StringBuilder($"UPDATE [{TABLE_NAME}] SET [{safeField}] = '{safeValue}' WHERE ");
			sql.Append($"[ReturnID] = {returnID}");
			this.ExecuteNonQuery(sql.ToString());
		}

		/// <summary>		
		/// Update a row using change request
		/// </summary>
		public void UpdateField(int returnID, ChangeRequest change)
		{
			// Delegates with the request's field name and data; a null request throws.
			UpdateField(returnID, change.FieldName, change.Data);
		}
		
		/// <summary>		
		/// Update a row using BatchUpdate
		/// </summary>
		public void Update(int returnID, BatchUpdateModel<VwClientSummaryInfo> update)
		{
			// Each listed field becomes a separate UPDATE against the same ReturnID. The name is
			// used as both the column and the lookup passed to GetValue, and an empty list issues
			// nothing.
			foreach (var item in update.FieldUpdates)
			{
				UpdateField(returnID, item, update.Item.GetValue(item));			
			}
		}

		/// <summary>		
		/// Delete a record by id
		/// </summary>
		public void Delete(int returnID)
		{
			// Deletes every row with this ReturnID; the affected row count is not returned.
			string sql = $"DELETE FROM [VW_ClientSummaryInfo] WHERE ";
			sql += $"[ReturnID] = {returnID}";
			this.ExecuteNonQuery(sql);
		}
	}
}
