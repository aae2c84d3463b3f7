/*
 * Maps rows of the [VENDOR_CODES] table to and from VendorCodes models, addressed by the single
 * integer VENDOR_CODESID. Reads load a DataTable through GetData and convert each row with
 * ToModel. Inserts, updates and deletes are built as SQL text with quoted literals and sent
 * through ExecuteNonQuery. The list Add and batch Update repeat the single-row operations.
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
    public class VendorCodesDB : BaseSQLTable 
    { 
		/// <summary>
		/// Used by GetSize and UpdateField; other statements repeat the name literally.
		/// </summary>
		public const string TABLE_NAME = "VENDOR_CODES";

       	/// <summary>
       	/// Text columns become empty strings on DBNull via Convert.ToString; the ID and date
       	/// columns pass through DbValue first.
       	/// </summary>
       	private VendorCodes ToModel(DataRow row)
        {
			VendorCodes model = new VendorCodes();
			// A failure partway is logged and the model returns with later fields at their
			// defaults.
			try
			{
				model.VendorCodesID = Convert.ToInt32(DbValue(row["VENDOR_CODESID"]));
				model.VendorCode = Convert.ToString(row["VENDOR_CODE"]);
				model.Assigned = Convert.ToString(row["ASSIGNED"]);
				model.AddInt = Convert.ToString(row["ADDINT"]);
				model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
				model.UpdateInt = Convert.ToString(row["UPDINT"]);
				model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
				model.Comments = Convert.ToString(row["COMMENTS"]);
				model.Notes = Convert.ToString(row["NOTES"]);
			} catch (System.Exception e)
            {
				System.Console.WriteLine(e.Message);
			}
			
			return model;
        }


		
        /// <summary>
        /// Each enumeration re-queries the whole table; nothing is fetched until the first
        /// MoveNext.
        /// </summary>
        public IEnumerable<VendorCodes> GetPage(int pageSize, int pageNumber)
        {
			string SQL = "SELECT * FROM [VENDOR_CODES]";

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

        public IEnumerable<VendorCodes> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.VendorCodes filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// Returns the first row with this ID, or null when there is none.
        /// </summary>
        public VendorCodes Get(int vendorCodesID)
        {
			string SQL = $"SELECT * FROM [VENDOR_CODES] WHERE ";
			SQL += $"[VENDOR_CODESID] = {vendorCodesID}";


			DataTable table = GetData(SQL);

			if (table.Rows.Count == 0)
				return null;

			DataRow row = table.Rows[0];
			return ToModel(row);
		}

		public VendorCodes Add(VendorCodes Vendorcodes)
        {
			StringBuilder SQL = new StringBuilder("INSERT INTO [VENDOR_CODES] (");
			SQL.Append("{VENDOR_CODESID}");
			SQL.Append("{VENDOR_CODE}");
			SQL.Append("{ASSIGNED}");
			SQL.Append("{ADDINT}");
			SQL.Append("{ADDDTE}");
			SQL.Append("{UPDINT}");
			SQL.Append("{UPDDTE}");
			SQL.Append("{COMMENTS}");
			SQL.Append("{NOTES}");
			// Converts the nine brace-wrapped names into a bracketed, comma-separated column list;
			// the order must match the values below.
			SQL.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			SQL.Append(") VALUES (");

			SQL.Append($"'{Vendorcodes.VendorCodesID.ToString()}', ");
			SQL.Append($"'{Vendorcodes.VendorCode?.Replace("'", "''")}', ");
			SQL.Append($"'{Vendorcodes.Assigned?.Replace("'", "''")}', ");
			SQL.Append($"'{Vendorcodes.AddInt?.Replace("'", "''")}', ");
			// Dates use a culture-independent ISO 8601 pattern with seconds precision.
			SQL.Append($"'{Vendorcodes.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			SQL.Append($"'{Vendorcodes.UpdateInt?.Replace("'", "''")}', ");
			SQL.Append($"'{Vendorcodes.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			SQL.Append($"'{Vendorcodes.Comments?.Replace("'", "''")}', ");
			SQL.Append($"'{Vendorcodes.Notes?.Replace("'", "''")}', ");
			// Drops the trailing ", " after NOTES so the list closes cleanly.
			SQL.Length -= 2;
			SQL.Append(")");

			string SQLQuery = SQL.ToString();

			ExecuteNonQuery(SQLQuery);

			return null;
		}

        /// <summary>
        /// Returns list.Count whatever the database reports; a throwing insert aborts the remaining
        /// items.
        /// </summary>
        public int Add(List<VendorCodes> list)
        {
            foreach (var Vendorcodes in list)
                Add(Vendorcodes);
            return list.Count;
		}

		#region "Updates"

		/// <summary>
		/// fieldName has ] doubled inside brackets; value is always sent as a quoted string.
		/// </summary>
		public void UpdateField(int vendorCodesID, string fieldName, string value)
        {
			string SQL = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			SQL += $"[VENDOR_CODESID] = {vendorCodesID}";
			ExecuteNonQuery(SQL);
		}

		public void UpdateField(int vendorCodesID, ChangeRequest change)
        {
			UpdateField(vendorCodesID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Each listed field becomes its own UPDATE against the same VENDOR_CODESID.
		/// </summary>
		public void Update(int vendorCodesID, BatchUpdateModel<VendorCodes> update)
        {
			foreach (string field in update.FieldUpdates)
            {
				UpdateField(vendorCodesID, field, update.Item.GetValue(field));
			}
        }
		#endregion

		/// <summary>
		/// Removes the row or rows with this ID.
		/// </summary>
		public void Delete(int vendorCodesID)
        {
			string SQL = $"DELETE FROM [VENDOR_CODES] WHERE ";
			SQL += $"[VENDOR_CODESID] = {vendorCodesID}";
			ExecuteNonQuery(SQL);
		}
	}
}
