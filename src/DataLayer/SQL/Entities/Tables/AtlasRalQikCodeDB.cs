/*
 * Keeps AtlasRalQikCode rows in the AtlasRalQikCode table: a mailbox and a RAL/QIK code, with its
 * minimum, maximum and a set of fee values. Every field, fees included, is read and written as
 * text, so no numeric conversion happens here. ToModel maps each row to a model, Get returns the
 * first row of the table, and Add inserts one row through string-built SQL run by the base class.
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
	public class AtlasRalQikCodeDB : BaseSQLTable
	{
		public const string TABLE_NAME = "AtlasRalQikCode";
		/// <summary>
		/// Several model names differ from their columns: NTSOtherFee reads NTSOTHFEE,
		/// ServiceBureauFee reads SERBURFEE and CheckPercentageFee reads CHKPRCFEE, so a rename
		/// must change both sides. Every line uses Convert.ToString, so a DBNull becomes an empty
		/// string.
		/// </summary>
		private AtlasRalQikCode ToModel(DataRow row)
		{
			var item = new AtlasRalQikCode();
			try
			{
				item.Mailbox = Convert.ToString(row["MAILBOX"]);
				item.RALQIKCode = Convert.ToString(row["RALQIKCODE"]);
				item.RALMinimum = Convert.ToString(row["RALMINIMUM"]);
				item.RALMaximum = Convert.ToString(row["RALMAXIMUM"]);
				item.RAFFEE = Convert.ToString(row["RAFFEE"]);
				item.TransmitterFEE = Convert.ToString(row["TRANSMITTERFEE"]);
				item.NTSTechFee = Convert.ToString(row["NTSTECHFEE"]);
				item.NTSXMTFEE = Convert.ToString(row["NTSXMTFEE"]);
				item.NTSQIKFee = Convert.ToString(row["NTSQIKFEE"]);
				item.NTSPRPFee = Convert.ToString(row["NTSPRPFEE"]);
				item.NTSOtherFee = Convert.ToString(row["NTSOTHFEE"]);
				item.ServiceBureauFee = Convert.ToString(row["SERBURFEE"]);
				item.CheckPercentageFee = Convert.ToString(row["CHKPRCFEE"]);
				item.LegalShieldFee = Convert.ToString(row["LEGALSHIELDFEE"]);
				item.AuditShieldFee = Convert.ToString(row["AUDITSHIELDFEE"]);
				item.MoneyTransferFee = Convert.ToString(row["MONEYTRANSFERFEE"]);
				item.CreditRestoreFee = Convert.ToString(row["CREDITRESTOREFEE"]);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			return item;
		} 
		/// <summary>
		/// Runs the query on the first enumeration and again on each later one, yielding every row.
		/// </summary>
		public IEnumerable<AtlasRalQikCode> GetPage(int pageSize, int pageNumber)
		{
			string query = "SELECT * FROM [AtlasRalQikCode]";
			var table = GetData(query); 
	
			foreach (DataRow row in table.Rows)
			{
		  		yield return ToModel(row);
			}
		}
		
		public long GetSize() => GetCount(TABLE_NAME);
		public IEnumerable<AtlasRalQikCode> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.AtlasRalQikCode filter) 
		{
			return GetPage(0, 0);
		}
		/// <summary>
		/// Has no key to filter on: the first row of the whole table is mapped, or null is returned
		/// when the table is empty.
		/// </summary>
		public AtlasRalQikCode Get()
		{ 
			string query = "SELECT * FROM [AtlasRalQikCode]";
			query = query ?? "";
			DataTable table = GetData(query);
			if(table.Rows.Count == 0)
			{
				return null;
			}
			var row = table.Rows[0];
			return ToModel(row);
		}
		public AtlasRalQikCode Add(AtlasRalQikCode Atlasralqikcode)
		{
			var sqlCmd = new StringBuilder("INSERT INTO [AtlasRalQikCode] (");
			sqlCmd.Append("{MAILBOX}");

			sqlCmd.Append("{RALQIKCODE}");

			sqlCmd.Append("{RALMINIMUM}");

			sqlCmd.Append("{RALMAXIMUM}");

			sqlCmd.Append("{RAFFEE}");

			sqlCmd.Append("{TRANSMITTERFEE}");

			sqlCmd.Append("{NTSTECHFEE}");

			sqlCmd.Append("{NTSXMTFEE}");

			sqlCmd.Append("{NTSQIKFEE}");

			sqlCmd.Append("{NTSPRPFEE}");

			sqlCmd.Append("{NTSOTHFEE}");

			sqlCmd.Append("{SERBURFEE}");

			sqlCmd.Append("{CHKPRCFEE}");

			sqlCmd.Append("{LEGALSHIELDFEE}");

			sqlCmd.Append("{AUDITSHIELDFEE}");

			sqlCmd.Append("{MONEYTRANSFERFEE}");

			sqlCmd.Append("{CREDITRESTOREFEE}");
			// Turns the seventeen {name} markers into [name], [name], and so on. The seventeen
			// value lines below must keep this order, because columns and values pair up by
			// position alone.
			sqlCmd.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			sqlCmd.Append(") VALUES (");
			sqlCmd.Append($"'{Atlasralqikcode.Mailbox?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.RALQIKCode?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.RALMinimum?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.RALMaximum?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.RAFFEE?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.TransmitterFEE?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.NTSTechFee?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.NTSXMTFEE?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.NTSQIKFee?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.NTSPRPFee?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.NTSOtherFee?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.ServiceBureauFee?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.CheckPercentageFee?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.LegalShieldFee?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.AuditShieldFee?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.MoneyTransferFee?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasralqikcode.CreditRestoreFee?.Replace("'", "''")}', ");
			// Cuts the comma and space left after the CREDITRESTOREFEE value.
			sqlCmd.Length -= 2;
			sqlCmd.Append(")");
			string query = sqlCmd.ToString(); 
			ExecuteNonQuery(query);
			return null;
		}
		/// <summary>
		/// Adds the items one at a time and reports list.Count, the number of items passed in.
		/// </summary>
		public int Add(List<AtlasRalQikCode> list)
		{
		  	foreach (var item in list )
		  	{
		  		Add(item);
		  	}	
			return list.Count;
		}
}
}
