/*
 * Maps SOFTWARE_PACKAGE_CODES rows to SoftwarePackageCodes models, keyed by the single integer
 * SOFTWARE_PACKAGE_CODESID. Queries are built as SQL text and run through the inherited GetData,
 * GetCount and ExecuteNonQuery. Reads pass each fetched row through ToModel, and writes send one
 * statement per inserted row or per updated field.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	public class SoftwarePackageCodesDB : BaseSQLTable
	{
		/* Constants */
		public const string TABLE_NAME = "SOFTWARE_PACKAGE_CODES";
	
	
		/* Methods */
		private SoftwarePackageCodes ToModel(DataRow row)
		{
			SoftwarePackageCodes model = new SoftwarePackageCodes();
			// ACTIVE and ALREADY_USED are read as strings, not booleans, and Add writes them back
			// the same way. Only the ID and the two dates go through DbValue.
			try
			{
                model.SoftwarePackageCodesID = System.Convert.ToInt32(DbValue(row["SOFTWARE_PACKAGE_CODESID"]));
                model.PackageCode = System.Convert.ToString(row["PACKAGE_CODE"]);
                model.Active = System.Convert.ToString(row["ACTIVE"]);
                model.AlreadyUsed = System.Convert.ToString(row["ALREADY_USED"]);
                model.AddInt = System.Convert.ToString(row["ADDINT"]);
                model.AddDate = System.Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = System.Convert.ToString(row["UPDINT"]);
                model.UpdateDate = System.Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Notes = System.Convert.ToString(row["NOTES"]);
			}
			catch (System.Exception ex)
			{
                System.Console.WriteLine(ex.Message);
			}

			return model;
		}
	
		public IEnumerable<SoftwarePackageCodes> GetPage(int pageSize, int pageNumber)
		{
			string sql = @"SELECT * FROM [SOFTWARE_PACKAGE_CODES]";
			DataTable table = GetData(sql);

			foreach (DataRow row in table.Rows)
			{
				yield return ToModel(row);
			}
		}
		
		/// <summary>
		/// Counts through the inherited GetCount with TABLE_NAME, the same name the statements here
		/// spell out literally.
		/// </summary>
		public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}
		
		public IEnumerable<SoftwarePackageCodes> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.SoftwarePackageCodes filter)
		{
			return GetPage(0, 0);
		}
	
		public SoftwarePackageCodes Get(int softwarePackageCodesID)
		{
			string sql = @"SELECT * FROM [SOFTWARE_PACKAGE_CODES] WHERE ";
				   sql += $"[SOFTWARE_PACKAGE_CODESID] = {softwarePackageCodesID}";
			
			DataTable table = this.GetData(sql);

			// No matching row gives null; with several matches, only the first is mapped.
			if (table.Rows.Count == 0)
			{
				return null;
			}

			DataRow row = table.Rows[0];
			return ToModel(row);
		}

		public SoftwarePackageCodes Add(SoftwarePackageCodes Softwarepackagecodes)
		{
			StringBuilder value = new StringBuilder("INSERT INTO [SOFTWARE_PACKAGE_CODES] (");
			
			
			
			/* Populate Values */
            value.Append("{SOFTWARE_PACKAGE_CODESID}");
            // The braced names become a bracketed, comma-separated list below. Keep this order
            // equal to the VALUES order, or values land in the wrong columns.
            value.Append("{PACKAGE_CODE}");
            value.Append("{ACTIVE}");
            value.Append("{ALREADY_USED}");
            value.Append("{ADDINT}");
            value.Append("{ADDDTE}");
            value.Append("{UPDINT}");
            value.Append("{UPDDTE}");
            value.Append("{NOTES}");
            value.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			value.Append(") VALUES (");
			
			
			value.Append($"'{Softwarepackagecodes.SoftwarePackageCodesID.ToString()}', ");
			// Apostrophes are doubled so each value stays one string literal; for example, a code
			// ab'c is written 'ab''c'.
			value.Append($"'{Softwarepackagecodes.PackageCode?.Replace("'", "''")}', ");
			value.Append($"'{Softwarepackagecodes.Active?.Replace("'", "''")}', ");
			value.Append($"'{Softwarepackagecodes.AlreadyUsed?.Replace("'", "''")}', ");
			value.Append($"'{Softwarepackagecodes.AddInt?.Replace("'", "''")}', ");
			// Dates are written as yyyy-MM-ddTHH:mm:ss, so fractions of a second are dropped and
			// no time zone is recorded.
			value.Append($"'{Softwarepackagecodes.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			value.Append($"'{Softwarepackagecodes.UpdateInt?.Replace("'", "''")}', ");
			value.Append($"'{Softwarepackagecodes.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			value.Append($"'{Softwarepackagecodes.Notes?.Replace("'", "''")}', ");
			value.Length -= 2;
			value.Append(")");
			string sql = value.ToString();

			this.ExecuteNonQuery(sql);
            return null;
		}
		
		/// <summary>
		/// Calls Add once per item, in order, and returns list.Count. A null list throws on the
		/// foreach.
		/// </summary>
		public int Add(List<SoftwarePackageCodes> list)
		{
			foreach (var item in list)
			{
				Add(item);
			}
		
			return list.Count;
		}
	
		public void UpdateField(int softwarePackageCodesID, string fieldName, string value)
		{
			// The column name is bracketed with any ] doubled, and the value is always quoted text
			// with apostrophes doubled.
			string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
				   sql += $"[SOFTWARE_PACKAGE_CODESID] = {softwarePackageCodesID}";
			
			this.ExecuteNonQuery(sql);
		}

		public void UpdateField(int softwarePackageCodesID, ChangeRequest change)
		{
			this.UpdateField(softwarePackageCodesID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Sends one UPDATE per FieldUpdates name, with each value fetched from
		/// update.Item.GetValue by that name.
		/// </summary>
		public void Update(int softwarePackageCodesID, BatchUpdateModel<SoftwarePackageCodes> update)
		{
			foreach (string key in update.FieldUpdates)
			{ 
				this.UpdateField(softwarePackageCodesID, key, update.Item.GetValue(key)); 
			}
		}

		/// <summary>
		/// Deletes by ID alone; an unmatched ID removes nothing.
		/// </summary>
		public void Delete(int softwarePackageCodesID)
		{
			string sql = @"DELETE FROM [SOFTWARE_PACKAGE_CODES] WHERE ";
			       sql += $"[SOFTWARE_PACKAGE_CODESID] = {softwarePackageCodesID}";
			
			this.ExecuteNonQuery(sql);
		}
	}
}
