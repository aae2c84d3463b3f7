/*
 * Reads and inserts rows of the EIN table, whose identifying column is also named EIN, so
 * TABLE_NAME serves as both the table name and the column key in ToModel. Get takes no id and maps
 * the first row that the unfiltered SELECT returns. Inserts are built as text with escaped
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using Filter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;
using System.Data;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	public class EINDB : BaseSQLTable
	{
		public const string TABLE_NAME = "EIN";
		# region Data/Model Conversion
		private EIN ToModel(DataRow row)
		{
			EIN output = new EIN();
			try
			{
				// row[TABLE_NAME] reads the column "EIN", the same column Add writes first, and
				// converts it to an int.
				output.EINumber = Convert.ToInt32(DbValue(row[TABLE_NAME]));
				output.EmployerName = Convert.ToString(row["EmployerName"]);
				output.Address1 = Convert.ToString(row["Address1"]);
				output.Address2 = Convert.ToString(row["Address2"]);
				output.City = Convert.ToString(row["City"]);
				output.State = Convert.ToString(row["State"]);
				// The database column is ZIP while the model property is ZipCode; Add maps the
				// same pair.
				output.ZipCode = Convert.ToString(row["ZIP"]);
				output.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
			}
			catch(Exception exc)
			{
			System.Console.WriteLine(exc.Message);
			}
			return output;
		}
		#endregion
		#region Crud Operations
		public IEnumerable<EIN> GetPage(int pageSize, int pageNumber)
		{
			String sql = "SELECT * FROM " + "[" + TABLE_NAME + "]";
			DataTable dt = GetData(sql);
			foreach(DataRow dr in dt.Rows)
			{
				yield return ToModel(dr);
			}
		}
		public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}

		public IEnumerable<EIN> Search(Filter.EIN filter)
		{
			return GetPage(0,0);
		}

		/// <summary>
		/// With no WHERE clause, the first row of the whole table is returned, or null when the
		/// table is empty. With no ORDER BY, which row comes first is left to the database.
		/// </summary>
		public EIN Get()
		{
			String sql = "SELECT * FROM " + "[" + TABLE_NAME + "]" ;
			sql = sql ?? "";
			DataTable dt = GetData(sql);
			if (dt.Rows.Count == 0)
			{
				return null;
			}
			DataRow dr = dt.Rows[0];
			return ToModel(dr);
		}

		public EIN Add(EIN Ein)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(@"INSERT INTO [EIN] (");
			sb.Append(@"{EIN}");
			sb.Append(@"{EmployerName}");
			sb.Append(@"{Address1}");
			sb.Append(@"{Address2}");
			sb.Append(@"{City}");
			sb.Append(@"{State}");
			sb.Append(@"{ZIP}");
			sb.Append(@"{OfficeId}");
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(@") VALUES (");
			sb.Append($"'{Ein.EINumber.ToString()}', ");
			sb.Append($"'{Ein.EmployerName?.Replace("'", "''")}', ");
			sb.Append($"'{Ein.Address1?.Replace("'", "''")}', ");
			sb.Append($"'{Ein.Address2?.Replace("'", "''")}', ");
			sb.Append($"'{Ein.City?.Replace("'", "''")}', ");
			sb.Append($"'{Ein.State?.Replace("'", "''")}', ");
			sb.Append($"'{Ein.ZipCode?.Replace("'", "''")}', ");
			sb.Append($"'{Ein.OfficeID.ToString()}', ");
			sb.Length -= 2;
			sb.Append(@")");
			string sql = sb.ToString();
			ExecuteNonQuery(sql);
			return null;
		}
		/// <summary>
		/// Inserts each item in turn and returns how many were passed in.
		/// </summary>
		public int Add(List<EIN> list)
		{
			foreach(var item in list)
			{
				Add(item);
			}
			return list.Count;
		}

		#endregion
	}
}
