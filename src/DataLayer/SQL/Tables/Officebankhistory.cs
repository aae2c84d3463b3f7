/*
 * Reads and writes rows of the OfficeBankHistory table as Officebankhistory models. ToModel maps
 * one DataRow at a time, and several columns are stored under shorter names than the model
 * properties. Add writes the fourteen columns back in one INSERT built as text. The key is
 * OfficeBankHistoryId with UpdatedSessionId, and Get, UpdateField, Update and Delete take both and
 * put them in the WHERE clause.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class OfficebankhistoryDB : BaseSQLTable
    {
		public const string TABLE_NAME = $"OfficeBankHistory";
		
		/// <summary>
		/// Column names and properties differ: RecdXML fills RecordedXML, RecdTransmissionID fills
		/// RecordedTransmissionID, SendInvoiceCnt fills SendInvoiceCount, and RecdInvoiceCnt fills
		/// RecordedInvoiceCnt. Any conversion exception is printed and swallowed, which leaves
		/// later properties at their defaults.
		/// </summary>
		private Officebankhistory ToModel(DataRow row)
        {
            Officebankhistory o = new Officebankhistory();

		try
		{
            o.OfficeBankHistoryID = Convert.ToInt32(DbValue(row["OfficeBankHistoryId"]));
            o.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
            o.SentXML = Convert.ToString(row["SentXML"]);
            o.RecordedXML = Convert.ToString(row["RecdXML"]);
            // TradingPId is read as text here, through Convert.ToString without DbValue, and Add
            // writes it back as a quoted string.
            o.TradingPID = Convert.ToString(row["TradingPId"]);
            o.TradingPStatus = Convert.ToString(row["TradingPStatus"]);
            o.SentTransmissionID = Convert.ToInt64(DbValue(row["SentTransmissionID"]));
            o.RecordedTransmissionID = Convert.ToInt64(DbValue(row["RecdTransmissionID"]));
            o.Timestamp = Convert.ToDateTime(DbValue(row["Timestamp"]));
            o.CreatedTimestamp = Convert.ToDateTime(DbValue(row["CreatedTimestamp"]));
            // Invoice counts, like the transmission ids, are 64-bit and read with Convert.ToInt64.
            o.SendInvoiceCount = Convert.ToInt64(DbValue(row["SendInvoiceCnt"]));
            o.RecordedInvoiceCnt = Convert.ToInt64(DbValue(row["RecdInvoiceCnt"]));
            o.RecordType = Convert.ToString(row["RecordType"]);
            o.OfficeBankID = Convert.ToInt32(DbValue(row["OfficeBankId"]));
        }
		catch (Exception ex)
		{
			Console.WriteLine(ex.Message);
		}

			return o;
        }
		
		/// <summary>
		/// The SELECT is deferred until enumeration begins, covers every row of the table, and runs
		/// again for each new enumeration.
		/// </summary>
		public IEnumerable<Officebankhistory> GetPage(int pageSize, int pageNumber)
		{
			string sql = "SELECT * FROM [OfficeBankHistory]";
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

		public IEnumerable<Officebankhistory> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Officebankhistory filter)
		{
			return GetPage(0, 0);
		}

		/// <summary>
		/// Both ids must match; an empty result gives null, and any matches after the first are
		/// ignored.
		/// </summary>
		public Officebankhistory Get(int officeBankHistoryID,int updatedSessionID)
		{
			string sql = "SELECT * FROM [OfficeBankHistory] WHERE ";
			
			sql += $"[OfficeBankHistoryId] = {officeBankHistoryID} AND [UpdatedSessionId] = {updatedSessionID}";
			DataTable dt = GetData(sql);

			if (dt.Rows.Count == 0)
			{
				return null;
			}

			DataRow row = dt.Rows[0];

			return ToModel(row);
		}
		
		public Officebankhistory Add(Officebankhistory Officebankhistory)
		{
			StringBuilder sb = new StringBuilder("INSERT INTO [OfficeBankHistory] (");
                        sb.Append($"{{OfficeBankHistoryId}}");
                        sb.Append($"{{UpdatedSessionId}}");
                        sb.Append($"{{SentXML}}");
			sb.Append($"{{RecdXML}}");
			sb.Append($"{{TradingPId}}");
			sb.Append($"{{TradingPStatus}}");
			sb.Append($"{{SentTransmissionID}}");
			sb.Append($"{{RecdTransmissionID}}");
			sb.Append($"{{Timestamp}}");
			sb.Append($"{{CreatedTimestamp}}");
			sb.Append($"{{SendInvoiceCnt}}");
			sb.Append($"{{RecdInvoiceCnt}}");
			sb.Append($"{{RecordType}}");
			sb.Append($"{{OfficeBankId}}");
			// Runs before VALUES is appended, so braces inside SentXML or RecordedXML text are not
			// rewritten into brackets.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(") VALUES (");
			sb.Append($"'{Officebankhistory.OfficeBankHistoryID.ToString()}', ");
			sb.Append($"'{Officebankhistory.UpdatedSessionID.ToString()}', ");
			// XML payloads go in as quoted literals with their single quotes doubled, and a null
			// payload is stored as ''.
			sb.Append($"'{Officebankhistory.SentXML?.Replace("'", "''")}', ");
			sb.Append($"'{Officebankhistory.RecordedXML?.Replace("'", "''")}', ");
			sb.Append($"'{Officebankhistory.TradingPID?.Replace("'", "''")}', ");
			sb.Append($"'{Officebankhistory.TradingPStatus?.Replace("'", "''")}', ");
			sb.Append($"'{Officebankhistory.SentTransmissionID.ToString()}', ");
			sb.Append($"'{Officebankhistory.RecordedTransmissionID.ToString()}', ");
			// Timestamps are formatted to whole seconds with a literal T between date and time, so
			// any fraction of a second is lost.
			sb.Append($"'{Officebankhistory.Timestamp:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Officebankhistory.CreatedTimestamp:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Officebankhistory.SendInvoiceCount.ToString()}', ");
			sb.Append($"'{Officebankhistory.RecordedInvoiceCnt.ToString()}', ");
			sb.Append($"'{Officebankhistory.RecordType?.Replace("'", "''")}', ");
			sb.Append($"'{Officebankhistory.OfficeBankID.ToString()}', ");
			// Trims the trailing ", " after the OfficeBankId value before the closing parenthesis.
			sb.Length -= 2;
			sb.Append(")");
			
			string sql = sb.ToString();

			this.ExecuteNonQuery(sql);
			return null;
		}
		
		
		/// <summary>
		/// Each item becomes a separate INSERT through Add, and the returned number is list.Count.
		/// </summary>
		public int Add(List<Officebankhistory> list)
		{
			foreach (Officebankhistory item in list)
			{
				Add (item);
			}

			return list.Count;
		}

		public void UpdateField(int officeBankHistoryID,int updatedSessionID,string fieldName, string value)
		{
			// A ] in fieldName is doubled so it stays inside the brackets, and the value is always
			// sent as quoted text.
			string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			sql += $"[OfficeBankHistoryId] = {officeBankHistoryID} AND [UpdatedSessionId] = {updatedSessionID}";
			this.ExecuteNonQuery(sql);
		}	

		public void UpdateField(int officeBankHistoryID,int updatedSessionID,ChangeRequest change)
		{
			UpdateField(officeBankHistoryID,updatedSessionID,change.FieldName, change.Data);
		}	

		/// <summary>
		/// Sends one UPDATE per field name, each keyed by both ids, in the order FieldUpdates
		/// yields them.
		/// </summary>
		public void Update(int officeBankHistoryID,int updatedSessionID, BatchUpdateModel<Officebankhistory> update)
		{
			foreach (string fieldName in update.FieldUpdates)
			{
				UpdateField(officeBankHistoryID,updatedSessionID,fieldName, update.Item.GetValue(fieldName));
			}
		}	
		
		

		public void Delete(int officeBankHistoryID,int updatedSessionID)
		{
			string sql = "DELETE FROM [OfficeBankHistory] WHERE ";
			
			sql += $"[OfficeBankHistoryId] = {officeBankHistoryID} AND [UpdatedSessionId] = {updatedSessionID}";
			this.ExecuteNonQuery(sql);
		}
	}
}
