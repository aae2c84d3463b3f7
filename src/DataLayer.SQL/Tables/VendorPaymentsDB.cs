/*
 * Maps [VENDOR_PAYMENTS] rows to and from VendorPayments models, keyed by the integer
 * VENDOR_PAYMENTSID. ToModel reads sixteen columns, converting numbers and dates through DbValue
 * and text directly. Add writes the same sixteen columns in matching order as quoted literals,
 * formatting the amount with the invariant culture and dates in ISO 8601. Updates and deletes are
 * single statements keyed on the ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class VendorPaymentsDB : BaseSQLTable 
    { 
		public const string TABLE_NAME = "VENDOR_PAYMENTS";

       	private VendorPayments ToModel(DataRow row)
        {
			VendorPayments model = new VendorPayments();
			try
			{
				// A failing column is logged and the partly filled model is returned.
				model.VendorPaymentsID = Convert.ToInt32(DbValue(row["VENDOR_PAYMENTSID"]));
				model.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
				model.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
				model.PaymentType = Convert.ToString(row["PAYMENT_TYPE"]);
				model.PayTo = Convert.ToString(row["PAY_TO"]);
				// PAYMENT_AMOUNT is read as a single-precision float.
				model.PaymentAmount = Convert.ToSingle(DbValue(row["PAYMENT_AMOUNT"]));
				model.CheckNumber = Convert.ToString(row["CHECK_NUMBER"]);
				model.AchNumber = Convert.ToString(row["ACH_NUMBER"]);
				model.ConfirmationNumber = Convert.ToString(row["CONFIRMATION_NUMBER"]);
				model.WireTransferNumber = Convert.ToString(row["WIRE_TRANSFER_NUMBER"]);
				model.AddInt = Convert.ToString(row["ADDINT"]);
				model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
				model.UpdateInt = Convert.ToString(row["UPDINT"]);
				model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
				model.Notes = Convert.ToString(row["NOTES"]);
				model.Comments = Convert.ToString(row["COMMENTS"]);
			} catch (System.Exception e)
            {
				System.Console.WriteLine(e.Message);
			}
			
			return model;
        }


		
        /// <summary>
        /// Lazy iterator: the SELECT of the whole table runs when enumeration starts and again each
        /// time it is restarted.
        /// </summary>
        public IEnumerable<VendorPayments> GetPage(int pageSize, int pageNumber)
        {
			string SQL = "SELECT * FROM [VENDOR_PAYMENTS]";

			DataTable table = GetData(SQL);

			foreach( DataRow row in table.Rows)
            {
				yield return ToModel(row);
            }
		}

		public long GetSize()
        {
			return GetCount(TABLE_NAME);
		}

        public IEnumerable<VendorPayments> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.VendorPayments filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// The integer ID is interpolated directly; no match returns null, several matches return
        /// the first.
        /// </summary>
        public VendorPayments Get(int vendorPaymentsID)
        {
			string SQL = $"SELECT * FROM [VENDOR_PAYMENTS] WHERE ";
			SQL += $"[VENDOR_PAYMENTSID] = {vendorPaymentsID}";


			DataTable table = GetData(SQL);

			if (table.Rows.Count == 0)
				return null;

			DataRow row = table.Rows[0];
			return ToModel(row);
		}

		/// <summary>
		/// The sixteen columns and sixteen values are positional pairs, so any column change must
		/// be made in both lists. The method returns null.
		/// </summary>
		public VendorPayments Add(VendorPayments Vendorpayments)
        {
			StringBuilder SQL = new StringBuilder("INSERT INTO [VENDOR_PAYMENTS] (");
			SQL.Append("{VENDOR_PAYMENTSID}");
			SQL.Append("{PROCSTAT}");
			SQL.Append("{PROCDTE}");
			SQL.Append("{PAYMENT_TYPE}");
			SQL.Append("{PAY_TO}");
			SQL.Append("{PAYMENT_AMOUNT}");
			SQL.Append("{CHECK_NUMBER}");
			SQL.Append("{ACH_NUMBER}");
			SQL.Append("{CONFIRMATION_NUMBER}");
			SQL.Append("{WIRE_TRANSFER_NUMBER}");
			SQL.Append("{ADDINT}");
			SQL.Append("{ADDDTE}");
			SQL.Append("{UPDINT}");
			SQL.Append("{UPDDTE}");
			SQL.Append("{NOTES}");
			SQL.Append("{COMMENTS}");
			// Must run before values are appended, since it rewrites every brace in the builder.
			SQL.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			SQL.Append(") VALUES (");

			SQL.Append($"'{Vendorpayments.VendorPaymentsID.ToString()}', ");
			SQL.Append($"'{Vendorpayments.ProcessStatus?.Replace("'", "''")}', ");
			SQL.Append($"'{Vendorpayments.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
			SQL.Append($"'{Vendorpayments.PaymentType?.Replace("'", "''")}', ");
			SQL.Append($"'{Vendorpayments.PayTo?.Replace("'", "''")}', ");
			// Formats the amount with the invariant culture so the decimal separator is always a
			// dot; under a comma-decimal culture such as de-DE, 12.5 would otherwise become 12,5
			// and break the literal.
			SQL.Append($"'{Vendorpayments.PaymentAmount.ToString(System.Globalization.CultureInfo.InvariantCulture)}', ");
			SQL.Append($"'{Vendorpayments.CheckNumber?.Replace("'", "''")}', ");
			SQL.Append($"'{Vendorpayments.AchNumber?.Replace("'", "''")}', ");
			SQL.Append($"'{Vendorpayments.ConfirmationNumber?.Replace("'", "''")}', ");
			SQL.Append($"'{Vendorpayments.WireTransferNumber?.Replace("'", "''")}', ");
			SQL.Append($"'{Vendorpayments.AddInt?.Replace("'", "''")}', ");
			SQL.Append($"'{Vendorpayments.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			SQL.Append($"'{Vendorpayments.UpdateInt?.Replace("'", "''")}', ");
			SQL.Append($"'{Vendorpayments.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			SQL.Append($"'{Vendorpayments.Notes?.Replace("'", "''")}', ");
			SQL.Append($"'{Vendorpayments.Comments?.Replace("'", "''")}', ");
			// Trims the ", " after COMMENTS before closing the list.
			SQL.Length -= 2;
			SQL.Append(")");

			string SQLQuery = SQL.ToString();

			ExecuteNonQuery(SQLQuery);

			return null;
		}

        /// <summary>
        /// Returns how many items were passed, not rows confirmed inserted; an exception leaves
        /// earlier inserts in place.
        /// </summary>
        public int Add(List<VendorPayments> list)
        {
            foreach (var Vendorpayments in list)
                Add(Vendorpayments);
            return list.Count;
		}

		#region "Updates"

		/// <summary>
		/// The value arrives as text and is quoted, so numeric columns such as PAYMENT_AMOUNT rely
		/// on SQL Server converting the string.
		/// </summary>
		public void UpdateField(int vendorPaymentsID, string fieldName, string value)
        {
			string SQL = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			SQL += $"[VENDOR_PAYMENTSID] = {vendorPaymentsID}";
			ExecuteNonQuery(SQL);
		}

		public void UpdateField(int vendorPaymentsID, ChangeRequest change)
        {
			UpdateField(vendorPaymentsID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Sends one UPDATE per listed field, reading each value through update.Item.GetValue.
		/// </summary>
		public void Update(int vendorPaymentsID, BatchUpdateModel<VendorPayments> update)
        {
			foreach (string field in update.FieldUpdates)
            {
				UpdateField(vendorPaymentsID, field, update.Item.GetValue(field));
			}
        }
		#endregion

		/// <summary>
		/// Removes the row or rows with this VENDOR_PAYMENTSID.
		/// </summary>
		public void Delete(int vendorPaymentsID)
        {
			string SQL = $"DELETE FROM [VENDOR_PAYMENTS] WHERE ";
			SQL += $"[VENDOR_PAYMENTSID] = {vendorPaymentsID}";
			ExecuteNonQuery(SQL);
		}
	}
}
