/*
 * Maps [UserServiceBureau] rows, each pairing a LoginId with a ServiceBureauId, to and from
 * UserServiceBureau models. The pair is the key for Get, UpdateField and Delete. SQL text is
 * assembled by concatenation, with LoginId quoted and its single quotes doubled, and run through
 * the inherited GetData and ExecuteNonQuery.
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
    public class UserServiceBureauDB : BaseSQLTable 
    { 
		public const string TABLE_NAME = "UserServiceBureau";

       	/// <summary>
       	/// LoginId goes straight to Convert.ToString, so a DBNull becomes an empty string; a
       	/// failure on ServiceBureauId is logged and leaves it at zero.
       	/// </summary>
       	private UserServiceBureau ToModel(DataRow row)
        {
			UserServiceBureau model = new UserServiceBureau();
			try
			{
				model.LoginId = Convert.ToString(row["LoginId"]);
				model.ServiceBureauID = Convert.ToInt32(DbValue(row["ServiceBureauId"]));
			} catch (System.Exception e)
            {
				System.Console.WriteLine(e.Message);
			}
			
			return model;
        }


		
        /// <summary>
        /// The SELECT runs lazily on enumeration and loads the whole table into a DataTable first.
        /// </summary>
        public IEnumerable<UserServiceBureau> GetPage(int pageSize, int pageNumber)
        {
			string SQL = "SELECT * FROM [UserServiceBureau]";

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

        public IEnumerable<UserServiceBureau> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.UserServiceBureau filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// A null loginId produces [LoginId] = '', matching only empty logins.
        /// </summary>
        public UserServiceBureau Get(string loginId, int serviceBureauID)
        {
			string SQL = $"SELECT * FROM [UserServiceBureau] WHERE ";
			SQL += $"[LoginId] = '{loginId?.Replace("'", "''")}'";
			SQL += " AND ";
			SQL += $"[ServiceBureauId] = {serviceBureauID}";


			DataTable table = GetData(SQL);

			if (table.Rows.Count == 0)
				return null;

			DataRow row = table.Rows[0];
			return ToModel(row);
		}

		public UserServiceBureau Add(UserServiceBureau Userservicebureau)
        {
			StringBuilder SQL = new StringBuilder("INSERT INTO [UserServiceBureau] (");

			SQL.Append("{LoginId}");
			SQL.Append("{ServiceBureauId}");
			// Gives [LoginId], [ServiceBureauId]; this must precede the values so braces in a
			// LoginId stay untouched.
			SQL.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			SQL.Append(") VALUES (");

			// Doubling ' keeps the literal closed, e.g. a'b is sent as 'a''b'.
			SQL.Append($"'{Userservicebureau.LoginId?.Replace("'", "''")}', ");
			SQL.Append($"'{Userservicebureau.ServiceBureauID.ToString()}', ");
			SQL.Length -= 2;
			SQL.Append(")");

			string SQLQuery = SQL.ToString();

			ExecuteNonQuery(SQLQuery);

			return null;
		}

        /// <summary>
        /// Inserts each item separately and returns the count of items supplied.
        /// </summary>
        public int Add(List<UserServiceBureau> list)
        {
            foreach (var Userservicebureau in list)
                Add(Userservicebureau);
            return list.Count;
		}

		#region "Updates"

		/// <summary>
		/// Changing LoginId or ServiceBureauId through this method alters the key later calls must
		/// use.
		/// </summary>
		public void UpdateField(string loginId, int serviceBureauID, string fieldName, string value)
        {
			string SQL = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			SQL += $"[LoginId] = '{loginId?.Replace("'", "''")}'";
			SQL += " AND ";
			SQL += $"[ServiceBureauId] = {serviceBureauID}";
			ExecuteNonQuery(SQL);
		}

		public void UpdateField(string loginId, int serviceBureauID, ChangeRequest change)
        {
			UpdateField(loginId, serviceBureauID, change.FieldName, change.Data);
		}

		public void Update(string loginId, int serviceBureauID, BatchUpdateModel<UserServiceBureau> update)
        {
			foreach (string field in update.FieldUpdates)
            {
				UpdateField(loginId, serviceBureauID, field, update.Item.GetValue(field));
			}
        }
		#endregion

		/// <summary>
		/// Removes every row for the given login and bureau pair.
		/// </summary>
		public void Delete(string loginId, int serviceBureauID)
        {
			string SQL = $"DELETE FROM [UserServiceBureau] WHERE ";
			SQL += $"[LoginId] = '{loginId?.Replace("'", "''")}'";
			SQL += " AND ";
			SQL += $"[ServiceBureauId] = {serviceBureauID}";
			ExecuteNonQuery(SQL);
		}
	}
}
