/*
 * Reads and writes rows of the INT_RCB_5_RECORD table as IntRcb5Record models. Each statement is
 * built as literal SQL text and passed to GetData, GetCount or ExecuteNonQuery. Reads fetch a
 * DataTable and map each row through ToModel. Writes put the values straight into the statement,
 * doubling single quotes inside literals and closing brackets inside identifiers. Get, UpdateField
 * and Delete find a row by the integer INT_RCB_5_RECORDID column, and the list and batch methods
 * repeat the single-row methods once per item or field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using IntRcb5RecordFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntRcb5Record;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class IntRcb5RecordDB : BaseSQLTable
    {
        public const string TABLE_NAME = "INT_RCB_5_RECORD";

        #region Model Methods
        /// <summary>
        /// Builds a fresh model from one result row. Text columns go through Convert.ToString,
        /// which turns DBNull into an empty string. Int and date columns pass through DbValue
        /// before conversion. A model is returned even if the mapping stops part way.
        /// </summary>
        private IntRcb5Record ToModel(DataRow row)
        {
	        IntRcb5Record model = new IntRcb5Record();

	        // A missing column or a failed conversion throws and skips every later assignment.
	        // Properties set before the failure keep their values, and the rest keep whatever the
	        // new model started with.
	        try
	        {
	            // :: This is required
		        model.IntRcb5RecordID = Convert.ToInt32(DbValue(row["INT_RCB_5_RECORDID"]));

		        // INT_RCB_5_RECORDID int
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
		                                model.Flag = Convert.ToString(row["FLAG"]);
		        // FLAG char(1)
		                                model.Master = Convert.ToString(row["MASTER"]);
		        // MASTER char(9)
		                                model.EFIN = Convert.ToString(row["EFIN"]);
		        // EFIN char(6)
		                                model.PSSN = Convert.ToString(row["PSSN"]);
		        // PSSN char(9)
		                                model.HDRFiller = Convert.ToString(row["HDRFILLER"]);
		        // HDRFILLER char(13)
		                                model.PFName = Convert.ToString(row["PFNAME"]);
		        // PFNAME char(15)
		                                model.PLName = Convert.ToString(row["PLNAME"]);
		        // PLNAME char(20)
		                                model.PayToName = Convert.ToString(row["PAYTONAME"]);
		        // PAYTONAME char(27)
		                                model.Filler0 = Convert.ToString(row["FILLER0"]);
		        // FILLER0 char(160)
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
		        Console.WriteLine(ex.Message);
	        }

	        return model;
        }
        #endregion
        #region GetPage
        /// <summary>
        /// This is an iterator, so GetData runs only when enumeration begins. It runs again on each
        /// fresh enumeration, and each row is mapped as it is yielded.
        /// </summary>
        public IEnumerable<IntRcb5Record> GetPage(int pageSize, int pageNumber)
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
	        return GetCount(TABLE_NAME);
        }
        #endregion
        #region Search
        public IEnumerable<IntRcb5Record> Search(IntRcb5RecordFilter filter)
        {
	        return this.GetPage(0, 0);
        }
        #endregion
        #region Get
        public IntRcb5Record Get(int intRcb5RecordID)
        {
	        string sql = "SELECT * FROM [" + TABLE_NAME + "] WHERE ";
            // The id is an int, so the interpolated text is just its digits; for example, 42 gives
            // WHERE [INT_RCB_5_RECORDID] = 42.
            sql += $"[INT_RCB_5_RECORDID] = {intRcb5RecordID}";

	        DataTable dt = GetData(sql);

	        // An id with no row gives null rather than an exception; if several rows share the id,
	        // only the first returned is mapped.
	        if (dt.Rows.Count == 0)
	        {
		        return null;
	        }

	        DataRow row = dt.Rows[0];

	        return ToModel(row);
        }
        #endregion
        #region Add
        public IntRcb5Record Add(IntRcb5Record Intrcb5record)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [" + TABLE_NAME + "] (");
            sb.Append("{INT_RCB_5_RECORDID}");
            sb.Append("{PROCSTAT}");
            sb.Append("{PROCDTE}");
            sb.Append("{OFFICEID}");
            sb.Append("{RECTYPE}");
            sb.Append("{SUBTYPE}");
            sb.Append("{FLAG}");
            sb.Append("{MASTER}");
            sb.Append("{EFIN}");
            sb.Append("{PSSN}");
            sb.Append("{HDRFILLER}");
            sb.Append("{PFNAME}");
            sb.Append("{PLNAME}");
            sb.Append("{PAYTONAME}");
            sb.Append("{FILLER0}");
            sb.Append("{RECORD_DATA}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // Turns the brace tokens into a bracketed, comma-separated list. For "{A}{B}", the
            // first Replace gives "{A], [B}", the second "[A], [B}" and the third "[A], [B]". The
            // table prefix holds no braces, so it is left as it is.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
            sb.Append($"'{Intrcb5record.IntRcb5RecordID.ToString()}', ");
            // Doubling quotes keeps the text inside one literal, so it's becomes 'it''s'. A null
            // property makes the null-conditional yield null, which interpolation renders as
            // nothing, so the column receives '' rather than NULL.
            sb.Append($"'{Intrcb5record.ProcessStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb5record.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb5record.OfficeID.ToString()}', ");
            sb.Append($"'{Intrcb5record.RecordType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb5record.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb5record.Flag?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb5record.Master?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb5record.EFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb5record.PSSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb5record.HDRFiller?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb5record.PFName?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb5record.PLName?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb5record.PayToName?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb5record.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb5record.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb5record.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb5record.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb5record.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb5record.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb5record.Notes?.Replace("'", "''")}', ");
            // Every value was appended with a trailing ", ". Cutting two characters drops the
            // separator after the last value before the closing parenthesis.
            sb.Length -= 2;
            sb.Append(")");

            string sql = sb.ToString();

            ExecuteNonQuery(sql);

            return null;
        }
        #endregion
        #region Add-List
        /// <summary>
        /// Calls the single-row Add once per item, each as its own ExecuteNonQuery call, with no
        /// transaction opened here. The result is the list length, and an empty list returns 0
        /// without issuing SQL.
        /// </summary>
        public int Add(List<IntRcb5Record> list)
        {
            foreach(var model in list)
            {
                Add(model);
            }

            return list.Count;
        }
        #endregion
        #region UpdateField
        public void UpdateField(int intRcb5RecordID, string fieldName, string value)
        {
            // The column name is bracketed with any ] doubled, and the value is quoted with any '
            // doubled, so each stays one identifier and one literal. A null value writes an empty
            // string.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            
            sql += $"[INT_RCB_5_RECORDID] = {intRcb5RecordID}";

            ExecuteNonQuery(sql);
        }
        #endregion
        #region UpdateField-Change-Request
        public void UpdateField(int intRcb5RecordID, ChangeRequest change)
        {
            this.UpdateField(intRcb5RecordID, change.FieldName, change.Data);
        }
        #endregion
        #region UpdateField-Change-Agg
        public void Update(int intRcb5RecordID, BatchUpdateModel<IntRcb5Record> update)
        {
            foreach(var fieldName in update.FieldUpdates)
            {
                this.UpdateField(intRcb5RecordID, fieldName, update.Item.GetValue(fieldName));
            }
        }
        #endregion
        #region Delete
        public void Delete(int intRcb5RecordID)
        {
            // Removes every row carrying this id; nothing checks beforehand that one exists.
            string sql = "DELETE FROM [" + TABLE_NAME + "] WHERE ";
            sql += $"[INT_RCB_5_RECORDID] = {intRcb5RecordID}";

            ExecuteNonQuery(sql);
        }
        #endregion
    }
}
