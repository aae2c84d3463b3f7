/*
 * Reads and writes rows of the INT_RCB_7_RECORD table as IntRcb7Record models through SQL text
 * built in code. Queries go through GetData and are mapped row by row in ToModel, and counts come
 * from GetCount. Inserts, field updates and deletes go through ExecuteNonQuery. The many fee
 * columns (PREPFEE, EFILEFEE, the FILINGFEE and CRNTFILINGFEE series) and the FEEDATE and RECDATE
 * columns are fixed-width char fields kept as strings. Only PROCDTE, ADDDTE and UPDDTE are
 * converted to DateTime. The INSERT pairs columns with values purely by position, so the two lists
 * must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using IntRcb7RecordFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntRcb7Record;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// The instance works against the single table named by TABLE_NAME, which every statement below
    /// places in brackets.
    /// </summary>
    public class IntRcb7RecordDB : BaseSQLTable
    {
        public const string TABLE_NAME = "INT_RCB_7_RECORD";

        #region Model Methods
        /// <summary>
        /// Copies each column of the row into a new model. Text columns keep any trailing padding
        /// their char width gives them, and DBNull text becomes an empty string. Int and date
        /// columns pass through DbValue before conversion.
        /// </summary>
        private IntRcb7Record ToModel(DataRow row)
        {
	        IntRcb7Record model = new IntRcb7Record();

	        // Every assignment shares this one try block, so a single bad or absent column stops
	        // all the mapping after it.
	        try
	        {
	            // :: This is required
		        model.IntRcb7RecordID = Convert.ToInt32(DbValue(row["INT_RCB_7_RECORDID"]));

		        // INT_RCB_7_RECORDID int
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
		                                model.ProductName = Convert.ToString(row["PRODNAME"]);
		        // PRODNAME char(12)
		                                model.PrepFee = Convert.ToString(row["PREPFEE"]);
		        // PREPFEE char(9)
		                                model.EFileFee = Convert.ToString(row["EFILEFEE"]);
		        // EFILEFEE char(9)
		                                model.FilingFee1 = Convert.ToString(row["FILINGFEE1"]);
		        // FILINGFEE1 char(9)
		                                model.FilingFee2 = Convert.ToString(row["FILINGFEE2"]);
		        // FILINGFEE2 char(9)
		                                model.FeeDate = Convert.ToString(row["FEEDATE"]);
		        // FEEDATE char(8)
		                                model.FilingFee3 = Convert.ToString(row["FILINGFEE3"]);
		        // FILINGFEE3 char(9)
		                                model.PrepDeposit = Convert.ToString(row["PREPDEPOSIT"]);
		        // PREPDEPOSIT char(9)
		                                model.RecordDate = Convert.ToString(row["RECDATE"]);
		        // RECDATE char(8)
		                                model.FilingFee4 = Convert.ToString(row["FILINGFEE4"]);
		        // FILINGFEE4 char(9)
		                                model.FilingFee5 = Convert.ToString(row["FILINGFEE5"]);
		        // FILINGFEE5 char(9)
		                                model.FilingFee6 = Convert.ToString(row["FILINGFEE6"]);
		        // FILINGFEE6 char(9)
		                                model.CRNTPrepFee = Convert.ToString(row["CRNTPREPFEE"]);
		        // CRNTPREPFEE char(9)
		                                model.CRNTEFileFee = Convert.ToString(row["CRNTEFILEFEE"]);
		        // CRNTEFILEFEE char(9)
		                                model.CRNTFilingFee1 = Convert.ToString(row["CRNTFILINGFEE1"]);
		        // CRNTFILINGFEE1 char(9)
		                                model.CRNTFilingFee2 = Convert.ToString(row["CRNTFILINGFEE2"]);
		        // CRNTFILINGFEE2 char(9)
		                                model.CRNTFilingFee3 = Convert.ToString(row["CRNTFILINGFEE3"]);
		        // CRNTFILINGFEE3 char(9)
		                                model.SWCOTaxpayerID = Convert.ToString(row["SWCOTAXPAYERID"]);
		        // SWCOTAXPAYERID char(9)
		                                model.CRNTFilingFee4 = Convert.ToString(row["CRNTFILINGFEE4"]);
		        // CRNTFILINGFEE4 char(9)
		                                model.CRNTFilingFee5 = Convert.ToString(row["CRNTFILINGFEE5"]);
		        // CRNTFILINGFEE5 char(9)
		                                model.CRNTFilingFee6 = Convert.ToString(row["CRNTFILINGFEE6"]);
		        // CRNTFILINGFEE6 char(9)
		                                model.FilingFee7 = Convert.ToString(row["FILINGFEE7"]);
		        // FILINGFEE7 char(9)
		                                model.CRNTFilingFee7 = Convert.ToString(row["CRNTFILINGFEE7"]);
		        // CRNTFILINGFEE7 char(9)
		                                model.Filler1 = Convert.ToString(row["FILLER1"]);
		        // FILLER1 char(119)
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
		        // Errors are only written to the console. The calling code cannot tell a partly
		        // mapped model from a complete one.
		        Console.WriteLine(ex.Message);
	        }

	        // A model is returned on every path, so this method never returns null.
	        return model;
        }
        #endregion
        #region GetPage
        /// <summary>
        /// Because this is an iterator, the query runs when a caller starts to enumerate, not when
        /// the method is called. Each new enumeration repeats it.
        /// </summary>
        public IEnumerable<IntRcb7Record> GetPage(int pageSize, int pageNumber)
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
	        // The count comes from GetCount, given the table name.
	        return GetCount(TABLE_NAME);
        }
        #endregion
        #region Search
        public IEnumerable<IntRcb7Record> Search(IntRcb7RecordFilter filter)
        {
	        return this.GetPage(0, 0);
        }
        #endregion
        #region Get
        public IntRcb7Record Get(int intRcb7RecordID)
        {
	        string sql = "SELECT * FROM [" + TABLE_NAME + "] WHERE ";
            // The int id is appended as plain digits, so no quoting is involved.
            sql += $"[INT_RCB_7_RECORDID] = {intRcb7RecordID}";

	        DataTable dt = GetData(sql);

	        if (dt.Rows.Count == 0)
	        {
		        return null;
	        }

	        DataRow row = dt.Rows[0];

	        // When several rows share the id, only the first row returned is mapped.
	        return ToModel(row);
        }
        #endregion
        #region Add
        public IntRcb7Record Add(IntRcb7Record Intrcb7record)
        {
            // The names are written as {NAME} tokens here, and the Replace calls below turn them
            // into the bracketed list.
            StringBuilder sb = new StringBuilder("INSERT INTO [" + TABLE_NAME + "] (");
            sb.Append("{INT_RCB_7_RECORDID}");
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
            sb.Append("{PRODNAME}");
            sb.Append("{PREPFEE}");
            sb.Append("{EFILEFEE}");
            sb.Append("{FILINGFEE1}");
            sb.Append("{FILINGFEE2}");
            sb.Append("{FEEDATE}");
            sb.Append("{FILINGFEE3}");
            sb.Append("{PREPDEPOSIT}");
            sb.Append("{RECDATE}");
            sb.Append("{FILINGFEE4}");
            sb.Append("{FILINGFEE5}");
            sb.Append("{FILINGFEE6}");
            sb.Append("{CRNTPREPFEE}");
            sb.Append("{CRNTEFILEFEE}");
            sb.Append("{CRNTFILINGFEE1}");
            sb.Append("{CRNTFILINGFEE2}");
            sb.Append("{CRNTFILINGFEE3}");
            // SWCOTAXPAYERID sits between CRNTFILINGFEE3 and CRNTFILINGFEE4, and its value is
            // appended in that same slot below. Moving one without the other would put values into
            // the wrong columns.
            sb.Append("{SWCOTAXPAYERID}");
            sb.Append("{CRNTFILINGFEE4}");
            sb.Append("{CRNTFILINGFEE5}");
            sb.Append("{CRNTFILINGFEE6}");
            // FILINGFEE7 follows CRNTFILINGFEE6 rather than FILINGFEE6, and the value list mirrors
            // that order.
            sb.Append("{FILINGFEE7}");
            sb.Append("{CRNTFILINGFEE7}");
            sb.Append("{FILLER1}");
            sb.Append("{RECORD_DATA}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // For "{A}{B}{C}" the steps give "{A], [B], [C}" and then "[A], [B], [C]". The table
            // prefix has no braces, so it is left as it is.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
            // The int id goes in as quoted text, and the database converts it to the int column.
            sb.Append($"'{Intrcb7record.IntRcb7RecordID.ToString()}', ");
            sb.Append($"'{Intrcb7record.ProcessStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb7record.OfficeID.ToString()}', ");
            sb.Append($"'{Intrcb7record.RecordType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.Master?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.EFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.PSSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.HDRFiller?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.ProductName?.Replace("'", "''")}', ");
            // Fee values are strings, so they are written exactly as held, with single quotes
            // doubled and no numeric formatting.
            sb.Append($"'{Intrcb7record.PrepFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.EFileFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.FilingFee1?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.FilingFee2?.Replace("'", "''")}', ");
            // FeeDate is text like the fees, so it gets no date formatting, unlike ProcessDate
            // above.
            sb.Append($"'{Intrcb7record.FeeDate?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.FilingFee3?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.PrepDeposit?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.RecordDate?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.FilingFee4?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.FilingFee5?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.FilingFee6?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.CRNTPrepFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.CRNTEFileFee?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.CRNTFilingFee1?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.CRNTFilingFee2?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.CRNTFilingFee3?.Replace("'", "''")}', ");
            // This value belongs to SWCOTAXPAYERID and must stay between CRNTFilingFee3 and
            // CRNTFilingFee4 to match the column list.
            sb.Append($"'{Intrcb7record.SWCOTaxpayerID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.CRNTFilingFee4?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.CRNTFilingFee5?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.CRNTFilingFee6?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.FilingFee7?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.CRNTFilingFee7?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.Filler1?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.AddInt?.Replace("'", "''")}', ");
            // AddDate and UpdateDate are written as year-month-day, T, then time to the second;
            // fractional seconds are lost.
            sb.Append($"'{Intrcb7record.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb7record.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb7record.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb7record.Notes?.Replace("'", "''")}', ");
            // Each value was followed by ", ". Dropping two characters removes the one after
            // Notes.
            sb.Length -= 2;
            sb.Append(")");

            string sql = sb.ToString();

            ExecuteNonQuery(sql);

            return null;
        }
        #endregion
        #region Add-List
        /// <summary>
        /// Inserts are issued one Add call at a time with no transaction opened here. The return
        /// value is the list length, and a null list throws at the foreach.
        /// </summary>
        public int Add(List<IntRcb7Record> list)
        {
            foreach(var model in list)
            {
                Add(model);
            }

            return list.Count;
        }
        #endregion
        #region UpdateField
        public void UpdateField(int intRcb7RecordID, string fieldName, string value)
        {
            // Doubling ] keeps the field name one bracketed identifier, so A]B becomes [A]]B].
            // Doubling ' keeps the value one literal. A null value is written as an empty string.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            
            sql += $"[INT_RCB_7_RECORDID] = {intRcb7RecordID}";

            ExecuteNonQuery(sql);
        }
        #endregion
        #region UpdateField-Change-Request
        public void UpdateField(int intRcb7RecordID, ChangeRequest change)
        {
            // Hands the change's FieldName and Data to the string overload.
            this.UpdateField(intRcb7RecordID, change.FieldName, change.Data);
        }
        #endregion
        #region UpdateField-Change-Agg
        public void Update(int intRcb7RecordID, BatchUpdateModel<IntRcb7Record> update)
        {
            // Fields are updated by separate statements, one per name in FieldUpdates, each
            // reading its value from the item through GetValue.
            foreach(var fieldName in update.FieldUpdates)
            {
                this.UpdateField(intRcb7RecordID, fieldName, update.Item.GetValue(fieldName));
            }
        }
        #endregion
        #region Delete
        public void Delete(int intRcb7RecordID)
        {
            string sql = "DELETE FROM [" + TABLE_NAME + "] WHERE ";
            // The id is a bare int, and every matching row is deleted; no row means nothing is
            // removed.
            sql += $"[INT_RCB_7_RECORDID] = {intRcb7RecordID}";

            ExecuteNonQuery(sql);
        }
        #endregion
    }
}
