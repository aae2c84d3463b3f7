/*
 * Moves records between the Appointment table and Appointment models using string-built SQL run by
 * the base class. ToModel converts sixteen numeric, date, flag and text columns from a row, and
 * Add writes the same sixteen columns in the same order. The update methods set one named column
 * at a time, keyed by AppointmentId, which is a long here.
 */
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	public class AppointmentDB : BaseSQLTable
	{
		public const string TABLE_NAME = "Appointment";
		/// <summary>
		/// If a conversion throws, for example the one for StartDate, every later field from
		/// EndDate on stays at its default, and the partly filled item is still returned. String
		/// columns that hold DBNull come back as empty strings through Convert.ToString.
		/// </summary>
		private Appointment ToModel(DataRow row)
		{
			var item = new Appointment();
			try
			{
				item.AppointmentID = Convert.ToInt64(DbValue(row["AppointmentId"]));
				item.Type = Convert.ToInt32(DbValue(row["Type"]));
				item.StartDate = Convert.ToDateTime(DbValue(row["StartDate"]));
				item.EndDate = Convert.ToDateTime(DbValue(row["EndDate"]));
				item.AllDay = Convert.ToBoolean(DbValue(row["AllDay"]));
				item.Subject = Convert.ToString(row["Subject"]);
				item.Location = Convert.ToString(row["Location"]);
				item.Description = Convert.ToString(row["Description"]);
				item.Status = Convert.ToInt32(DbValue(row["Status"]));
				item.Label = Convert.ToInt32(DbValue(row["Label"]));
				item.ResourceID = Convert.ToInt32(DbValue(row["ResourceID"]));
				item.ResourceIDs = Convert.ToString(row["ResourceIDs"]);
				item.ReminderInfo = Convert.ToString(row["ReminderInfo"]);
				item.RecurrenceInfo = Convert.ToString(row["RecurrenceInfo"]);
				item.OfficeID = Convert.ToString(row["OfficeId"]);
				item.UserID = Convert.ToInt32(DbValue(row["UserID"]));
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			return item;
		} 
		/// <summary>
		/// Enumerating the result runs the query, and enumerating it twice queries twice. Every row
		/// of the table is yielded, in the order the server returns them.
		/// </summary>
		public IEnumerable<Appointment> GetPage(int pageSize, int pageNumber)
		{
			string query = "SELECT * FROM [Appointment]";
			var table = GetData(query); 
	
			foreach (DataRow row in table.Rows)
			{
		  		yield return ToModel(row);
			}
		}
		
		public long GetSize() => GetCount(TABLE_NAME);
		public IEnumerable<Appointment> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Appointment filter) 
		{
			return GetPage(0, 0);
		}
		/// <summary>
		/// Returns null if no row has this AppointmentId; otherwise the first row found is mapped.
		/// </summary>
		public Appointment Get(long appointmentID)
		{ 
			string query = "SELECT * FROM [Appointment] WHERE ";
			query += $"[AppointmentId] = {appointmentID}";
			DataTable table = GetData(query);
			if(table.Rows.Count == 0)
			{
				return null;
			}
			var row = table.Rows[0];
			return ToModel(row);
		}
		public Appointment Add(Appointment Appointment)
		{
			var sqlCmd = new StringBuilder("INSERT INTO [Appointment] (");
			sqlCmd.Append("{AppointmentId}");
			sqlCmd.Append("{Type}");

			sqlCmd.Append("{StartDate}");

			sqlCmd.Append("{EndDate}");

			sqlCmd.Append("{AllDay}");

			sqlCmd.Append("{Subject}");

			sqlCmd.Append("{Location}");

			sqlCmd.Append("{Description}");

			sqlCmd.Append("{Status}");

			sqlCmd.Append("{Label}");

			sqlCmd.Append("{ResourceID}");

			sqlCmd.Append("{ResourceIDs}");

			sqlCmd.Append("{ReminderInfo}");

			sqlCmd.Append("{RecurrenceInfo}");

			sqlCmd.Append("{OfficeId}");

			sqlCmd.Append("{UserID}");
			// Rewrites the sixteen {name} markers into one [name], [name] list. The value lines
			// below must stay in this same order, because columns and values are matched only by
			// position.
			sqlCmd.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			sqlCmd.Append(") VALUES (");
			sqlCmd.Append($"'{Appointment.AppointmentID.ToString()}', ");
			sqlCmd.Append($"'{Appointment.Type.ToString()}', ");
			// Dates are written with a fixed year-month-day pattern and a literal T instead of the
			// culture's default format. No fractional seconds are kept.
			sqlCmd.Append($"'{Appointment.StartDate:yyyy-MM-ddTHH:mm:ss}', ");
			sqlCmd.Append($"'{Appointment.EndDate:yyyy-MM-ddTHH:mm:ss}', ");
			sqlCmd.Append($"'{Appointment.AllDay.ToString()}', ");
			sqlCmd.Append($"'{Appointment.Subject?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Appointment.Location?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Appointment.Description?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Appointment.Status.ToString()}', ");
			sqlCmd.Append($"'{Appointment.Label.ToString()}', ");
			sqlCmd.Append($"'{Appointment.ResourceID.ToString()}', ");
			sqlCmd.Append($"'{Appointment.ResourceIDs?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Appointment.ReminderInfo?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Appointment.RecurrenceInfo?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Appointment.OfficeID?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Appointment.UserID.ToString()}', ");
			// Removes the comma and space after the UserID value.
			sqlCmd.Length -= 2;
			sqlCmd.Append(")");
			string query = sqlCmd.ToString(); 
			ExecuteNonQuery(query);
			return null;
		}
		public int Add(List<Appointment> list)
		{
		  	foreach (var item in list )
		  	{
		  		Add(item);
		  	}	
			return list.Count;
		}
		 public void UpdateField(long appointmentID, string fieldName, string value)
	  	{
		  	string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
		  	query += $"[AppointmentId] = {appointmentID}";
		  	ExecuteNonQuery(query);
	  	}
		public void UpdateField(long appointmentID, ChangeRequest change)
		{
		  	UpdateField(appointmentID, change.FieldName, change.Data);
		}
		/// <summary>
		/// Each name in FieldUpdates produces its own UPDATE statement, using the value that
		/// GetValue reads from update.Item for that name.
		/// </summary>
		public void Update(long appointmentID, BatchUpdateModel<Appointment> update)
		{
			foreach(var fieldName in update.FieldUpdates) 
				UpdateField(appointmentID, fieldName, update.Item.GetValue(fieldName));
		}
		public void Delete(long appointmentID)
		{
			string query = "DELETE FROM [Appointment] WHERE ";
			query += $"[AppointmentId] = {appointmentID}";
			ExecuteNonQuery(query);
		}
	}
}
