/*
 * Maps the VW_CLIENTREPORT view to VwClientReport models and back by building T-SQL text by hand
 * and passing it to the base class's GetData and ExecuteNonQuery. Reads go through ToModel, which
 * copies one DataRow column by column. Writes inline each value as a quoted literal with single
 * quotes doubled. A row is addressed by four values together: an integer ReturnID and the strings
 * OfficeID, ReturnTypeID and InvoiceID, and Get, UpdateField and Delete each build that same WHERE
 * clause. The list insert and the batch update loop over the single-row methods, issuing one
 * statement per row or per field.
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
	/// View_ClientReport
	/// </summary>
	public class VwClientReportDB : BaseSQLTable
    {
		/// <summary>
        /// VW_CLIENTREPORT
        /// </summary>
        public const string TABLE_NAME = "VW_CLIENTREPORT";

		
		/// <summary>
		/// Convert data rows to model
		/// </summary>
		private VwClientReport ToModel(DataRow row)
		{
			VwClientReport entity = new VwClientReport();
			// If any column is missing or will not convert, the exception is caught below. The
			// entity then comes back with the fields assigned before the failure and default
			// values for the rest, so a partly filled model is possible.
			try
			{
				// ReturnID is the only numeric field in this model; it passes through DbValue
				// before Convert.ToInt32, while every other column is read as text.
				entity.ReturnID = Convert.ToInt32(DbValue(row["ReturnID"]));
				// Convert.ToString turns a DBNull column into an empty string, so a string
				// property read from a NULL column is empty rather than null.
				entity.OfficeID = Convert.ToString(row["OfficeID"]);
				entity.ReturnTypeID = Convert.ToString(row["ReturnTypeID"]);
				entity.InvoiceID = Convert.ToString(row["InvoiceID"]);
				entity.ReturnStatus = Convert.ToString(row["ReturnStatus"]);
				entity.Status = Convert.ToString(row["Status"]);
				entity.EFileStatus = Convert.ToString(row["EFileStatus"]);
				// The indexer uses the view's column names, which do not always match the property
				// names (ClientId, IndividualReturnFilingStatusCd, RefundAmt, PrimaryCellPhone and
				// others). Add and the update methods must use the column spelling, not the
				// property spelling.
				entity.ClientID = Convert.ToString(row["ClientId"]);
				entity.AddressLine1 = Convert.ToString(row["AddressLine1"]);
				entity.AdjustedGrossIncomeAmt = Convert.ToString(row["AdjustedGrossIncomeAmt"]);
				entity.AmountOwedAmt = Convert.ToString(row["AmountOwedAmt"]);
				entity.City = Convert.ToString(row["City"]);
				entity.IndividualReturnFilingStatusCode = Convert.ToString(row["IndividualReturnFilingStatusCd"]);
				entity.PrimaryFirstName = Convert.ToString(row["PrimaryFirstName"]);
				entity.PrimaryLastName = Convert.ToString(row["PrimaryLastName"]);
				entity.PrimarySSN = Convert.ToString(row["PrimarySSN"]);
				entity.RefundAmount = Convert.ToString(row["RefundAmt"]);
				entity.SpouseFirstName = Convert.ToString(row["SpouseFirstName"]);
				entity.SpouseLastName = Convert.ToString(row["SpouseLastName"]);
				entity.State = Convert.ToString(row["State"]);
				entity.TotalExemptionsCount = Convert.ToString(row["TotalExemptionsCnt"]);
				entity.TotalIncomeAmount = Convert.ToString(row["TotalIncomeAmt"]);
				entity.TotalPaymentsAmount = Convert.ToString(row["TotalPaymentsAmt"]);
				entity.TotalTaxAmount = Convert.ToString(row["TotalTaxAmt"]);
				entity.WagesSalariesAndTipsAmount = Convert.ToString(row["WagesSalariesAndTipsAmt"]);
				entity.ZIPCode = Convert.ToString(row["ZIPCode"]);
				entity.FormName = Convert.ToString(row["FormName"]);
				entity.DaytimePhoneNumber = Convert.ToString(row["DaytimePhoneNumber"]);
				entity.PreparerPersonName = Convert.ToString(row["PreparerPersonName"]);
				entity.PreparerFirmName = Convert.ToString(row["PreparerFirmName"]);
				entity.ReturnRefundOrBalanceDue = Convert.ToString(row["ReturnRefundOrBalanceDue"]);
				entity.RefundAnticipationLoanCode = Convert.ToString(row["RefundAnticipationLoanCd"]);
				entity.PrimaryEmailAddress = Convert.ToString(row["PrimaryEmailAddress"]);
				entity.PrimaryCellPhoneNumber = Convert.ToString(row["PrimaryCellPhone"]);
				entity.PrimaryWorkPhoneNumber = Convert.ToString(row["PrimaryWorkPhone"]);
				entity.SpouseWorkPhoneNumber = Convert.ToString(row["SpouseWorkPhone"]);
				entity.SpouseCellPhoneNumber = Convert.ToString(row["SpouseCellPhone"]);
				entity.PreparerID = Convert.ToString(row["PreparerId"]);
				entity.DisbursementCode = Convert.ToString(row["DisbursementCd"]);
				entity.PhoneNumber = Convert.ToString(row["PhoneNumber"]);
				entity.PartnershipEmailAddress = Convert.ToString(row["PartnershipEmail"]);
				entity.PrincipalBusinessActivity = Convert.ToString(row["PrincipalBusinessActivity"]);
				entity.PrincipalProductOrService = Convert.ToString(row["PrincipalProductOrService"]);
				entity.USReturnPartnershipName = Convert.ToString(row["USReturnPartnershipName"]);
				entity.USReturnPartnershipAddress = Convert.ToString(row["USReturnPartnershipAddress"]);
				entity.USReturnEmployeeIDNumber = Convert.ToString(row["UsReturnEmployeeIdNumber"]);
				entity.PartnershipZipCode = Convert.ToString(row["PartnershipZip"]);
				entity.PartnershipCity = Convert.ToString(row["PartnershipCity"]);
				entity.PartnershipState = Convert.ToString(row["PartnershipState"]);
				
			}
			catch (Exception ex)
			{		
				// The message is written only to the console and execution falls through to return
				// the entity, so no exception reaches the caller.
				Console.WriteLine(ex.Message);
			}
			return entity;		
		}

		/// <summary>
		/// Returns all records from Vw_clientreport
		/// </summary>
		public IEnumerable<VwClientReport> GetPage(int pageSize, int pageNumber)
		{
			// The query selects the whole view. Because this is an iterator method, GetData does
			// not run until the caller starts enumerating, each row is converted only when
			// reached, and enumerating the result twice runs the query twice.
			string sql = "SELECT * FROM [VW_CLIENTREPORT]";
			DataTable table = GetData(sql);
			foreach (DataRow row in table.Rows)
			{
				yield return ToModel(row);
			}
		}

		/// <summary>
		/// Returns the count of items in the Vw_clientreport table
		/// </summary>
		public long GetSize()
		{			
			// Counting is handed to the base class, keyed by the view name constant.
			return base.GetCount(TABLE_NAME);
		}

		/// <summary>		
		/// Returns all records that match the filter
		/// </summary>
		public IEnumerable<VwClientReport> Search(FilterTables.VwClientReport filter)
		{
		    
			return this.GetPage(0,0);
			
		}

		
		/// <summary>		
		/// Get a record by id
		/// </summary>
		public VwClientReport Get(int returnID, String officeID, String returnTypeID, String invoiceID)
		{
			string sql = "SELECT * FROM [VW_CLIENTREPORT] WHERE ";
			// The integer key is written bare and the three string keys are quoted with embedded
			// single quotes doubled, so officeID "A'1" becomes 'A''1'. A null string key
			// interpolates as nothing and becomes '', so it matches an empty value rather than SQL
			// NULL.
			sql += $"[ReturnID] = {returnID} AND [OfficeID] = '{officeID?.Replace("'", "''")}' AND [ReturnTypeID] = '{returnTypeID?.Replace("'", "''")}' AND [InvoiceID] = '{invoiceID?.Replace("'", "''")}'";
			DataTable table = GetData(sql);
			// No match gives null; if several rows share the key, only the first row returned is
			// mapped.
			if (table.Rows.Count == 0)
				return null;
			DataRow row = table.Rows[0];
			return ToModel(row);
		}

		/// <summary>		
		/// Add a new row
		/// </summary>
		public VwClientReport Add(VwClientReport Vwclientreport)
		{
			// The column list and the value list below are built separately and must stay in the
			// same order, one value per column.
			StringBuilder sql = new StringBuilder("INSERT INTO [VW_CLIENTREPORT] (");
			// Each column name is appended wrapped in braces with no separator, so the names can
			// be turned into a bracketed, comma-separated list in one pass after the last append.
			sql.Append("{ReturnID}");
			sql.Append("{OfficeID}");
			sql.Append("{ReturnTypeID}");
			sql.Append("{InvoiceID}");
			sql.Append("{ReturnStatus}");
			sql.Append("{Status}");
			sql.Append("{EFileStatus}");
			sql.Append("{ClientId}");
			sql.Append("{AddressLine1}");
			sql.Append("{AdjustedGrossIncomeAmt}");
			sql.Append("{AmountOwedAmt}");
			sql.Append("{City}");
			sql.Append("{IndividualReturnFilingStatusCd}");
			sql.Append("{PrimaryFirstName}");
			sql.Append("{PrimaryLastName}");
			sql.Append("{PrimarySSN}");
			sql.Append("{RefundAmt}");
			sql.Append("{SpouseFirstName}");
			sql.Append("{SpouseLastName}");
			sql.Append("{State}");
			sql.Append("{TotalExemptionsCnt}");
			sql.Append("{TotalIncomeAmt}");
			sql.Append("{TotalPaymentsAmt}");
			sql.Append("{TotalTaxAmt}");
			sql.Append("{WagesSalariesAndTipsAmt}");
			sql.Append("{ZIPCode}");
			sql.Append("{FormName}");
			sql.Append("{DaytimePhoneNumber}");
			sql.Append("{PreparerPersonName}");
			sql.Append("{PreparerFirmName}");
			sql.Append("{ReturnRefundOrBalanceDue}");
			sql.Append("{RefundAnticipationLoanCd}");
			sql.Append("{PrimaryEmailAddress}");
			sql.Append("{PrimaryCellPhone}");
			sql.Append("{PrimaryWorkPhone}");
			sql.Append("{SpouseWorkPhone}");
			sql.Append("{SpouseCellPhone}");
			sql.Append("{PreparerId}");
			sql.Append("{DisbursementCd}");
			sql.Append("{PhoneNumber}");
			sql.Append("{PartnershipEmail}");
			sql.Append("{PrincipalBusinessActivity}");
			sql.Append("{PrincipalProductOrService}");
			sql.Append("{USReturnPartnershipName}");
			sql.Append("{USReturnPartnershipAddress}");
			sql.Append("{UsReturnEmployeeIdNumber}");
			sql.Append("{PartnershipZip}");
			sql.Append("{PartnershipCity}");
			sql.Append("{PartnershipState}");
			// The order of the three replacements matters: "}{" is replaced first, with "], [",
			// and then the remaining braces become brackets. For "{ReturnID}{OfficeID}" this gives
			// "{ReturnID], [OfficeID}" and then "[ReturnID], [OfficeID]"; doing the single-brace
			// replacements first would leave "][" with no comma. The replace runs over the whole
			// builder, which works because the INSERT prefix has no braces.
			sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sql.Append(") VALUES (");
			
			// Every value, numbers included, is written as a quoted literal followed by a comma
			// and a space, so a ReturnID of 42 becomes '42'.
			sql.Append($"'{Vwclientreport.ReturnID.ToString()}', ");
			// The null-conditional Replace leaves a null property as null, which interpolates as
			// nothing, so a null string is stored as '' and not as NULL.
			sql.Append($"'{Vwclientreport.OfficeID?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.ReturnTypeID?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.InvoiceID?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.ReturnStatus?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.Status?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.EFileStatus?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.ClientID?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.AddressLine1?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.AdjustedGrossIncomeAmt?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.AmountOwedAmt?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.City?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.IndividualReturnFilingStatusCode?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PrimaryFirstName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PrimaryLastName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PrimarySSN?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.RefundAmount?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.SpouseFirstName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.SpouseLastName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.State?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.TotalExemptionsCount?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.TotalIncomeAmount?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.TotalPaymentsAmount?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.TotalTaxAmount?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.WagesSalariesAndTipsAmount?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.ZIPCode?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.FormName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.DaytimePhoneNumber?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PreparerPersonName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PreparerFirmName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.ReturnRefundOrBalanceDue?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.RefundAnticipationLoanCode?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PrimaryEmailAddress?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PrimaryCellPhoneNumber?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PrimaryWorkPhoneNumber?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.SpouseWorkPhoneNumber?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.SpouseCellPhoneNumber?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PreparerID?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.DisbursementCode?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PhoneNumber?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PartnershipEmailAddress?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PrincipalBusinessActivity?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PrincipalProductOrService?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.USReturnPartnershipName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.USReturnPartnershipAddress?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.USReturnEmployeeIDNumber?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PartnershipZipCode?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PartnershipCity?.Replace("'", "''")}', ");
			sql.Append($"'{Vwclientreport.PartnershipState?.Replace("'", "''")}', ");
			// Removes the comma and space left after the last value, so the list closes cleanly
			// with the parenthesis appended next.
			sql.Length -= 2;
			sql.Append(")");
						
			// Execute.
			string sqlExec = sql.ToString();
			// The statement runs once through the base class with no parameters, because every
			// value is already inline.
			this.ExecuteNonQuery(sqlExec);
			
			// Nothing is read back after the insert, and null is returned once the statement has
			// run.
			return null;
		}
		
		/// <summary>		
		/// Add a new row from list
		/// </summary>
		public int Add(List<VwClientReport> list)
		{
			
			// Each item is inserted with its own statement, in list order. If one insert throws,
			// the loop stops there and this method does not remove the rows already inserted.
			foreach (VwClientReport item in list)
			{
				Add(item);
			}
			// The count returned is the list length, not a count reported by the database. An
			// empty list runs no statements and returns 0, and a null list throws at the foreach.
			return list.Count;
		}
		
		/// <summary>		
		/// Update a row using field name and value
		/// </summary>
		public void UpdateField(int returnID, String officeID, String returnTypeID, String invoiceID, string fieldName, string value)
		{
			// The column name is bracketed with any "]" doubled, and the value is quoted with any
			// "'" doubled; a null value is written as ''. For fieldName "City" and value "St.
			// John's" the statement begins UPDATE [VW_CLIENTREPORT] SET [City] = 'St. John''s'
			// WHERE.
			string safeField = fieldName?.Replace("]", "]]");
			string safeValue = value?.Replace("'", "''");
			StringBuilder sql = new StringBuilder($"UPDATE [{TABLE_NAME}] SET [{safeField}] = '{safeValue}' WHERE ");
			// This is the same four-part key as Get, so every row sharing all four values is
			// updated together.
			sql.Append($"[ReturnID] = {returnID} AND [OfficeID] = '{officeID?.Replace("'", "''")}' AND [ReturnTypeID] = '{returnTypeID?.Replace("'", "''")}' AND [InvoiceID] = '{invoiceID?.Replace("'", "''")}'");
			this.ExecuteNonQuery(sql.ToString());
		}

		/// <summary>		
		/// Update a row using change request
		/// </summary>
		public void UpdateField(int returnID, String officeID, String returnTypeID, String invoiceID, ChangeRequest change)
		{
			// The change request supplies the column name and the new text; a null change throws
			// before any SQL is built.
			UpdateField(returnID, officeID, returnTypeID, invoiceID, change.FieldName, change.Data);
		}
		
		/// <summary>		
		/// Update a row using BatchUpdate
		/// </summary>
		public void Update(int returnID, String officeID, String returnTypeID, String invoiceID, BatchUpdateModel<VwClientReport> update)
		{
			// One UPDATE runs for each name in FieldUpdates, in that order, each as a separate
			// statement. The name is used both as the column to set and as the argument to
			// update.Item.GetValue, so it must carry the view's column spelling. An empty
			// FieldUpdates issues nothing.
			foreach (var item in update.FieldUpdates)
			{
				UpdateField(returnID, officeID, returnTypeID, invoiceID, item, update.Item.GetValue(item));			
			}
		}

		/// <summary>		
		/// Delete a record by id
		/// </summary>
		public void Delete(int returnID, String officeID, String returnTypeID, String invoiceID)
		{
			// Removes every row matching all four key values. The result of ExecuteNonQuery is not
			// checked, so when no row matches nothing is reported.
			string sql = $"DELETE FROM [VW_CLIENTREPORT] WHERE ";
			sql += $"[ReturnID] = {returnID} AND [OfficeID] = '{officeID?.Replace("'", "''")}' AND [ReturnTypeID] = '{returnTypeID?.Replace("'", "''")}' AND [InvoiceID] = '{invoiceID?.Replace("'", "''")}'";
			this.ExecuteNonQuery(sql);
		}
	}
}
