/*
 * Maps rows of the OfficeBank table to Officebank models and writes them back with SQL text built
 * from the model's fields. Each read passes through ToModel one row at a time. Inserts list all 24
 * columns in a fixed order, and the VALUES list must follow that order. Updates change one column
 * per statement. A row is identified by OfficeBankId together with TradingPId, and those two ints
 * are the key arguments of Get, UpdateField, Update and Delete.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class OfficebankDB : BaseSQLTable
    {
		/// <summary>
		/// Read only by GetSize and UpdateField; Get, Add, GetPage and Delete write [OfficeBank]
		/// directly, so both places must change together.
		/// </summary>
		public const string TABLE_NAME = $"OfficeBank";
		
		/// <summary>
		/// Numeric, boolean and date columns pass through DbValue before Convert, while text
		/// columns go straight to Convert.ToString. If any conversion throws, the message goes to
		/// the console and the partly filled model is still returned, so later fields such as
		/// BankCode keep their defaults.
		/// </summary>
		private Officebank ToModel(DataRow row)
        {
            Officebank o = new Officebank();

		try
		{
            o.OfficeBankID = Convert.ToInt32(DbValue(row["OfficeBankId"]));
            o.TradingPID = Convert.ToInt32(DbValue(row["TradingPId"]));
            o.LastTradingPStatus = Convert.ToInt32(DbValue(row["LastTradingPStatus"]));
            o.LastSentDetails = Convert.ToString(row["LastSentDetails"]);
            o.LastRecdDetails = Convert.ToString(row["LastRecdDetails"]);
            o.BankEnrollmentStatus = Convert.ToInt32(DbValue(row["BankEnrollmentStatus"]));
            o.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
            o.ModifiedTimestamp = Convert.ToDateTime(DbValue(row["ModifiedTimestamp"]));
            o.CreatedTimestamp = Convert.ToDateTime(DbValue(row["CreatedTimestamp"]));
            o.CurrentUIDetails = Convert.ToString(row["CurrentUIDetails"]);
            // The two transmission ids are read as 64-bit values, unlike the other ids, which are
            // Int32.
            o.LastSentTransmissionId = Convert.ToInt64(DbValue(row["LastSentTransmissionId"]));
            o.LastRecdTransmissionId = Convert.ToInt64(DbValue(row["LastRecdTransmissionId"]));
            o.EFIN = Convert.ToString(row["EFIN"]);
            o.Incomplete = Convert.ToBoolean(DbValue(row["Incomplete"]));
            o.InvoiceNumber = Convert.ToString(row["InvoiceNumber"]);
            o.CustomerNumber = Convert.ToInt32(DbValue(row["CustomerNumber"]));
            o.InvoiceStatusCode = Convert.ToString(row["InvoiceStatusCode"]);
            o.InvoiceStatusDesc = Convert.ToString(row["InvoiceStatusDesc"]);
            o.MailBox = Convert.ToString(row["MailBox"]);
            o.AdminUserName = Convert.ToString(row["AdminUserName"]);
            o.AdminPassword = Convert.ToString(row["AdminPassword"]);
            o.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
            o.BankCode = Convert.ToString(row["BankCode"]);
            o.BankAppStatus = Convert.ToString(row["BankAppStatus"]);
        }
		catch (Exception ex)
		{
			Console.WriteLine(ex.Message);
		}

			return o;
        }
		
		/// <summary>
		/// Enumerating the result runs the SELECT over the whole table, and each further foreach
		/// over the same sequence queries the database again.
		/// </summary>
		public IEnumerable<Officebank> GetPage(int pageSize, int pageNumber)
		{
			string sql = "SELECT * FROM [OfficeBank]";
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

		public IEnumerable<Officebank> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Officebank filter)
		{
			return GetPage(0, 0);
		}

		/// <summary>
		/// Returns null when no row has both ids; otherwise it maps only the first matching row.
		/// </summary>
		public Officebank Get(int officeBankID,int tradingPID)
		{
			string sql = "SELECT * FROM [OfficeBank] WHERE ";
			
			sql += $"[OfficeBankId] = {officeBankID} AND [TradingPId] = {tradingPID}";
			DataTable dt = GetData(sql);

			if (dt.Rows.Count == 0)
			{
				return null;
			}

			DataRow row = dt.Rows[0];

			return ToModel(row);
		}
		
		public Officebank Add(Officebank Officebank)
		{
			StringBuilder sb = new StringBuilder("INSERT INTO [OfficeBank] (");
                        sb.Append($"{{OfficeBankId}}");
                        sb.Append($"{{TradingPId}}");
                        sb.Append($"{{LastTradingPStatus}}");
			sb.Append($"{{LastSentDetails}}");
			sb.Append($"{{LastRecdDetails}}");
			sb.Append($"{{BankEnrollmentStatus}}");
			sb.Append($"{{UpdatedSessionId}}");
			sb.Append($"{{ModifiedTimestamp}}");
			sb.Append($"{{CreatedTimestamp}}");
			sb.Append($"{{CurrentUIDetails}}");
			sb.Append($"{{LastSentTransmissionId}}");
			sb.Append($"{{LastRecdTransmissionId}}");
			sb.Append($"{{EFIN}}");
			sb.Append($"{{Incomplete}}");
			sb.Append($"{{InvoiceNumber}}");
			sb.Append($"{{CustomerNumber}}");
			sb.Append($"{{InvoiceStatusCode}}");
			sb.Append($"{{InvoiceStatusDesc}}");
			sb.Append($"{{MailBox}}");
			sb.Append($"{{AdminUserName}}");
			sb.Append($"{{AdminPassword}}");
			sb.Append($"{{OfficeId}}");
			sb.Append($"{{BankCode}}");
			sb.Append($"{{BankAppStatus}}");
			// Collapses the brace-wrapped names into [OfficeBankId], [TradingPId] and so on. The
			// replacement touches only the column list because no value has been appended yet.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(") VALUES (");
			// The VALUES entries must stay in the same order as the 24 column names above. Numbers
			// are also written inside quotes, for example '42'.
			sb.Append($"'{Officebank.OfficeBankID.ToString()}', ");
			sb.Append($"'{Officebank.TradingPID.ToString()}', ");
			sb.Append($"'{Officebank.LastTradingPStatus.ToString()}', ");
			sb.Append($"'{Officebank.LastSentDetails?.Replace("'", "''")}', ");
			sb.Append($"'{Officebank.LastRecdDetails?.Replace("'", "''")}', ");
			sb.Append($"'{Officebank.BankEnrollmentStatus.ToString()}', ");
			sb.Append($"'{Officebank.UpdatedSessionID.ToString()}', ");
			sb.Append($"'{Officebank.ModifiedTimestamp:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Officebank.CreatedTimestamp:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Officebank.CurrentUIDetails?.Replace("'", "''")}', ");
			sb.Append($"'{Officebank.LastSentTransmissionId.ToString()}', ");
			sb.Append($"'{Officebank.LastRecdTransmissionId.ToString()}', ");
			sb.Append($"'{Officebank.EFIN?.Replace("'", "''")}', ");
			// Boolean.ToString writes 'True' or 'False' here.
			sb.Append($"'{Officebank.Incomplete.ToString()}', ");
			sb.Append($"'{Officebank.InvoiceNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Officebank.CustomerNumber.ToString()}', ");
			sb.Append($"'{Officebank.InvoiceStatusCode?.Replace("'", "''")}', ");
			sb.Append($"'{Officebank.InvoiceStatusDesc?.Replace("'", "''")}', ");
			sb.Append($"'{Officebank.MailBox?.Replace("'", "''")}', ");
			sb.Append($"'{Officebank.AdminUserName?.Replace("'", "''")}', ");
			// Like every string value, single quotes are doubled, and a null value turns into ''
			// rather than SQL NULL.
			sb.Append($"'{Officebank.AdminPassword?.Replace("'", "''")}', ");
			sb.Append($"'{Officebank.OfficeID.ToString()}', ");
			sb.Append($"'{Officebank.BankCode?.Replace("'", "''")}', ");
			sb.Append($"'{Officebank.BankAppStatus?.Replace("'", "''")}', ");
			// Drops the final ", " so the list closes right after the last quoted value.
			sb.Length -= 2;
			sb.Append(")");
			
			string sql = sb.ToString();

			this.ExecuteNonQuery(sql);
			return null;
		}
		
		
		/// <summary>
		/// Inserts items one at a time through Add(Officebank), each as its own statement. The
		/// return value is the list's length, not a count reported by the database, and a null list
		/// throws at the foreach.
		/// </summary>
		public int Add(List<Officebank> list)
		{
			foreach (Officebank item in list)
			{
				Add (item);
			}

			return list.Count;
		}

		public void UpdateField(int officeBankID,int tradingPID,string fieldName, string value)
		{
			// The column name sits inside brackets with any ] doubled, so a]b becomes [a]]b]. The
			// value is always written as a quoted string whatever the column type, and a null
			// value becomes ''.
			string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			sql += $"[OfficeBankId] = {officeBankID} AND [TradingPId] = {tradingPID}";
			this.ExecuteNonQuery(sql);
		}	

		public void UpdateField(int officeBankID,int tradingPID,ChangeRequest change)
		{
			UpdateField(officeBankID,tradingPID,change.FieldName, change.Data);
		}	

		/// <summary>
		/// Sends one UPDATE per name in FieldUpdates, in the order it yields them, with each value
		/// taken from update.Item.GetValue.
		/// </summary>
		public void Update(int officeBankID,int tradingPID, BatchUpdateModel<Officebank> update)
		{
			foreach (string fieldName in update.FieldUpdates)
			{
				UpdateField(officeBankID,tradingPID,fieldName, update.Item.GetValue(fieldName));
			}
		}	
		
		

		/// <summary>
		/// Deletes whatever rows match both ids; nothing reports whether any row existed.
		/// </summary>
		public void Delete(int officeBankID,int tradingPID)
		{
			string sql = "DELETE FROM [OfficeBank] WHERE ";
			
			sql += $"[OfficeBankId] = {officeBankID} AND [TradingPId] = {tradingPID}";
			this.ExecuteNonQuery(sql);
		}
	}
}
