/*
 * Reads and writes the VW_CLIENTGRID view as VwClientGrid models, issuing SQL text through the
 * BaseSQLTable helpers GetData, ExecuteNonQuery and GetCount. Its columns match VwClientGrid1DB,
 * plus bank product status, ACK error and approved amount fields. The key column is spelled
 * ReturnId in each statement here. ToModel turns rows into models. Get, UpdateField and Delete
 * each filter by the four-part key (return, office, return type, invoice). Add writes a positional
 * INSERT whose column and value lists must match one for one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using VwClientGridFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.VwClientGrid;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	/// <summary>
	/// Keeps no instance state. Each method composes its statement text and executes it
	/// immediately.
	/// </summary>
	public class VwClientGridDB : BaseSQLTable
	{
		/// <summary>
		/// Placed in brackets in each statement built here, and passed to GetCount by GetSize.
		/// </summary>
		public const string TABLE_NAME = "VW_CLIENTGRID";
		
		/// <summary>
		/// Doubles single quotes for use inside '...' literals, so it's becomes it''s. A null input
		/// returns null, which interpolates as empty text and gives ''.
		/// </summary>
		private static string Escape(string value)
		{
			return value?.Replace("'", "''");
		}
		
		/// <summary>
		/// Fills a new model from the named columns of one row. A missing column or a failed int
		/// conversion throws into the catch below.
		/// </summary>
		private VwClientGrid ToModel(System.Data.DataRow row)
		{
			VwClientGrid vwclientgrid = new VwClientGrid();
			try
			{
                // The column is read as ReturnId here, matching the key spelling used in Get,
                // UpdateField, Delete and Add. A conversion failure leaves all later properties at
                // their defaults.
                vwclientgrid.ReturnID = Convert.ToInt32(DbValue(row["ReturnId"]));
				vwclientgrid.OfficeID = Convert.ToString(row["OfficeID"]);
				vwclientgrid.ReturnTypeID = Convert.ToString(row["ReturnTypeID"]);
				vwclientgrid.InvoiceID = Convert.ToString(row["InvoiceID"]);
				vwclientgrid.ReturnStatus = Convert.ToString(row["ReturnStatus"]);
				vwclientgrid.Status = Convert.ToString(row["Status"]);
				vwclientgrid.EFileStatus = Convert.ToString(row["EFileStatus"]);
				vwclientgrid.ClientID = Convert.ToString(row["ClientId"]);
                // Convert.ToInt32 rounds a fractional numeric value half to even, so 10.5 becomes
                // 10 and 11.5 becomes 12.
                vwclientgrid.AdjustedGrossIncomeAmt = Convert.ToInt32(DbValue(row["AdjustedGrossIncomeAmt"]));
                // String columns pass through Convert.ToString, which maps DBNull to "". A NULL
                // therefore arrives as an empty string.
                vwclientgrid.AmountOwedAmt = Convert.ToString(row["AmountOwedAmt"]);
				vwclientgrid.City = Convert.ToString(row["City"]);
				vwclientgrid.IndividualReturnFilingStatusCode = Convert.ToString(row["IndividualReturnFilingStatusCd"]);
				vwclientgrid.PrimaryFirstName = Convert.ToString(row["PrimaryFirstName"]);
				vwclientgrid.PrimaryLastName = Convert.ToString(row["PrimaryLastName"]);
				vwclientgrid.PrimarySSN = Convert.ToString(row["PrimarySSN"]);
				vwclientgrid.RefundAmount = Convert.ToString(row["RefundAmt"]);
				vwclientgrid.SpouseFirstName = Convert.ToString(row["SpouseFirstName"]);
				vwclientgrid.SpouseLastName = Convert.ToString(row["SpouseLastName"]);
				vwclientgrid.State = Convert.ToString(row["State"]);
				vwclientgrid.TotalExemptionsCount = Convert.ToString(row["TotalExemptionsCnt"]);
				vwclientgrid.TotalIncomeAmount = Convert.ToString(row["TotalIncomeAmt"]);
				vwclientgrid.TotalPaymentsAmount = Convert.ToString(row["TotalPaymentsAmt"]);
				vwclientgrid.TotalTaxAmount = Convert.ToString(row["TotalTaxAmt"]);
				vwclientgrid.WagesSalariesAndTipsAmount = Convert.ToString(row["WagesSalariesAndTipsAmt"]);
				vwclientgrid.ZIPCode = Convert.ToString(row["ZIPCode"]);
				vwclientgrid.FormName = Convert.ToString(row["FormName"]);
				vwclientgrid.DaytimePhoneNumber = Convert.ToString(row["DaytimePhoneNumber"]);
				vwclientgrid.AddressLine1 = Convert.ToString(row["AddressLine1"]);
				vwclientgrid.PreparerPersonName = Convert.ToString(row["PreparerPersonName"]);
				vwclientgrid.PreparerFirmName = Convert.ToString(row["PreparerFirmName"]);
				vwclientgrid.ReturnRefundOrBalanceDue = Convert.ToString(row["ReturnRefundOrBalanceDue"]);
				vwclientgrid.PartnershipEIN = Convert.ToString(row["PartnershipEin"]);
				vwclientgrid.PartnershipName = Convert.ToString(row["PartnershipName"]);
				vwclientgrid.PartnerShipPhone = Convert.ToString(row["PartnerShipPhone"]);
				vwclientgrid.ExtEIN = Convert.ToString(row["ExtEIN"]);
				vwclientgrid.ExtName = Convert.ToString(row["ExtName"]);
				vwclientgrid.PhoneNumber = Convert.ToString(row["PhoneNumber"]);
				vwclientgrid.PrimaryCellPhoneNumber = Convert.ToString(row["PrimaryCellPhone"]);
				vwclientgrid.RefundAnticipationLoanCode = Convert.ToString(row["RefundAnticipationLoanCd"]);
				vwclientgrid.PrimaryEmailAddress = Convert.ToString(row["PrimaryEmailAddress"]);
				vwclientgrid.PrimaryWorkPhoneNumber = Convert.ToString(row["PrimaryWorkPhone"]);
				vwclientgrid.SpouseWorkPhoneNumber = Convert.ToString(row["SpouseWorkPhone"]);
				vwclientgrid.SpouseCellPhoneNumber = Convert.ToString(row["SpouseCellPhone"]);
				vwclientgrid.PreparerID = Convert.ToString(row["PreparerId"]);
				vwclientgrid.DisbursementCode = Convert.ToString(row["DisbursementCd"]);
				vwclientgrid.PartnershipEmailAddress = Convert.ToString(row["PartnershipEmail"]);
				vwclientgrid.PrincipalBusinessActivity = Convert.ToString(row["PrincipalBusinessActivity"]);
				vwclientgrid.PrincipalProductOrService = Convert.ToString(row["PrincipalProductOrService"]);
				vwclientgrid.USReturnPartnershipName = Convert.ToString(row["USReturnPartnershipName"]);
				vwclientgrid.USReturnPartnershipAddress = Convert.ToString(row["USReturnPartnershipAddress"]);
				vwclientgrid.USReturnEmployeeIDNumber = Convert.ToString(row["UsReturnEmployeeIdNumber"]);
				vwclientgrid.PartnershipZipCode = Convert.ToString(row["PartnershipZip"]);
				vwclientgrid.PartnershipCity = Convert.ToString(row["PartnershipCity"]);
				vwclientgrid.PartnershipState = Convert.ToString(row["PartnershipState"]);
				// The six columns from here down exist only in this view. Their ACK_ and Approved_
				// names carry underscores that the property names drop.
				vwclientgrid.BankAppProductStatus = Convert.ToString(row["BankAppProductStatus"]);
				vwclientgrid.AckElectronicPostMark = Convert.ToString(row["ACK_ElectronicPostMark"]);
				vwclientgrid.AckErrorMessage = Convert.ToString(row["ACK_ErrorMessage"]);
				vwclientgrid.AckErrorPath = Convert.ToString(row["ACK_ErrorPath"]);
				vwclientgrid.AckErrorValue = Convert.ToString(row["ACK_ErrorValue"]);
				vwclientgrid.ApprovedAmount = Convert.ToString(row["Approved_Amount"]);
			}
			catch (Exception e)
			{
				// Only the message is printed. The exception stops there, and the partly populated
				// model is still returned.
				System.Console.WriteLine(e.Message);
			}
			return vwclientgrid;
		}
		
		/// <summary>
		/// Deferred iterator: the SELECT of the whole view runs when enumeration starts, and again
		/// each time the sequence is enumerated afresh. It yields one mapped model per row.
		/// </summary>
		public IEnumerable<VwClientGrid> GetPage(int pageSize, int pageNumber)
		{
			string sql = $"SELECT * FROM [{TABLE_NAME}]";
			System.Data.DataTable dt = GetData(sql);
			foreach (System.Data.DataRow row in dt.Rows)
			{
				yield return ToModel(row);
			}
		}

		/// <summary>
		/// Returns what the base GetCount reports for VW_CLIENTGRID.
		/// </summary>
		public long GetSize()
		{
			return GetCount(TABLE_NAME); 
		}
		
		/// <summary>
		/// Returns the sequence produced by GetPage(0, 0).
		/// </summary>
		public IEnumerable<VwClientGrid> Search(VwClientGridFilter filter)
		{
			return GetPage(0, 0);
		}

		/// <summary>
		/// Finds a single row by its four key values. It returns null when no row matches and maps
		/// only the first row when more than one does.
		/// </summary>
		public VwClientGrid Get(
			int returnID,
			string officeID,
			string returnTypeID,
			string invoiceID
			)
		{
			string sql = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
			// returnID is an int, so it is written bare. The three string keys are escaped and
			// quoted; for example, (12, "O'K", "F", "3") gives [ReturnId] = 12 AND [OfficeID] =
			// 'O''K' AND [ReturnTypeID] = 'F' AND [InvoiceID] = '3'.
			sql += $"[ReturnId] = {returnID} AND [OfficeID] = '{Escape(officeID)}' AND [ReturnTypeID] = '{Escape(returnTypeID)}' AND [InvoiceID] = '{Escape(invoiceID)}'";
			System.Data.DataTable dt = GetData(sql);
			if (dt.Rows.Count == 0)
			{
				return null;
			}
			System.Data.DataRow row = dt.Rows[0];
			return ToModel(row);
		}

		/// <summary>
		/// Writes one model as a new row through a single INSERT, then returns null.
		/// </summary>
		public VwClientGrid Add(VwClientGrid Vwclientgrid)
		{
			StringBuilder sb = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");
			sb.Append("{ReturnId}");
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
			sb.Append("{BankAppProductStatus}");
			sb.Append("{ACK_ElectronicPostMark}");
			sb.Append("{ACK_ErrorMessage}");
			sb.Append("{ACK_ErrorPath}");
			sb.Append("{ACK_ErrorValue}");
			sb.Append("{Approved_Amount}");
			// Converts {X}{Y}{Z} into [X], [Y], [Z]. The "}{" seams are rewritten before the lone
			// braces; done in the other order, no seam would remain to insert the commas.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(") VALUES (");
			// The two int properties are emitted inside quotes like the strings, for example '12'.
			sb.Append($"'{Vwclientgrid.ReturnID.ToString()}', ");
			// Values are matched to columns purely by position. Any column added to the list above
			// needs a value appended at the same spot here.
			sb.Append($"'{Vwclientgrid.OfficeID?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.ReturnTypeID?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.InvoiceID?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.ReturnStatus?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.Status?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.EFileStatus?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.ClientID?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.AdjustedGrossIncomeAmt.ToString()}', ");
			sb.Append($"'{Vwclientgrid.AmountOwedAmt?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.City?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.IndividualReturnFilingStatusCode?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PrimaryFirstName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PrimaryLastName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PrimarySSN?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.RefundAmount?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.SpouseFirstName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.SpouseLastName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.State?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.TotalExemptionsCount?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.TotalIncomeAmount?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.TotalPaymentsAmount?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.TotalTaxAmount?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.WagesSalariesAndTipsAmount?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.ZIPCode?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.FormName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.DaytimePhoneNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.AddressLine1?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PreparerPersonName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PreparerFirmName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.ReturnRefundOrBalanceDue?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PartnershipEIN?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PartnershipName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PartnerShipPhone?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.ExtEIN?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.ExtName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PhoneNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PrimaryCellPhoneNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.RefundAnticipationLoanCode?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PrimaryEmailAddress?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PrimaryWorkPhoneNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.SpouseWorkPhoneNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.SpouseCellPhoneNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PreparerID?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.DisbursementCode?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PartnershipEmailAddress?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PrincipalBusinessActivity?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PrincipalProductOrService?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.USReturnPartnershipName?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.USReturnPartnershipAddress?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.USReturnEmployeeIDNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PartnershipZipCode?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PartnershipCity?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.PartnershipState?.Replace("'", "''")}', ");
			// These six values line up with the six extra columns appended last in the column
			// list.
			sb.Append($"'{Vwclientgrid.BankAppProductStatus?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.AckElectronicPostMark?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.AckErrorMessage?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.AckErrorPath?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.AckErrorValue?.Replace("'", "''")}', ");
			sb.Append($"'{Vwclientgrid.ApprovedAmount?.Replace("'", "''")}', ");
			// Drops the trailing ", " left by the final value so the list closes cleanly with ")".
			sb.Length -= 2;
			sb.Append(")");
			string sql = sb.ToString();
			ExecuteNonQuery(sql);
			return null;
		}

		/// <summary>
		/// Runs the single-item Add for each element in order, one statement per item, and returns
		/// the number of elements given.
		/// </summary>
		public int Add(List<VwClientGrid> list)
		{
			foreach (var item in list)
			{
				Add(item);
			}
			return list.Count;
		}
		
		/// <summary>
		/// Writes one string value into the named column of the row matching the key. Numbers are
		/// sent as quoted text too.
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
			// A ] in fieldName is doubled so the bracketed name stays one identifier, for example
			// x]y becomes [x]]y]. A null value is written as ''.
			string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{Escape(value)}' WHERE ";
			sql += $"[ReturnId] = {returnID} AND [OfficeID] = '{Escape(officeID)}' AND [ReturnTypeID] = '{Escape(returnTypeID)}' AND [InvoiceID] = '{Escape(invoiceID)}'";
			ExecuteNonQuery(sql);
		}
		
		public void UpdateField(
			int returnID,
			string officeID,
			string returnTypeID,
			string invoiceID,
			ChangeRequest change
			)
		{
			// Forwards the change's FieldName and Data to the string overload.
			UpdateField(returnID, officeID, returnTypeID, invoiceID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Runs one UPDATE per entry in FieldUpdates, reading each value from update.Item with
		/// GetValue. The statements are not grouped, so earlier ones remain if a later one fails.
		/// </summary>
		public void Update(
			int returnID,
			string officeID,
			string returnTypeID,
			string invoiceID,
			BatchUpdateModel<VwClientGrid> update
			)
		{
			foreach (var field in update.FieldUpdates)
			{
				UpdateField(returnID, officeID, returnTypeID, invoiceID, field, update.Item.GetValue(field));
			}
		}
		
		/// <summary>
		/// Deletes the rows matching the four key values, filtering exactly as Get does.
		/// </summary>
		public void Delete(
			int returnID,
			string officeID,
			string returnTypeID,
			string invoiceID
			)
			{
				string sql = $"DELETE FROM [{TABLE_NAME}] WHERE ";
				sql += $"[ReturnId] = {returnID} AND [OfficeID] = '{Escape(officeID)}' AND [ReturnTypeID] = '{Escape(returnTypeID)}' AND [InvoiceID] = '{Escape(invoiceID)}'";
				ExecuteNonQuery(sql);
			}

	}

}
