/*
 * Reads and writes rows of the INT_RCB_6_RECORD table as IntRcb6Record models using SQL text built
 * by string concatenation. Queries go through GetData and ToModel, counts through GetCount, and
 * inserts, updates and deletes through ExecuteNonQuery. Most columns are fixed-width char fields
 * carried as strings, including the date-like CHQDATE, PRINTDATE and CLEAREDDATE and the amount
 * PMTAMT. Only PROCDTE, ADDDTE and UPDDTE are turned into DateTime values. The list Add and the
 * batch Update call the single-row methods in a loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using IntRcb6RecordFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.IntRcb6Record;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Each instance works against the one table named by TABLE_NAME, through the data helpers it
    /// calls without qualification.
    /// </summary>
    public class IntRcb6RecordDB : BaseSQLTable
    {
        public const string TABLE_NAME = "INT_RCB_6_RECORD";

        #region Model Methods
        /// <summary>
        /// The row must carry every column named below. The DataRow indexer throws for an unknown
        /// name, and the catch below absorbs that.
        /// </summary>
        private IntRcb6Record ToModel(DataRow row)
        {
	        IntRcb6Record model = new IntRcb6Record();

	        try
	        {
	            // :: This is required
		        model.IntRcb6RecordID = Convert.ToInt32(DbValue(row["INT_RCB_6_RECORDID"]));

		        // INT_RCB_6_RECORDID int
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
		                                model.PaymentType = Convert.ToString(row["PMTTYPE"]);
		        // PMTTYPE char(1)
		                                model.CHQDate = Convert.ToString(row["CHQDATE"]);
		        // CHQDATE char(8)
		                                model.PrintDate = Convert.ToString(row["PRINTDATE"]);
		        // PRINTDATE char(8)
		                                model.CFM = Convert.ToString(row["CFM"]);
		        // CFM char(15)
		                                model.PaymentAmount = Convert.ToString(row["PMTAMT"]);
		        // PMTAMT char(11)
		                                model.ClearedCHQNumber = Convert.ToString(row["CLEAREDCHQNUM"]);
		        // CLEAREDCHQNUM char(10)
		                                model.ClearedDate = Convert.ToString(row["CLEAREDDATE"]);
		        // CLEAREDDATE char(8)
		                                model.LastName = Convert.ToString(row["LASTNAME"]);
		        // LASTNAME char(20)
		                                model.CHQSeq = Convert.ToString(row["CHQSEQ"]);
		        // CHQSEQ char(3)
		                                model.RecordedEFIN = Convert.ToString(row["RECEFIN"]);
		        // RECEFIN char(6)
		                                model.PaymentID = Convert.ToString(row["PMTID"]);
		        // PMTID char(10)
		                                model.SWCOTaxpayerID = Convert.ToString(row["SWCOTAXPAYERID"]);
		        // SWCOTAXPAYERID char(9)
		                                model.Filler1 = Convert.ToString(row["FILLER1"]);
		        // FILLER1 char(69)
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
		        // Only the message is printed. The caller gets the partly filled model with no
		        // sign that later properties were never read.
		        Console.WriteLine(ex.Message);
	        }

	        return model;
        }
        #endregion
        #region GetPage
        /// <summary>
        /// Calling this method runs no query by itself. GetData runs once a caller starts
        /// enumerating, and again for each new enumeration of the same result.
        /// </summary>
        public IEnumerable<IntRcb6Record> GetPage(int pageSize, int pageNumber)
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
        public IEnumerable<IntRcb6Record> Search(IntRcb6RecordFilter filter)
        {
	        return this.GetPage(0, 0);
        }
        #endregion
        #region Get
        public IntRcb6Record Get(int intRcb6RecordID)
        {
	        string sql = "SELECT * FROM [" + TABLE_NAME + "] WHERE ";
            // Interpolating the int id gives only its digits, so this WHERE clause needs no
            // quoting or escaping.
            sql += $"[INT_RCB_6_RECORDID] = {intRcb6RecordID}";

	        DataTable dt = GetData(sql);

	        // An unknown id is reported as null, so callers must check for it before using the
	        // result.
	        if (dt.Rows.Count == 0)
	        {
		        return null;
	        }

	        DataRow row = dt.Rows[0];

	        return ToModel(row);
        }
        #endregion
        #region Add
        public IntRcb6Record Add(IntRcb6Record Intrcb6record)
        {
            // Column names are written as {NAME} tokens so that one set of Replace calls below can
            // turn them into a bracketed, comma-separated list.
            StringBuilder sb = new StringBuilder("INSERT INTO [" + TABLE_NAME + "] (");
            sb.Append("{INT_RCB_6_RECORDID}");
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
            sb.Append("{PMTTYPE}");
            sb.Append("{CHQDATE}");
            sb.Append("{PRINTDATE}");
            sb.Append("{CFM}");
            sb.Append("{PMTAMT}");
            sb.Append("{CLEAREDCHQNUM}");
            sb.Append("{CLEAREDDATE}");
            sb.Append("{LASTNAME}");
            sb.Append("{CHQSEQ}");
            sb.Append("{RECEFIN}");
            sb.Append("{PMTID}");
            sb.Append("{SWCOTAXPAYERID}");
            sb.Append("{FILLER1}");
            sb.Append("{RECORD_DATA}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            // With three tokens, "{X}{Y}{Z}" first becomes "{X], [Y], [Z}", and then the outer
            // braces become brackets, giving "[X], [Y], [Z]".
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
            // The int id and OfficeID are written as quoted text, and the database converts them
            // to the column type. The values are matched to columns by position only, so this
            // order must follow the column list above.
            sb.Append($"'{Intrcb6record.IntRcb6RecordID.ToString()}', ");
            sb.Append($"'{Intrcb6record.ProcessStatus?.Replace("'", "''")}', ");
            // ProcessDate, AddDate and UpdateDate are written with the custom pattern
            // year-month-day, a literal T, then hours, minutes and seconds; any fraction of a
            // second is dropped.
            sb.Append($"'{Intrcb6record.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb6record.OfficeID.ToString()}', ");
            sb.Append($"'{Intrcb6record.RecordType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.Master?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.EFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.PSSN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.HDRFiller?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.PaymentType?.Replace("'", "''")}', ");
            // CHQDate, PrintDate and ClearedDate are strings here, so they only get quote doubling
            // and are stored exactly as given, with no date formatting.
            sb.Append($"'{Intrcb6record.CHQDate?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.PrintDate?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.CFM?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.PaymentAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.ClearedCHQNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.ClearedDate?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.LastName?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.CHQSeq?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.RecordedEFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.PaymentID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.SWCOTaxpayerID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.Filler1?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb6record.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrcb6record.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrcb6record.Notes?.Replace("'", "''")}', ");
            // Each value above ends in ", ". Shortening by two removes the separator left after
            // Notes, before the closing parenthesis.
            sb.Length -= 2;
            sb.Append(")");

            string sql = sb.ToString();

            ExecuteNonQuery(sql);

            return null;
        }
        #endregion
        #region Add-List
        /// <summary>
        /// A null list throws at the foreach before any insert. An empty list returns 0. Otherwise
        /// the result is the number of items passed in, not a count reported by the database.
        /// </summary>
        public int Add(List<IntRcb6Record> list)
        {
            foreach(var model in list)
            {
                Add(model);
            }

            return list.Count;
        }
        #endregion
        #region UpdateField
        public void UpdateField(int intRcb6RecordID, string fieldName, string value)
        {
            // The field name goes inside brackets with ] doubled, so a name A]B is written [A]]B].
            // The value goes inside quotes with ' doubled. A null value writes an empty string,
            // not NULL.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            
            sql += $"[INT_RCB_6_RECORDID] = {intRcb6RecordID}";

            ExecuteNonQuery(sql);
        }
        #endregion
        #region UpdateField-Change-Request
        public void UpdateField(int intRcb6RecordID, ChangeRequest change)
        {
            // Forwards the request's FieldName and Data to the string overload; a null change
            // throws before any SQL is built.
            this.UpdateField(intRcb6RecordID, change.FieldName, change.Data);
        }
        #endregion
        #region UpdateField-Change-Agg
        public void Update(int intRcb6RecordID, BatchUpdateModel<IntRcb6Record> update)
        {
            // Each listed field becomes its own UPDATE statement, with its value read from the
            // item through GetValue. The fields are applied one after another rather than in a
            // single statement.
            foreach(var fieldName in update.FieldUpdates)
            {
                this.UpdateField(intRcb6RecordID, fieldName, update.Item.GetValue(fieldName));
            }
        }
        #endregion
        #region Delete
        public void Delete(int intRcb6RecordID)
        {
            string sql = "DELETE FROM [" + TABLE_NAME + "] WHERE ";
            // Deletes every row with this id; an id with no row simply affects nothing.
            sql += $"[INT_RCB_6_RECORDID] = {intRcb6RecordID}";

            ExecuteNonQuery(sql);
        }
        #endregion
    }
}
