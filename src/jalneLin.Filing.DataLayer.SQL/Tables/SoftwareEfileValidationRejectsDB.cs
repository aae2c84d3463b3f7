/*
 * Reads and writes SOFTWARE_EFILE_VALIDATION_REJECTS rows as SoftwareEfileValidationRejects
 * models, building each SQL statement as text and running it through the inherited GetData or
 * ExecuteNonQuery. A row is addressed by three integers together: its own ID, OFFICEID and
 * RETURNID. Get, UpdateField, Update and Delete all take these three in that order. Inserts list
 * every column explicitly, including the ID, so the key values are taken from the model.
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
	public class SoftwareEfileValidationRejectsDB : BaseSQLTable
	{
		/* Constants */
		public const string TABLE_NAME = "SOFTWARE_EFILE_VALIDATION_REJECTS";
	
	
		/* Methods */
		private SoftwareEfileValidationRejects ToModel(DataRow row)
		{
			SoftwareEfileValidationRejects model = new SoftwareEfileValidationRejects();
			try
			{
                // The three integer key columns and both dates pass through DbValue before
                // conversion. A failing conversion is written to the console, and the partly
                // filled model is still returned.
                model.SoftwareEfileValidationRejectsID = System.Convert.ToInt32(DbValue(row["SOFTWARE_EFILE_VALIDATION_REJECTSID"]));
                model.OfficeID = System.Convert.ToInt32(DbValue(row["OFFICEID"]));
                model.ReturnID = System.Convert.ToInt32(DbValue(row["RETURNID"]));
                model.RejectCode = System.Convert.ToString(row["REJECT_CODE"]);
                model.RejectDescription = System.Convert.ToString(row["REJECT_DESCRIPTION"]);
                model.DataRejected = System.Convert.ToString(row["DATA_REJECTED"]);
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
	
		/// <summary>
		/// A deferred iterator: the query runs when enumeration starts, and again on each new
		/// enumeration.
		/// </summary>
		public IEnumerable<SoftwareEfileValidationRejects> GetPage(int pageSize, int pageNumber)
		{
			string sql = @"SELECT * FROM [SOFTWARE_EFILE_VALIDATION_REJECTS]";
			DataTable table = GetData(sql);

			foreach (DataRow row in table.Rows)
			{
				yield return ToModel(row);
			}
		}
		
		public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}
		
		public IEnumerable<SoftwareEfileValidationRejects> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.SoftwareEfileValidationRejects filter)
		{
			return GetPage(0, 0);
		}
	
		/// <summary>
		/// All three values must match for a row to be returned. Null comes back when none does,
		/// and only the first of several matches is mapped.
		/// </summary>
		public SoftwareEfileValidationRejects Get(int softwareEfileValidationRejectsID, int officeID, int returnID)
		{
			string sql = @"SELECT * FROM [SOFTWARE_EFILE_VALIDATION_REJECTS] WHERE ";
				   sql += $"[SOFTWARE_EFILE_VALIDATION_REJECTSID] = {softwareEfileValidationRejectsID} AND [OFFICEID] = {officeID} AND [RETURNID] = {returnID}";
			
			DataTable table = this.GetData(sql);

			if (table.Rows.Count == 0)
			{
				return null;
			}

			DataRow row = table.Rows[0];
			return ToModel(row);
		}

		public SoftwareEfileValidationRejects Add(SoftwareEfileValidationRejects Softwareefilevalidationrejects)
		{
			StringBuilder value = new StringBuilder("INSERT INTO [SOFTWARE_EFILE_VALIDATION_REJECTS] (");
			
			
			
			/* Populate Values */
            value.Append("{SOFTWARE_EFILE_VALIDATION_REJECTSID}");
            value.Append("{OFFICEID}");
            value.Append("{RETURNID}");
            value.Append("{REJECT_CODE}");
            value.Append("{REJECT_DESCRIPTION}");
            value.Append("{DATA_REJECTED}");
            value.Append("{ADDINT}");
            value.Append("{ADDDTE}");
            value.Append("{UPDINT}");
            value.Append("{UPDDTE}");
            value.Append("{NOTES}");
            value.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			value.Append(") VALUES (");
			
			
			value.Append($"'{Softwareefilevalidationrejects.SoftwareEfileValidationRejectsID.ToString()}', ");
			value.Append($"'{Softwareefilevalidationrejects.OfficeID.ToString()}', ");
			value.Append($"'{Softwareefilevalidationrejects.ReturnID.ToString()}', ");
			value.Append($"'{Softwareefilevalidationrejects.RejectCode?.Replace("'", "''")}', ");
			value.Append($"'{Softwareefilevalidationrejects.RejectDescription?.Replace("'", "''")}', ");
			value.Append($"'{Softwareefilevalidationrejects.DataRejected?.Replace("'", "''")}', ");
			value.Append($"'{Softwareefilevalidationrejects.AddInt?.Replace("'", "''")}', ");
			value.Append($"'{Softwareefilevalidationrejects.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			value.Append($"'{Softwareefilevalidationrejects.UpdateInt?.Replace("'", "''")}', ");
			value.Append($"'{Softwareefilevalidationrejects.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			value.Append($"'{Softwareefilevalidationrejects.Notes?.Replace("'", "''")}', ");
			// Drops the trailing ", " after the last value, so ...'note', becomes ...'note' before
			// ")" closes the list.
			value.Length -= 2;
			value.Append(")");
			string sql = value.ToString();

			this.ExecuteNonQuery(sql);
            return null;
		}
		
		/// <summary>
		/// Inserts the items one by one in list order and returns the list's length rather than a
		/// count from the database. An empty list sends nothing and returns 0.
		/// </summary>
		public int Add(List<SoftwareEfileValidationRejects> list)
		{
			foreach (var item in list)
			{
				Add(item);
			}
		
			return list.Count;
		}
	
		public void UpdateField(int softwareEfileValidationRejectsID, int officeID, int returnID, string fieldName, string value)
		{
			// Closing brackets in fieldName are doubled so the name stays one bracketed
			// identifier; for example, A]B becomes [A]]B]. The value is always sent as a quoted
			// string with apostrophes doubled, whatever the column type.
			string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
				   sql += $"[SOFTWARE_EFILE_VALIDATION_REJECTSID] = {softwareEfileValidationRejectsID} AND [OFFICEID] = {officeID} AND [RETURNID] = {returnID}";
			
			this.ExecuteNonQuery(sql);
		}

		/// <summary>
		/// Unpacks a ChangeRequest into its FieldName and Data and defers to the string overload,
		/// so the same quoting applies.
		/// </summary>
		public void UpdateField(int softwareEfileValidationRejectsID, int officeID, int returnID, ChangeRequest change)
		{
			this.UpdateField(softwareEfileValidationRejectsID, officeID, returnID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Sends one UPDATE per name in FieldUpdates, each taking its value from
		/// update.Item.GetValue with that name. Three listed fields mean three separate statements
		/// against the same row key.
		/// </summary>
		public void Update(int softwareEfileValidationRejectsID, int officeID, int returnID, BatchUpdateModel<SoftwareEfileValidationRejects> update)
		{
			foreach (string key in update.FieldUpdates)
			{ 
				this.UpdateField(softwareEfileValidationRejectsID, officeID, returnID, key, update.Item.GetValue(key)); 
			}
		}

		/// <summary>
		/// Removes whatever rows match all three key values; an unmatched key sends a statement
		/// that affects no rows.
		/// </summary>
		public void Delete(int softwareEfileValidationRejectsID, int officeID, int returnID)
		{
			string sql = @"DELETE FROM [SOFTWARE_EFILE_VALIDATION_REJECTS] WHERE ";
			       sql += $"[SOFTWARE_EFILE_VALIDATION_REJECTSID] = {softwareEfileValidationRejectsID} AND [OFFICEID] = {officeID} AND [RETURNID] = {returnID}";
			
			this.ExecuteNonQuery(sql);
		}
	}
}
