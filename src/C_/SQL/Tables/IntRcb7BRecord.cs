/*
 * Reads and writes rows of the INT_RCB_7B_RECORD table as IntRcb7BRecord models. The data helpers
 * GetData, GetCount and ExecuteNonQuery receive SQL assembled as plain text. ToModel maps rows
 * from queries, and Add, UpdateField and Delete build statements with escaped literals. SRVCID,
 * ACCAMT, PMTAMT, PMTDATE, RECDATE and CYCLEID are fixed-width char columns kept as strings, while
 * PROCDTE, ADDDTE and UPDDTE become DateTime values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using IntRcb7BRecordFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntRcb7BRecord;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// The table name in TABLE_NAME is wrapped in brackets in every statement the class builds.
    /// </summary>
    public class IntRcb7BRecordDB : BaseSQLTable
    {
        public const string TABLE_NAME = "INT_RCB_7B_RECORD";

        #region Model Methods
        /// <summary>
        /// Builds a new model column by column. Fixed-width char columns come back padded with
        /// trailing spaces to their width, and the string conversions keep that padding. DBNull
        /// text becomes an empty string.
        /// </summary>
        private IntRcb7BRecord ToModel(DataRow row)
        {
	        IntRcb7BRecord model = new IntRcb7BRecord();

	        try
	        {
	            // :: This is required
		        model.IntRcb7BRecordID = Convert.ToInt32(DbValue(row["INT_RCB_7B_RECORDID"]));

		        // INT_RCB_7B_RECORDID int
		                                model.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
		        // PROCSTAT char(1)
		                                model.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
		        // PROCDTE date
		                                model.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
		        // OFFICEID int
		                                model.RecordType = Convert.ToString(row["RECTYPE"]);
		        // RECTYPE nvarchar(10)
		                                model.SubType = Convert.ToString(row["SUBTYPE"]);
		        // SUBTYPE char(2)
		                                model.Filler0 = Convert.ToString(row["FILLER0"]);
		        // FILLER0 char(1)
		                                model.Master = Convert.ToString(row["MASTER"]);
		        // MASTER char(9)
		                                model.EFIN = Convert.ToString(row["EFIN"]);
		        // EFIN char(6)
		                                model.PSSN = Convert.ToString(row["PSSN"]);
		        // PSSN char(9)
		                                model.HDRFiller = Convert.ToString(row["HDRFILLER"]);
		        // HDRFILLER char(13)
		                                model.ServiceID = Convert.ToString(row["SRVCID"]);
		        // SRVCID char(5)
		                                model.ServicePayeeID = Convert.ToString(row["SRVCPAYEEID"]);
		        // SRVCPAYEEID char(10)
		                                model.AccAmount = Convert.ToString(row["ACCAMT"]);
		        // ACCAMT char(9)
		                                model.PaymentAmount = Convert.ToString(row["PMTAMT"]);
		        // PMTAMT char(11)
		                                model.PaymentDate = Convert.ToString(row["PMTDATE"]);
		        // PMTDATE char(8)
		                                model.RecordDate = Convert.ToString(row["RECDATE"]);
		        // RECDATE char(8)
		                                model.CycleID = Convert.ToString(row["CYCLEID"]);
		        // CYCLEID char(12)
		                                model.Filler1 = Convert.ToString(row["FILLER1"]);
		        // FILLER1 char(85)
		                                model.RecordData = Convert.ToString(row["RECORD_DATA"]);
		        // RECORD_DATA nvarchar(4000)
		                                model.AddInt = Convert.ToString(row["ADDINT"]);
		        // ADDINT nchar(10)
		                                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
		        // ADDDTE date
		                                model.UpdateInt = Convert.ToString(row["UPDINT"]);
		        // UPDINT nchar(10)
		                                model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
		        // UPDDTE date
		                                model.Notes = Convert.ToString(row["NOTES"]);
		        // NOTES nchar(10)
	        }
	        catch(Exception ex)
	        {
		        // A failure anywhere in the mapping ends up here and is only printed. The model is
		        // still returned, with properties after the failing column left unset.
		        Console.WriteLine(ex.Message);
	        }

	        return model;
        }
        #endregion
        #region GetPage
        /// <summary>
        /// The rows are yielded lazily. Nothing is queried until enumeration starts, and
        /// enumerating twice queries twice.
        /// </summary>
        public IEnumerable<IntRcb7BRecord> GetPage(int pageSize, int pageNumber)
        {
	        string sql = "SELECT * FROM [" + TABLE_NAME + "]";

	        DataTable dt = GetData(sql);

	        foreach (DataRow row in dt.Rows)
	        {
		        yield return ToModel(row);
	        }
        }
        #endregion
        #region GetSize
        public long GetSize()
        {
	        // The row count comes from GetCount, given only the table name.
	        return GetCount(TABLE_NAME);
        }
        #endregion
        #region Search
        public IEnumerable<IntRcb7BRecord> Search(IntRcb7BRecordFilter filter)
        {
	        return this.GetPage(0, 0);
        }
        #endregion
        #region Get
        public IntRcb7BRecord Get(int intRcb7BRecordID)
        {
	        string sql = "SELECT * FROM [" + TABLE_NAME + "] WHERE ";
            // The id is an int, so it is appended as bare digits with no quotes.
            sql += $"[INT_RCB_7B_RECORDID] = {intRcb7BRecordID}";

	        DataTable dt = GetData(sql);

	        if (dt.Rows.Count == 0)
	        {
		        // Callers must handle null for an id that matches no row.
		        return null;
	        }

	        DataRow row = dt.Rows[0];

	        return ToModel(row);
        }
        #endregion
        #region Add
        public IntRcb7BRecord Add(IntRcb7BRecord Intrcb7brecord)
        {
            // The column list and the value list below are paired only by position. Adding,
            // removing or reordering a column means changing both lists at the same point.
            StringBuilder sb = new StringBuilder("INSERT INTO [" + TABLE_NAME + "] (");
            sb.Append("{INT_RCB_7B_RECORDID}");
            sb.Append("{PROCSTAT}");
            sb.Append("{PROCDTE}");
            sb.Append("{OFFICEID}");
            sb.Append("{RECTYPE}");
            sb.Append("{SUBTYPE}");
            sb.Append("{FILLER0}");
            sb.Append("{MASTER}");
            sb.Append("{EFIN}");
            sb.Append("{PSSN}");
            sb.Append("{HDRFILLER}");
            sb.Append("{SRVCID}");
            sb.Append("{SRVCPAYEEID}");
            sb.Append("{ACCAMT}");
            sb.Append("{PMTAMT}");
            sb.Append("{PMTDATE}");
            sb.Append("{RECDATE}");
            sb.Append("{CYCLEID}");
            sb.Append("{FILLER1}");
            sb.Append("{RECORD_DATA}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // Turns "{A}{B}" into "[A], [B]": "}{" becomes the separator first, then the leftover
            // outer braces become brackets.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
            // Ints and dates are also written inside quotes, so every value reaches the database
            // as a string literal that it converts to the column type.
            sb.Append($"'{Intrcb7brecord.IntRcb7BRecordID.ToString()}', ");
            sb.Append($"'{Intrcb7brecord.ProcessStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb7brecord.OfficeID.ToString()}', ");
            sb.Append($"'{Intrcb7brecord.RecordType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.Master?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.EFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.PSSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.HDRFiller?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.ServiceID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.ServicePayeeID?.Replace("'", "''")}', ");
            // AccAmount and PaymentAmount are strings, so they are stored as given, with only
            // quote doubling applied.
            sb.Append($"'{Intrcb7brecord.AccAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.PaymentAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.PaymentDate?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.RecordDate?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.CycleID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.Filler1?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.AddInt?.Replace("'", "''")}', ");
            // Date properties use a year-month-day, T, hours-minutes-seconds pattern, and
            // fractional seconds are not written.
            sb.Append($"'{Intrcb7brecord.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb7brecord.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7brecord.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb7brecord.Notes?.Replace("'", "''")}', ");
            // Removes the ", " left after the Notes value so the list closes cleanly.
            sb.Length -= 2;
            sb.Append(")");

            string sql = sb.ToString();

            ExecuteNonQuery(sql);

            return null;
        }
        #endregion
        #region Add-List
        /// <summary>
        /// Each item is inserted by a separate Add call. The result is the item count, and 0 for an
        /// empty list, which issues no SQL.
        /// </summary>
        public int Add(List<IntRcb7BRecord> list)
        {
            foreach(var model in list)
            {
                Add(model);
            }

            return list.Count;
        }
        #endregion
        #region UpdateField
        public void UpdateField(int intRcb7BRecordID, string fieldName, string value)
        {
            // Brackets with doubled ] hold the field name, and quotes with doubled ' hold the
            // value, so it's is stored as 'it''s'. A null value writes an empty string.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            
            sql += $"[INT_RCB_7B_RECORDID] = {intRcb7BRecordID}";

            ExecuteNonQuery(sql);
        }
        #endregion
        #region UpdateField-Change-Request
        public void UpdateField(int intRcb7BRecordID, ChangeRequest change)
        {
            // Forwards the field name and data carried by the ChangeRequest.
            this.UpdateField(intRcb7BRecordID, change.FieldName, change.Data);
        }
        #endregion
        #region UpdateField-Change-Agg
        public void Update(int intRcb7BRecordID, BatchUpdateModel<IntRcb7BRecord> update)
        {
            foreach(var fieldName in update.FieldUpdates)
            {
                // Runs one UPDATE per listed field, with the value taken from the item by
                // GetValue; an empty FieldUpdates list runs nothing.
                this.UpdateField(intRcb7BRecordID, fieldName, update.Item.GetValue(fieldName));
            }
        }
        #endregion
        #region Delete
        public void Delete(int intRcb7BRecordID)
        {
            string sql = "DELETE FROM [" + TABLE_NAME + "] WHERE ";
            // Every row with this id is removed, and no error is raised when none exists.
            sql += $"[INT_RCB_7B_RECORDID] = {intRcb7BRecordID}";

            ExecuteNonQuery(sql);
        }
        #endregion
    }
}
