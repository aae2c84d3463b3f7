/*
 * Maps Element rows, each an integer ElementId with a name and a type string, to Element models
 * and writes them back with SQL built as text. ElementId is the key for Get, UpdateField, Update
 * and Delete. ToModel is shared by GetPage and Get, so both map columns the same way.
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
	public class ElementDB : BaseSQLTable
	{
		public const string TABLE_NAME = "Element";
		# region Data/Model Conversion
		/// <summary>
		/// The three columns are read in order; a failed conversion is printed to the console and
		/// leaves the rest at their defaults.
		/// </summary>
		private Element ToModel(DataRow row)
		{
			Element output = new Element();
			try
			{
			output.ElementID = Convert.ToInt32(DbValue(row["ElementId"]));
			output.ElementName = Convert.ToString(row["ElementName"]);
			output.ElementType = Convert.ToString(row["ElementType"]);
			}
			catch(Exception exc)
			{
			System.Console.WriteLine(exc.Message);
			}
			return output;
		}
		#endregion
		#region Crud Operations
		public IEnumerable<Element> GetPage(int pageSize, int pageNumber)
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

		public IEnumerable<Element> Search(Filter.Element filter)
		{
			return GetPage(0,0);
		}

		/// <summary>
		/// Returns null when no row has the id; otherwise, the first matching row as a model.
		/// </summary>
		public Element Get(int elementID)
		{
			String sql = "SELECT * FROM " + "[" + TABLE_NAME + "]" + " WHERE " ;
			sql += $"[ElementId] = {elementID}";
			DataTable dt = GetData(sql);
			if (dt.Rows.Count == 0)
			{
				return null;
			}
			DataRow dr = dt.Rows[0];
			return ToModel(dr);
		}

		public Element Add(Element Element)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(@"INSERT INTO [Element] (");
			sb.Append(@"{ElementId}");
			sb.Append(@"{ElementName}");
			sb.Append(@"{ElementType}");
			// "{ElementId}{ElementName}{ElementType}" ends up as "[ElementId], [ElementName],
			// [ElementType]".
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(@") VALUES (");
			sb.Append($"'{Element.ElementID.ToString()}', ");
			sb.Append($"'{Element.ElementName?.Replace("'", "''")}', ");
			sb.Append($"'{Element.ElementType?.Replace("'", "''")}', ");
			sb.Length -= 2;
			sb.Append(@")");
			string sql = sb.ToString();
			ExecuteNonQuery(sql);
			return null;
		}
		/// <summary>
		/// Returns list.Count after one INSERT per item.
		/// </summary>
		public int Add(List<Element> list)
		{
			foreach(var item in list)
			{
				Add(item);
			}
			return list.Count;
		}

		public void UpdateField(int elementID, string fieldName, string value)
		{
			// The value is always sent as quoted text, so a null value writes '' rather than NULL.
			// Any "]" in fieldName is doubled so the name stays inside one bracket pair.
			String sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			sql += $"[ElementId] = {elementID}";
			ExecuteNonQuery(sql);
		}
		public void UpdateField(int elementID, ChangeRequest change)
		{
			UpdateField(elementID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Applies the fields in FieldUpdates one statement at a time, in list order.
		/// </summary>
		public void Update(int elementID, BatchUpdateModel<Element> update)
		{
			foreach(var field in update.FieldUpdates)
			{
				UpdateField(elementID, field, update.Item.GetValue(field));
			}
		}

		public void Delete(int elementID)
		{
			String sql = "DELETE FROM " + "[" + TABLE_NAME + "]" + " WHERE " ;
			sql += $"[ElementId] = {elementID}";
			ExecuteNonQuery(sql);
		}

		#endregion
	}
}
