/*
 * Maps rows of the VW_CLIENTGRID1 view to VwClientGrid1 models and writes changes back through
 * plain SQL text run by the BaseSQLTable helpers GetData, ExecuteNonQuery and GetCount. Reads go
 * through ToModel, which copies each column into the matching model property. Get, UpdateField and
 * Delete each pick a row by the same four-part key: ReturnID, OfficeID, ReturnTypeID and
 * InvoiceID. Every string value is placed in a quoted literal after Escape doubles its single
 * quotes. Add builds one INSERT whose column list and value list have to stay in the same order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using VwClientGrid1Filter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.VwClientGrid1;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	/// <summary>
	/// Holds no state of its own besides the view name. Each call builds its SQL and runs it right
	/// away.
	/// </summary>
	public class VwClientGrid1DB : BaseSQLTable
	{
		/// <summary>
		/// Each statement in this class puts this name inside square brackets. GetSize also passes
		/// it to GetCount.
		/// </summary>
		public const string TABLE_NAME = "VW_CLIENTGRID1";
		
		/// <summary>
		/// Doubles each single quote so the value fits inside a '...' literal, so O'Brien becomes
		/// O''Brien. A null stays null, and interpolating null yields nothing, so the SQL gets the
		/// empty literal ''.
		/// </summary>
		private static string Escape(string value)
		{
			return value?.Replace("'", "''");
		}
		
		/// <summary>
		/// Builds one model from one row by reading columns by name. A column name missing from the
		/// row throws, and so does an int conversion that fails. The catch below handles both.
		/// </summary>
		private VwClientGrid1 ToModel(System.Data.DataRow row)
		{
			VwClientGrid1 vwclientgrid1 = new VwClientGrid1();
			try
			{
				// The value goes through DbValue before Convert.ToInt32. If the conversion throws,
				// every property assigned after this line keeps its default.
				vwclientgrid1.ReturnID = Convert.ToInt32(DbValue(row["ReturnID"]));
				vwclientgrid1.OfficeID = Convert.ToString(row["OfficeID"]);
				vwclientgrid1.ReturnTypeID = Convert.ToString(row["ReturnTypeID"]);
				vwclientgrid1.InvoiceID = Convert.ToString(row["InvoiceID"]);
				vwclientgrid1.ReturnStatus = Convert.ToString(row["ReturnStatus"]);
				vwclientgrid1.Status = Convert.ToString(row["Status"]);
				vwclientgrid1.EFileStatus = Convert.ToString(row["EFileStatus"]);
				// These column names (ClientId, ...Cd, ...Amt) differ from the property names. The
				// column list in Add uses the same column spellings.
				vwclientgrid1.ClientID = Convert.ToString(row["ClientId"]);
                // This is one of only two int properties here. If the column holds a decimal,
                // Convert.ToInt32 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4.
                vwclientgrid1.AdjustedGrossIncomeAmt = Convert.ToInt32(DbValue(row["AdjustedGrossIncomeAmt"]));
                // Convert.ToString turns DBNull into an empty string, so a NULL column comes out
                // as "" rather than null.
                vwclientgrid1.AmountOwedAmt = Convert.ToString(row["AmountOwedAmt"]);
				vwclientgrid1.City = Convert.ToString(row["City"]);
				vwclientgrid1.IndividualReturnFilingStatusCode = Convert.ToString(row["IndividualReturnFilingStatusCd"]);
				vwclientgrid1.PrimaryFirstName = Convert.ToString(row["PrimaryFirstName"]);
				vwclientgrid1.PrimaryLastName = Convert.ToString(row["PrimaryLastName"]);
				vwclientgrid1.PrimarySSN = Convert.ToString(row["PrimarySSN"]);
				vwclientgrid1.RefundAmount = Convert.ToString(row["RefundAmt"]);
				vwclientgrid1.SpouseFirstName = Convert.ToString(row["SpouseFirstName"]);
				vwclientgrid1.SpouseLastName = Convert.ToString(row["SpouseLastName"]);
				vwclientgrid1.State = Convert.ToString(row["State"]);
				vwclientgrid1.TotalExemptionsCount = Convert.ToString(row["TotalExemptionsCnt"]);
				vwclientgrid1.TotalIncomeAmount = Convert.ToString(row["TotalIncomeAmt"]);
				vwclientgrid1.TotalPaymentsAmount = Convert.ToString(row["TotalPaymentsAmt"]);
				vwclientgrid1.TotalTaxAmount = Convert.ToString(row["TotalTaxAmt"]);
				vwclientgrid1.WagesSalariesAndTipsAmount = Convert.ToString(row["WagesSalariesAndTipsAmt"]);
				vwclientgrid1.ZIPCode = Convert.ToString(row["ZIPCode"]);
				vwclientgrid1.FormName = Convert.ToString(row["FormName"]);
				vwclientgrid1.DaytimePhoneNumber = Convert.ToString(row["DaytimePhoneNumber"]);
				vwclientgrid1.AddressLine1 = Convert.ToString(row["AddressLine1"]);
				vwclientgrid1.PreparerPersonName = Convert.ToString(row["PreparerPersonName"]);
				vwclientgrid1.PreparerFirmName = Convert.ToString(row["PreparerFirmName"]);
				vwclientgrid1.ReturnRefundOrBalanceDue = Convert.ToString(row["ReturnRefundOrBalanceDue"]);
				vwclientgrid1.PartnershipEIN = Convert.ToString(row["PartnershipEin"]);
				vwclientgrid1.PartnershipName = Convert.ToString(row["PartnershipName"]);
				vwclientgrid1.PartnerShipPhone = Convert.ToString(row["PartnerShipPhone"]);
				vwclientgrid1.ExtEIN = Convert.ToString(row["ExtEIN"]);
				vwclientgrid1.ExtName = Convert.ToString(row["ExtName"]);
				vwclientgrid1.PhoneNumber = Convert.ToString(row["PhoneNumber"]);
				vwclientgrid1.PrimaryCellPhoneNumber = Convert.ToString(row["PrimaryCellPhone"]);
				vwclientgrid1.RefundAnticipationLoanCode = Convert.ToString(row["RefundAnticipationLoanCd"]);
				vwclientgrid1.PrimaryEmailAddress = Convert.ToString(row["PrimaryEmailAddress"]);
				vwclientgrid1.PrimaryWorkPhoneNumber = Convert.ToString(row["PrimaryWorkPhone"]);
				vwclientgrid1.SpouseWorkPhoneNumber = Convert.ToString(row["SpouseWorkPhone"]);
				vwclientgrid1.SpouseCellPhoneNumber = Convert.ToString(row["SpouseCellPhone"]);
				vwclientgrid1.PreparerID = Convert.ToString(row["PreparerId"]);
				vwclientgrid1.DisbursementCode = Convert.ToString(row["DisbursementCd"]);
				vwclientgrid1.PartnershipEmailAddress = Convert.ToString(row["PartnershipEmail"]);
				vwclientgrid1.PrincipalBusinessActivity = Convert.ToString(row["PrincipalBusinessActivity"]);
				vwclientgrid1.PrincipalProductOrService = Convert.ToString(row["PrincipalProductOrService"]);
				vwclientgrid1.USReturnPartnershipName = Convert.ToString(row["USReturnPartnershipName"]);
				vwclientgrid1.USReturnPartnershipAddress = Convert.ToString(row["USReturnPartnershipAddress"]);
				vwclientgrid1.USReturnEmployeeIDNumber = Convert.ToString(row["UsReturnEmployeeIdNumber"]);
				vwclientgrid1.PartnershipZipCode = Convert.ToString(row["PartnershipZip"]);
				vwclientgrid1.PartnershipCity = Convert.ToString(row["PartnershipCity"]);
				vwclientgrid1.PartnershipState = Convert.ToString(row["PartnershipState"]);
			}
			catch (Exception e)
			{
				// The error message goes to the console and nothing is rethrown, so the caller
				// gets a partly filled model with no other sign of the failure.
				System.Console.WriteLine(e.Message);
			}
			return vwclientgrid1;
		}
		
		/// <summary>
		/// This is an iterator, so GetData runs only when the caller starts enumerating. The query
		/// then runs again on each new enumeration. It selects the whole view and yields one model
		/// per returned row, in the order the table gives them.
		/// </summary>
		public IEnumerable<VwClientGrid1> GetPage(int pageSize, int pageNumber)
		{
			string sql = $"SELECT * FROM [{TABLE_NAME}]";
			System.Data.DataTable dt = GetData(sql);
			foreach (System.Data.DataRow row in dt.Rows)
			{
				yield return ToModel(row);
			}
		}

		/// <summary>
		/// Passes the view name to the base GetCount and returns that count as a long.
		/// </summary>
		public long GetSize()
		{
			return GetCount(TABLE_NAME); 
		}
		
		/// <summary>
		/// Returns the same sequence as GetPage(0, 0).
		/// </summary>
		public IEnumerable<VwClientGrid1> Search(VwClientGrid1Filter filter)
		{
			return GetPage(0, 0);
		}

		/// <summary>
		/// Looks up one row by the four key values and returns null when nothing matches.
		/// </summary>
		public VwClientGrid1 Get(
			int returnID,
			string officeID,
			string returnTypeID,
			string invoiceID
			)
		{
			string sql = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
			// The int returnID goes in unquoted and the three strings go in quoted and escaped.
			// For example, (7, "A'1", "X", "9") gives [ReturnID] = 7 AND [OfficeID] = 'A''1' AND
			// [ReturnTypeID] = 'X' AND [InvoiceID] = '9'.
			sql += $"[ReturnID] = {returnID} AND [OfficeID] = '{Escape(officeID)}' AND [ReturnTypeID] = '{Escape(returnTypeID)}' AND [InvoiceID] = '{Escape(invoiceID)}'";
			System.Data.DataTable dt = GetData(sql);
			if (dt.Rows.Count == 0)
			{
				return null;
			}
			// If several rows share the key, only the first one returned is mapped.
			System.Data.DataRow row = dt.Rows[0];
			return ToModel(row);
		}

		/// <summary>
		/// Inserts one model as a single row. The result is always null, never the stored model.
		/// </summary>
		public VwClientGrid1 Add(VwClientGrid1 Vwclientgrid1)
		{
			StringBuilder sb = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");
			sb.Append("{ReturnID}");
			sb.Append("{OfficeID}");
			sb.Append("{ReturnTypeID}");
			sb.Append("{InvoiceID}");
			sb.Append("{ReturnStatus}");
			sb.Append("{Status}");
			sb.Append("{EFileStatus}");
			sb.Append("{ClientId}");
			sb.Append("{AdjustedGrossIncomeAmt}");
			sb.Append("{AmountOwedAmt}");
			sb.Append("{City}");
			sb.Append("{IndividualReturnFilingStatusCd}");
			sb.Append("{PrimaryFirstName}");
			sb.Append("{PrimaryLastName}");
			sb.Append("{PrimarySSN}");
			sb.Append("{RefundAmt}");
			sb.Append("{SpouseFirstName}");
			sb.Append("{SpouseLastName}");
			sb.Append("{State}");
			sb.Append("{TotalExemptionsCnt}");
			sb.Append("{TotalIncomeAmt}");
			sb.Append("{TotalPaymentsAmt}");
			sb.Append("{TotalTaxAmt}");
			sb.Append("{WagesSalariesAndTipsAmt}");
			sb.Append("{ZIPCode}");
			sb.Append("{FormName}");
			sb.Append("{DaytimePhoneNumber}");
			sb.Append("{AddressLine1}");
			sb.Append("{PreparerPersonName}");
			sb.Append("{PreparerFirmName}");
			sb.Append("{ReturnRefundOrBalanceDue}");
			sb.Append("{PartnershipEin}");
			sb.Append("{PartnershipName}");
			sb.Append("{PartnerShipPhone}");
			sb.Append("{ExtEIN}");
			sb.Append("{ExtName}");
			sb.Append("{PhoneNumber}");
			sb.Append("{PrimaryCellPhone}");
			sb.Append("{RefundAnticipationLoanCd}");
			sb.Append("{PrimaryEmailAddress}");
			sb.Append("{PrimaryWorkPhone}");
			sb.Append("{SpouseWorkPhone}");
			sb.Append("{SpouseCellPhone}");
			sb.Append("{PreparerId}");
			sb.Append("{DisbursementCd}");
			sb.Append("{PartnershipEmail}");
			sb.Append("{PrincipalBusinessActivity}");
			sb.Append("{PrincipalProductOrService}");
			sb.Append("{USReturnPartnershipName}");
			sb.Append("{USReturnPartnershipAddress}");
			sb.Append("{UsReturnEmployeeIdNumber}");
			sb.Append("{PartnershipZip}");
			sb.Append("{PartnershipCity}");
			sb.Append("{PartnershipState}");
			// Turns the brace-wrapped names into a bracketed, comma-separated list. For example,
			// {A}{B} first becomes {A], [B}, then [A], [B]. "}{" has to be replaced first;
			// otherwise the single-brace replacements would remove the seam between names.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(") VALUES (");
			// ReturnID and AdjustedGrossIncomeAmt are ints but are still sent as quoted text, such
			// as '7'. The server has to convert them.
			sb.Append($"'{Vwclientgrid1.ReturnID.ToString()}', ");
			// Each value here lines up by position with the column appended at the same place
			// above. Adding or moving a column means editing both lists the same way.
			sb.Append($"'{Vwclientgrid1.OfficeID?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.ReturnTypeID?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.InvoiceID?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.ReturnStatus?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.Status?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.EFileStatus?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.ClientID?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.AdjustedGrossIncomeAmt.ToString()}', ");
			sb.Append($"'{Vwclientgrid1.AmountOwedAmt?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.City?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.IndividualReturnFilingStatusCode?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PrimaryFirstName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PrimaryLastName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PrimarySSN?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.RefundAmount?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.SpouseFirstName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.SpouseLastName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.State?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.TotalExemptionsCount?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.TotalIncomeAmount?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.TotalPaymentsAmount?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.TotalTaxAmount?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.WagesSalariesAndTipsAmount?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.ZIPCode?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.FormName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.DaytimePhoneNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.AddressLine1?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PreparerPersonName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PreparerFirmName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.ReturnRefundOrBalanceDue?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PartnershipEIN?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PartnershipName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PartnerShipPhone?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.ExtEIN?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.ExtName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PhoneNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PrimaryCellPhoneNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.RefundAnticipationLoanCode?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PrimaryEmailAddress?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PrimaryWorkPhoneNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.SpouseWorkPhoneNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.SpouseCellPhoneNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PreparerID?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.DisbursementCode?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PartnershipEmailAddress?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PrincipalBusinessActivity?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PrincipalProductOrService?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.USReturnPartnershipName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.USReturnPartnershipAddress?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.USReturnEmployeeIDNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PartnershipZipCode?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PartnershipCity?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid1.PartnershipState?.Replace("'", "''")}', ");
			// Every value ends with ", ", so the final two characters are cut before the closing
			// parenthesis.
			sb.Length -= 2;
			sb.Append(")");
			string sql = sb.ToString();
			ExecuteNonQuery(sql);
			return null;
		}

		/// <summary>
		/// Inserts the items one at a time, in list order, each with its own statement. It returns
		/// list.Count, the number of items passed in.
		/// </summary>
		public int Add(List<VwClientGrid1> list)
		{
			foreach (var item in list)
			{
				Add(item);
			}
			return list.Count;
		}
		
		/// <summary>
		/// Sets one column, named at run time, to a string value in the row matching the four-part
		/// key. The value is always written as a quoted literal.
		/// </summary>
		public void UpdateField(
			int returnID,
			string officeID,
			string returnTypeID,
			string invoiceID,
			string fieldName,
			string value
			)
		{
			// A ] inside the column name is doubled, so a]b becomes [a]]b], which SQL Server reads
			// as one bracketed name. A null value becomes ''.
			string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{Escape(value)}' WHERE ";
			sql += $"[ReturnID] = {returnID} AND [OfficeID] = '{Escape(officeID)}' AND [ReturnTypeID] = '{Escape(returnTypeID)}' AND [InvoiceID] = '{Escape(invoiceID)}'";
			ExecuteNonQuery(sql);
		}
		
		/// <summary>
		/// Unpacks the change into its field name and data and uses the string overload.
		/// </summary>
		public void UpdateField(
			int returnID,
			string officeID,
			string returnTypeID,
			string invoiceID,
			ChangeRequest change
			)
		{
			UpdateField(returnID, officeID, returnTypeID, invoiceID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Issues one UPDATE per name in FieldUpdates, in that order. Each value comes from
		/// update.Item through GetValue. Updates that already ran stay applied if a later one
		/// fails.
		/// </summary>
		public void Update(
			int returnID,
			string officeID,
			string returnTypeID,
			string invoiceID,
			BatchUpdateModel<VwClientGrid1> update
			)
		{
			foreach (var field in update.FieldUpdates)
			{
				UpdateField(returnID, officeID, returnTypeID, invoiceID, field, update.Item.GetValue(field));
			}
		}
		
		/// <summary>
		/// Removes the rows matching the four key values, using the same WHERE clause as Get and
		/// UpdateField.
		/// </summary>
		public void Delete(
			int returnID,
			string officeID,
			string returnTypeID,
			string invoiceID
			)
			{
				string sql = $"DELETE FROM [{TABLE_NAME}] WHERE ";
				sql += $"[ReturnID] = {returnID} AND [OfficeID] = '{Escape(officeID)}' AND [ReturnTypeID] = '{Escape(returnTypeID)}' AND [InvoiceID] = '{Escape(invoiceID)}'";
				ExecuteNonQuery(sql);
			}

	}

}
