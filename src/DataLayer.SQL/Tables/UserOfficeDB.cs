/*
 * Reads and writes [UserOffice] rows as UserOffice models, each row holding four integer columns.
 * Every lookup, update and delete is keyed on all four columns at once, including
 * UpdatedSessionID, so callers must know the full current row to address it. Statements are built
 * as text and executed through the inherited helpers.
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
    public class UserOfficeDB : BaseSQLTable 
    { 
		/// <summary>
		/// Only UpdateField and GetSize use this constant; the other statements name the table
		/// inline.
		/// </summary>
		public const string TABLE_NAME = "UserOffice";

       	private UserOffice ToModel(DataRow row)
        {
			UserOffice model = new UserOffice();
			// A failing column is logged to the console and the model is returned with the
			// remaining fields at zero.
			try
			{
				model.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
				model.UserID = Convert.ToInt32(DbValue(row["UserId"]));
				model.RoleID = Convert.ToInt32(DbValue(row["RoleId"]));
				model.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionID"]));
			} catch (System.Exception e)
            {
				System.Console.WriteLine(e.Message);
			}
			
			return model;
        }


		
        /// <summary>
        /// Deferred: the full-table SELECT executes when enumeration begins, and again for each new
        /// enumeration.
        /// </summary>
        public IEnumerable<UserOffice> GetPage(int pageSize, int pageNumber)
        {
			string SQL = "SELECT * FROM [UserOffice]";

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

        public IEnumerable<UserOffice> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.UserOffice filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// All four arguments must match, so a stale updatedSessionID finds nothing and returns
        /// null.
        /// </summary>
        public UserOffice Get(int officeID, int userID, int roleID, int updatedSessionID)
        {
			string SQL = $"SELECT * FROM [UserOffice] WHERE ";
			SQL += $"[OfficeId] = {officeID}";
			SQL += " AND ";
			SQL += $"[UserId] = {userID}";
			SQL += " AND ";
			SQL += $"[RoleId] = {roleID}";
			SQL += " AND ";
			SQL += $"[UpdatedSessionID] = {updatedSessionID}";


			DataTable table = GetData(SQL);

			if (table.Rows.Count == 0)
				return null;

			DataRow row = table.Rows[0];
			return ToModel(row);
		}

		public UserOffice Add(UserOffice Useroffice)
        {
			StringBuilder SQL = new StringBuilder("INSERT INTO [UserOffice] (");

			SQL.Append("{OfficeId}");
			SQL.Append("{UserId}");
			SQL.Append("{RoleId}");
			SQL.Append("{UpdatedSessionID}");
			// Produces [OfficeId], [UserId], [RoleId], [UpdatedSessionID] before any value text is
			// added.
			SQL.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			SQL.Append(") VALUES (");

			// Integers are quoted, e.g. '42', and converted back to int by SQL Server.
			SQL.Append($"'{Useroffice.OfficeID.ToString()}', ");
			SQL.Append($"'{Useroffice.UserID.ToString()}', ");
			SQL.Append($"'{Useroffice.RoleID.ToString()}', ");
			SQL.Append($"'{Useroffice.UpdatedSessionID.ToString()}', ");
			SQL.Length -= 2;
			SQL.Append(")");

			string SQLQuery = SQL.ToString();

			ExecuteNonQuery(SQLQuery);

			return null;
		}

        /// <summary>
        /// Returns the number of items passed; an exception stops the loop with earlier rows
        /// already inserted.
        /// </summary>
        public int Add(List<UserOffice> list)
        {
            foreach (var Useroffice in list)
                Add(Useroffice);
            return list.Count;
		}

		#region "Updates"

		/// <summary>
		/// Because UpdatedSessionID is part of the WHERE clause, updating that column itself
		/// changes the key the row must later be found by.
		/// </summary>
		public void UpdateField(int officeID, int userID, int roleID, int updatedSessionID, string fieldName, string value)
        {
			string SQL = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			SQL += $"[OfficeId] = {officeID}";
			SQL += " AND ";
			SQL += $"[UserId] = {userID}";
			SQL += " AND ";
			SQL += $"[RoleId] = {roleID}";
			SQL += " AND ";
			SQL += $"[UpdatedSessionID] = {updatedSessionID}";
			ExecuteNonQuery(SQL);
		}

		public void UpdateField(int officeID, int userID, int roleID, int updatedSessionID, ChangeRequest change)
        {
			UpdateField(officeID, userID, roleID, updatedSessionID, change.FieldName, change.Data);
		}

		/// <summary>
		/// One UPDATE per listed field, each re-matching the row by the original four values.
		/// </summary>
		public void Update(int officeID, int userID, int roleID, int updatedSessionID, BatchUpdateModel<UserOffice> update)
        {
			foreach (string field in update.FieldUpdates)
            {
				UpdateField(officeID, userID, roleID, updatedSessionID, field, update.Item.GetValue(field));
			}
        }
		#endregion

		/// <summary>
		/// Deletes every row whose four columns all match.
		/// </summary>
		public void Delete(int officeID, int userID, int roleID, int updatedSessionID)
        {
			string SQL = $"DELETE FROM [UserOffice] WHERE ";
			SQL += $"[OfficeId] = {officeID}";
			SQL += " AND ";
			SQL += $"[UserId] = {userID}";
			SQL += " AND ";
			SQL += $"[RoleId] = {roleID}";
			SQL += " AND ";
			SQL += $"[UpdatedSessionID] = {updatedSessionID}";
			ExecuteNonQuery(SQL);
		}
	}
}
