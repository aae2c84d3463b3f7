/*
 * Maps rows of the OFFICE_EFIN_CHANGE_LOG table to OfficeEfinChangeLog models and back. Each
 * SELECT, INSERT, UPDATE and DELETE is built as SQL text and passed to GetData or ExecuteNonQuery
 * from BaseSQLTable. Reads go through ToModel, which converts one DataRow per call, and writes put
 * every value in quotes as text. Rows are addressed by the pair OFFICE_EFIN_CHANGE_LOGID and
 * OFFICEID, so Get, UpdateField, Update and Delete all take both ids.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class OfficeEfinChangeLogDB : BaseSQLTable
    {
		/// <summary>
		/// Only GetSize and UpdateField read this constant; the other statements spell the table
		/// name inline, so a rename has to change both places.
		/// </summary>
		public const string TABLE_NAME = $"OFFICE_EFIN_CHANGE_LOG";
		
		/// <summary>
		/// Columns are read by name, so a missing column throws. The catch prints the message and
		/// still returns the object, with the fields set before the failure and defaults for the
		/// rest. A NULL text column comes back as an empty string through Convert.ToString.
		/// </summary>
		private OfficeEfinChangeLog ToModel(DataRow row)
        {
            OfficeEfinChangeLog o = new OfficeEfinChangeLog();

		try
		{
            o.OfficeEfinChangeLogID = Convert.ToInt32(DbValue(row["OFFICE_EFIN_CHANGE_LOGID"]));
            o.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
            o.CurrentEfin = Convert.ToString(row["CURRENT_EFIN"]);
            o.NewEfin = Convert.ToString(row["NEW_EFIN"]);
            o.AddInt = Convert.ToString(row["ADDINT"]);
            o.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
            o.UpdateInt = Convert.ToString(row["UPDINT"]);
            o.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
            o.Notes = Convert.ToString(row["NOTES"]);
        }
		catch (Exception ex)
		{
			Console.WriteLine(ex.Message);
		}

			return o;
        }
		
		/// <summary>
		/// Runs as an iterator, so the SELECT runs only when enumeration starts and again on each
		/// new enumeration. It then yields one model per row of the whole table.
		/// </summary>
		public IEnumerable<OfficeEfinChangeLog> GetPage(int pageSize, int pageNumber)
		{
			string sql = "SELECT * FROM [OFFICE_EFIN_CHANGE_LOG]";
			DataTable dt = GetData(sql);
			
			foreach (DataRow row in dt.Rows) 
			{
				yield return ToModel(row);
			}
		}

        public long GetSize()
        {
			return GetCount(TABLE_NAME);
		}		

		public IEnumerable<OfficeEfinChangeLog> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.OfficeEfinChangeLog filter)
		{
			return GetPage(0, 0);
		}

		public OfficeEfinChangeLog Get(int officeEfinChangeLogID,int officeID)
		{
			string sql = "SELECT * FROM [OFFICE_EFIN_CHANGE_LOG] WHERE ";
			
			// Both ids are ints, so they go into the WHERE clause unquoted; for ids 7 and 12 the
			// clause reads [OFFICE_EFIN_CHANGE_LOGID] = 7 AND [OFFICEID] = 12.
			sql += $"[OFFICE_EFIN_CHANGE_LOGID] = {officeEfinChangeLogID} AND [OFFICEID] = {officeID}";
			DataTable dt = GetData(sql);

			// No match gives null; if several rows match, only the first is mapped.
			if (dt.Rows.Count == 0)
			{
				return null;
			}

			DataRow row = dt.Rows[0];

			return ToModel(row);
		}
		
		public OfficeEfinChangeLog Add(OfficeEfinChangeLog Officeefinchangelog)
		{
			StringBuilder sb = new StringBuilder("INSERT INTO [OFFICE_EFIN_CHANGE_LOG] (");
                        // Each column goes in as {NAME}, because doubled braces in an interpolated
                        // string produce single braces.
                        sb.Append($"{{OFFICE_EFIN_CHANGE_LOGID}}");
                        sb.Append($"{{OFFICEID}}");
                        sb.Append($"{{CURRENT_EFIN}}");
			sb.Append($"{{NEW_EFIN}}");
			sb.Append($"{{ADDINT}}");
			sb.Append($"{{ADDDTE}}");
			sb.Append($"{{UPDINT}}");
			sb.Append($"{{UPDDTE}}");
			sb.Append($"{{NOTES}}");
			// Turns the braces into a bracketed list, so {A}{B} becomes [A], [B]. It must run
			// before any value is appended, because Replace covers the whole builder and would
			// also rewrite braces inside the data.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(") VALUES (");
			sb.Append($"'{Officeefinchangelog.OfficeEfinChangeLogID.ToString()}', ");
			sb.Append($"'{Officeefinchangelog.OfficeID.ToString()}', ");
			// Single quotes are doubled, so it's is written 'it''s'; a null string becomes the
			// empty literal ''.
			sb.Append($"'{Officeefinchangelog.CurrentEfin?.Replace("'", "''")}', ");
			sb.Append($"'{Officeefinchangelog.NewEfin?.Replace("'", "''")}', ");
			sb.Append($"'{Officeefinchangelog.AddInt?.Replace("'", "''")}', ");
			// Dates are written to whole seconds with a literal T between date and time, so any
			// fraction of a second is dropped.
			sb.Append($"'{Officeefinchangelog.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Officeefinchangelog.UpdateInt?.Replace("'", "''")}', ");
			sb.Append($"'{Officeefinchangelog.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Officeefinchangelog.Notes?.Replace("'", "''")}', ");
			// Removes the ", " left after the last value so the list can be closed.
			sb.Length -= 2;
			sb.Append(")");
			
			string sql = sb.ToString();

			this.ExecuteNonQuery(sql);
			return null;
		}
		
		
		public int Add(List<OfficeEfinChangeLog> list)
		{
			foreach (OfficeEfinChangeLog item in list)
			{
				Add (item);
			}

			return list.Count;
		}

		public void UpdateField(int officeEfinChangeLogID,int officeID,string fieldName, string value)
		{
			string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			sql += $"[OFFICE_EFIN_CHANGE_LOGID] = {officeEfinChangeLogID} AND [OFFICEID] = {officeID}";
			this.ExecuteNonQuery(sql);
		}	

		public void UpdateField(int officeEfinChangeLogID,int officeID,ChangeRequest change)
		{
			UpdateField(officeEfinChangeLogID,officeID,change.FieldName, change.Data);
		}	

		public void Update(int officeEfinChangeLogID,int officeID, BatchUpdateModel<OfficeEfinChangeLog> update)
		{
			foreach (string fieldName in update.FieldUpdates)
			{
				UpdateField(officeEfinChangeLogID,officeID,fieldName, update.Item.GetValue(fieldName));
			}
		}	
		
		

		public void Delete(int officeEfinChangeLogID,int officeID)
		{
			string sql = "DELETE FROM [OFFICE_EFIN_CHANGE_LOG] WHERE ";
			
			sql += $"[OFFICE_EFIN_CHANGE_LOGID] = {officeEfinChangeLogID} AND [OFFICEID] = {officeID}";
			this.ExecuteNonQuery(sql);
		}
	}
}
