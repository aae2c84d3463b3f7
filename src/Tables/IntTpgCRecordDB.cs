/*
 * Maps rows of the INT_TPG_C_RECORD table to IntTpgCRecord objects and back, with the same layout
 * as the B record table class. Reads go through ToModel, Add builds one INSERT as text, and
 * single-column UPDATEs are keyed by INT_TPG_C_RECORDID. The row has fewer columns, and the check
 * date columns are kept as plain strings rather than DateTime values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Transactions;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class IntTpgCRecordDB : BaseSQLTable
    {
        /// <summary>
        /// Only GetSize and UpdateField use this constant; the other statements repeat the table
        /// name as a literal.
        /// </summary>
        public const string TABLE_NAME = "INT_TPG_C_RECORD";
        
		/// <summary>
		/// Reads 28 columns. The two IDs and the three DateTime fields go through DbValue; all
		/// other columns go through Convert.ToString, where a database NULL becomes an empty
		/// string.
		/// </summary>
		private jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgCRecord ToModel(DataRow row)
		{
			jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgCRecord result = new jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgCRecord();
			try
			{
				result.IntTpgCRecordID 	= Convert.ToInt32(DbValue(row["INT_TPG_C_RECORDID"]));
				result.ProcessStatus 	= Convert.ToString(row["PROCSTAT"]);
				result.ProcessDate 	= Convert.ToDateTime(DbValue(row["PROCDTE"]));
				result.OfficeID 	= Convert.ToInt32(DbValue(row["OFFICEID"]));
				result.Type 	= Convert.ToString(row["TYPE"]);
				result.SubType 	= Convert.ToString(row["SUBTYPE"]);
				result.PrimarySSN 	= Convert.ToString(row["PRIMARY_SSN"]);
				result.SecondarySSN 	= Convert.ToString(row["SECONDARY_SSN"]);
				result.MasterEfin 	= Convert.ToString(row["MASTER_EFIN"]);
				result.EFIN 	= Convert.ToString(row["EFIN"]);
				result.OfficeIdent 	= Convert.ToString(row["OFFICE_IDENT"]);
				result.DisbNumber 	= Convert.ToString(row["DISB_NUMBER"]);
				result.CheckDisbAmount 	= Convert.ToString(row["CHECK_DISB_AMOUNT"]);
				result.CheckSeqNumber 	= Convert.ToString(row["CHECK_SEQ_NUMBER"]);
				// CHECK_DISB_DATE, CHECK_CLR_DATE, CHECK_CASH_DATE and CHECK_VERIFIED_DATE are
				// copied through Convert.ToString. Add inserts them as quoted text without date
				// formatting, unlike ProcessDate, AddDate and UpdateDate.
				result.CheckDisbDate 	= Convert.ToString(row["CHECK_DISB_DATE"]);
				result.CheckClrDate 	= Convert.ToString(row["CHECK_CLR_DATE"]);
				result.PrimaryLastName 	= Convert.ToString(row["PRIMARY_LAST_NAME"]);
				result.CheckCashDate 	= Convert.ToString(row["CHECK_CASH_DATE"]);
				result.CheckVerifiedDate 	= Convert.ToString(row["CHECK_VERIFIED_DATE"]);
				result.ProductIndicator 	= Convert.ToString(row["PRODUCT_INDICATOR"]);
				result.TransmitterGuid 	= Convert.ToString(row["TRANSMITTER_GUID"]);
				result.Filler0 	= Convert.ToString(row["FILLER0"]);
				result.RecordData 	= Convert.ToString(row["RECORD_DATA"]);
				result.AddInt 	= Convert.ToString(row["ADDINT"]);
				result.AddDate 	= Convert.ToDateTime(DbValue(row["ADDDTE"]));
				result.UpdateInt 	= Convert.ToString(row["UPDINT"]);
				result.UpdateDate 	= Convert.ToDateTime(DbValue(row["UPDDTE"]));
				result.Notes 	= Convert.ToString(row["NOTES"]);
			}
			catch (Exception exNot)
			{
				// On any failure the message goes to the console and the partly filled object is
				// still returned, with the properties after the failing one left at their
				// defaults.
				Console.WriteLine(exNot.Message);
			}
			return result;
		}
		
        /// <summary>
        /// Deferred: the SELECT runs when enumeration starts, and the whole table is loaded before
        /// the first model is produced.
        /// </summary>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgCRecord> GetPage(int pageSize, int pageNumber)
        {
			string strSQlStatement = "SELECT * FROM [INT_TPG_C_RECORD]";
            DataTable dt = GetData(strSQlStatement);
            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }
        
		public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }
        
		/// <summary>
		/// Returns GetPage's result, including its deferred execution.
		/// </summary>
		public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgCRecord> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntTpgCRecord filter)
        {
            return GetPage(0, 0);
        }
		
        /// <summary>
        /// Returns null when no row has this key; otherwise only the first matching row is mapped.
        /// </summary>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgCRecord Get(int intTpgCRecordID)
        {
			string strSQlStatement = "SELECT * FROM [INT_TPG_C_RECORD] WHERE ";
			strSQlStatement 	  += $"[INT_TPG_C_RECORDID] = {intTpgCRecordID}";
            DataTable dt = GetData(strSQlStatement);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// The 28 column names and the 28 values must stay in the same order. The braces around the
        /// names become a bracketed, comma-separated list the same way as in the B table's Add.
        /// </summary>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgCRecord Add(jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgCRecord Inttpgcrecord)
        {
            var sb = new StringBuilder("INSERT INTO [INT_TPG_C_RECORD] (");
			sb.Append("{INT_TPG_C_RECORDID}");
			sb.Append("{PROCSTAT}");
			sb.Append("{PROCDTE}");
			sb.Append("{OFFICEID}");
			sb.Append("{TYPE}");
			sb.Append("{SUBTYPE}");
			sb.Append("{PRIMARY_SSN}");
			sb.Append("{SECONDARY_SSN}");
			sb.Append("{MASTER_EFIN}");
			sb.Append("{EFIN}");
			sb.Append("{OFFICE_IDENT}");
			sb.Append("{DISB_NUMBER}");
			sb.Append("{CHECK_DISB_AMOUNT}");
			sb.Append("{CHECK_SEQ_NUMBER}");
			sb.Append("{CHECK_DISB_DATE}");
			sb.Append("{CHECK_CLR_DATE}");
			sb.Append("{PRIMARY_LAST_NAME}");
			sb.Append("{CHECK_CASH_DATE}");
			sb.Append("{CHECK_VERIFIED_DATE}");
			sb.Append("{PRODUCT_INDICATOR}");
			sb.Append("{TRANSMITTER_GUID}");
			sb.Append("{FILLER0}");
			sb.Append("{RECORD_DATA}");
			sb.Append("{ADDINT}");
			sb.Append("{ADDDTE}");
			sb.Append("{UPDINT}");
			sb.Append("{UPDDTE}");
			sb.Append("{NOTES}");
			// {A}{B} becomes {A], [B} and then [A], [B].
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(") VALUES (");			
			// All values are quoted. Strings have ' doubled, and null strings become empty strings
			// rather than NULL.
			sb.Append($"'{Inttpgcrecord.IntTpgCRecordID.ToString()}', ");
			sb.Append($"'{Inttpgcrecord.ProcessStatus?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Inttpgcrecord.OfficeID.ToString()}', ");
			sb.Append($"'{Inttpgcrecord.Type?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.SubType?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.PrimarySSN?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.SecondarySSN?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.MasterEfin?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.EFIN?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.OfficeIdent?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.DisbNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.CheckDisbAmount?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.CheckSeqNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.CheckDisbDate?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.CheckClrDate?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.PrimaryLastName?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.CheckCashDate?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.CheckVerifiedDate?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.ProductIndicator?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.TransmitterGuid?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.Filler0?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.RecordData?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.AddInt?.Replace("'", "''")}', ");
			// Dates use yyyy-MM-ddTHH:mm:ss, so sub-second parts are not stored.
			sb.Append($"'{Inttpgcrecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Inttpgcrecord.UpdateInt?.Replace("'", "''")}', ");
			sb.Append($"'{Inttpgcrecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Inttpgcrecord.Notes?.Replace("'", "''")}', ");
			// Removes the trailing comma and space left after the NOTES value.
			sb.Length -= 2;
			sb.Append(")");
            string sqlCodeStatement = sb.ToString();
			ExecuteNonQuery(sqlCodeStatement);
            // Returns null rather than the inserted record.
            return null;
        }
        
		/// <summary>
		/// One INSERT per item; the return value is the number of items passed in.
		/// </summary>
		public int Add(List<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgCRecord> list)
        {
            foreach (jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgCRecord item in list)
            {
                Add(item);
            }
            return list.Count;
        }
		
        /// <summary>
        /// The column name is bracket-quoted with ] doubled and the value is quoted with ' doubled;
        /// the int key is interpolated as a plain number.
        /// </summary>
        public void UpdateField(int intTpgCRecordID, string fieldName, string value)
        {
			string strSQlStatement = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			strSQlStatement 	  += $"[INT_TPG_C_RECORDID] = {intTpgCRecordID}";
			ExecuteNonQuery(strSQlStatement);
        }
        
		public void UpdateField(int intTpgCRecordID, jalneLin.Filing.CommonLayer.Core.Utility.ChangeRequest change)
        {
            UpdateField(intTpgCRecordID, change.FieldName, change.Data);
        }
		
        /// <summary>
        /// One UPDATE per listed field name, in order, with each value taken from
        /// update.Item.GetValue.
        /// </summary>
        public void Update(int intTpgCRecordID, jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.IntTpgCRecord> update)
        {
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(intTpgCRecordID, fieldName, update.Item.GetValue(fieldName));
            }
        }
		
        /// <summary>
        /// Deletes by key; a missing key affects no rows.
        /// </summary>
        public void Delete(int intTpgCRecordID)
        {
			string strSQlStatement = "DELETE FROM [INT_TPG_C_RECORD] WHERE ";
			strSQlStatement 	  += $"[INT_TPG_C_RECORDID] = {intTpgCRecordID}";
			ExecuteNonQuery(strSQlStatement);
        }
    }
}
