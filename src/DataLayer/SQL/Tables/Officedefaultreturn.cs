/*
 * Stores one Name and Data pair per office in the OfficeDefaultReturn table, keyed by OfficeId
 * alone. Each method builds its SQL as text and runs it through GetData or ExecuteNonQuery from
 * BaseSQLTable, and ToModel converts returned rows to Officedefaultreturn models.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class OfficedefaultreturnDB : BaseSQLTable
    {
		public const string TABLE_NAME = $"OfficeDefaultReturn";
		
		/// <summary>
		/// OfficeId goes through DbValue before the int conversion, while Name and Data are taken
		/// with Convert.ToString, so NULLs read as empty strings. Exceptions are printed and the
		/// partial model is returned.
		/// </summary>
		private Officedefaultreturn ToModel(DataRow row)
        {
            Officedefaultreturn o = new Officedefaultreturn();

		try
		{
            o.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
            o.Name = Convert.ToString(row["Name"]);
            o.Data = Convert.ToString(row["Data"]);
        }
		catch (Exception ex)
		{
			Console.WriteLine(ex.Message);
		}

			return o;
        }
		
		public IEnumerable<Officedefaultreturn> GetPage(int pageSize, int pageNumber)
		{
			string sql = "SELECT * FROM [OfficeDefaultReturn]";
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

		public IEnumerable<Officedefaultreturn> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Officedefaultreturn filter)
		{
			return GetPage(0, 0);
		}

		/// <summary>
		/// The WHERE clause holds only OfficeId, so if an office had more than one row, only the
		/// first would be returned.
		/// </summary>
		public Officedefaultreturn Get(int officeID)
		{
			string sql = "SELECT * FROM [OfficeDefaultReturn] WHERE ";
			
			sql += $"[OfficeId] = {officeID}";
			DataTable dt = GetData(sql);

			if (dt.Rows.Count == 0)
			{
				return null;
			}

			DataRow row = dt.Rows[0];

			return ToModel(row);
		}
		
		public Officedefaultreturn Add(Officedefaultreturn Officedefaultreturn)
		{
			StringBuilder sb = new StringBuilder("INSERT INTO [OfficeDefaultReturn] (");
            sb.Append($"{{OfficeId}}");
            sb.Append($"{{Name}}");
			sb.Append($"{{Data}}");
			// {OfficeId}{Name}{Data} turns into [OfficeId], [Name], [Data] before any value is
			// appended.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(") VALUES (");
			sb.Append($"'{Officedefaultreturn.OfficeID.ToString()}', ");
			sb.Append($"'{Officedefaultreturn.Name?.Replace("'", "''")}', ");
			// Data is written as one quoted literal with its single quotes doubled, and a null
			// Data becomes ''.
			sb.Append($"'{Officedefaultreturn.Data?.Replace("'", "''")}', ");
			sb.Length -= 2;
			sb.Append(")");
			
			string sql = sb.ToString();

			this.ExecuteNonQuery(sql);
			return null;
		}
		
		
		public int Add(List<Officedefaultreturn> list)
		{
			foreach (Officedefaultreturn item in list)
			{
				Add (item);
			}

			return list.Count;
		}

		/// <summary>
		/// fieldName lands inside brackets with any ] doubled, and value is always quoted text,
		/// with null becoming ''.
		/// </summary>
		public void UpdateField(int officeID,string fieldName, string value)
		{
			string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			sql += $"[OfficeId] = {officeID}";
			this.ExecuteNonQuery(sql);
		}	

		public void UpdateField(int officeID,ChangeRequest change)
		{
			UpdateField(officeID,change.FieldName, change.Data);
		}	

		/// <summary>
		/// Sends one UPDATE per entry in FieldUpdates, in that order, each keyed by officeID.
		/// </summary>
		public void Update(int officeID, BatchUpdateModel<Officedefaultreturn> update)
		{
			foreach (string fieldName in update.FieldUpdates)
			{
				UpdateField(officeID,fieldName, update.Item.GetValue(fieldName));
			}
		}	
		
		

		public void Delete(int officeID)
		{
			string sql = "DELETE FROM [OfficeDefaultReturn] WHERE ";
			
			sql += $"[OfficeId] = {officeID}";
			this.ExecuteNonQuery(sql);
		}
	}
}
