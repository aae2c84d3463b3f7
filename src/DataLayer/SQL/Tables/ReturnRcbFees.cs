/*
 * Reads and writes rows of the ReturnRCBFees table: 22 columns of identifiers, text fields,
 * integer fee amounts and a timestamp. Get, UpdateField, Update and Delete key each row by
 * RCBFeeID together with ReturnId. TABLE_NAME spells the table differently from the class name,
 * and the same bracketed name is hard-coded in the SELECT, INSERT and DELETE strings, so a rename
 * must touch all of them. ToModel turns DataRows from the base class's GetData into models, and
 * the write methods build SQL text for ExecuteNonQuery.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ReturnRcbFeesFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ReturnRcbFees;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>Provides a data table object for ReturnRcbFees data.</summary>
    public class ReturnRcbFeesDB : BaseSQLTable
    {
        /// <summary>Table name</summary>
        public const string TABLE_NAME = "ReturnRCBFees";

        private ReturnRcbFees ToModel(DataRow row)
        {
            ReturnRcbFees model = new ReturnRcbFees();

            try
            {
                // Several column names differ from the properties they feed: Ssn fills SSN,
                // RecDate fills RecordDate, and each Crnt column fills the matching CRNT property.
                // The row indexer needs the column spelling, and a name that matches no column
                // throws into the catch.
                model.RCBFeeID = Convert.ToInt32(DbValue(row["RCBFeeID"]));
                model.ReturnID = Convert.ToInt32(DbValue(row["ReturnId"]));
                model.SSN = Convert.ToString(row["Ssn"])!;
                model.ProductType = Convert.ToString(row["ProductType"])!;
                // Fee amounts are read as Int32. If a column holds a decimal, Convert.ToInt32
                // rounds to the nearest whole number with ties to even, so 12.5 becomes 12 and
                // 13.5 becomes 14.
                model.PrepFee = Convert.ToInt32(DbValue(row["PrepFee"]));
                model.EFileFee = Convert.ToInt32(DbValue(row["EFileFee"]));
                model.FilingFee1 = Convert.ToInt32(DbValue(row["FilingFee1"]));
                model.FillingFee2 = Convert.ToInt32(DbValue(row["FillingFee2"]));
                // FeeDate, like RecDate below, is carried as a string and round-trips as text,
                // whereas Timestamp is converted to DateTime.
                model.FeeDate = Convert.ToString(row["FeeDate"])!;
                model.FillingFee3 = Convert.ToInt32(DbValue(row["FillingFee3"]));
                model.PrepDeposit = Convert.ToInt32(DbValue(row["PrepDeposit"]));
                model.RecordDate = Convert.ToString(row["RecDate"])!;
                model.Direct2CashFee = Convert.ToInt32(DbValue(row["Direct2CashFee"]));
                model.FillingFee5 = Convert.ToInt32(DbValue(row["FillingFee5"]));
                model.FillingFee6 = Convert.ToInt32(DbValue(row["FillingFee6"]));
                model.CRNTPrepFee = Convert.ToInt32(DbValue(row["CrntPrepFee"]));
                model.CRNTEFileFee = Convert.ToInt32(DbValue(row["CrntEFileFee"]));
                model.CRNTSrvcBurFee = Convert.ToInt32(DbValue(row["CrntSrvcBurFee"]));
                model.CRNTSwCoFee = Convert.ToInt32(DbValue(row["CrntSwCoFee"]));
                model.CRNTAdtShldFee = Convert.ToInt32(DbValue(row["CrntAdtShldFee"]));
                model.CRNTDirect2CashFee = Convert.ToInt32(DbValue(row["CrntDirect2CashFee"]));
                // Timestamp is assigned last, so a failure on any earlier column leaves it unset
                // along with every property after the failing one. The model is still returned.
                model.Timestamp = Convert.ToDateTime(DbValue(row["Timestamp"]));
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        /// <summary>
        /// Deferred: the SELECT is issued when the returned sequence is first enumerated, and each
        /// DataRow becomes a model only as the caller reaches it.
        /// </summary>
        public IEnumerable<ReturnRcbFees> GetPage(int pageSize, int pageNumber)
        {
            string sql = $"SELECT * FROM [ReturnRCBFees]";

            DataTable result = GetData(sql);

            foreach(DataRow row in result.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<ReturnRcbFees> Search(ReturnRcbFeesFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Both RCBFeeID and ReturnId must match. No match gives null, and any matches after the
        /// first are ignored.
        /// </summary>
        public ReturnRcbFees? Get(int rcbfeeID, int returnID)
        {
            string sql = $"SELECT * FROM [ReturnRCBFees] WHERE ";

            sql += $"[RCBFeeID] = {rcbfeeID} AND [ReturnId] = {returnID}";

            DataTable dt = GetData(sql);
            if (dt.Rows.Count == 0)
                return null;

            DataRow row = dt.Rows[0];

            return ToModel(row);
        }

        public ReturnRcbFees? Add(ReturnRcbFees Returnrcbfees)
        {
            StringBuilder builder = new StringBuilder("INSERT INTO [ReturnRCBFees] (");
            builder.Append("{RCBFeeID}");
            builder.Append("{ReturnId}");
            builder.Append("{Ssn}");
            builder.Append("{ProductType}");
            builder.Append("{PrepFee}");
            builder.Append("{EFileFee}");
            builder.Append("{FilingFee1}");
            builder.Append("{FillingFee2}");
            builder.Append("{FeeDate}");
            builder.Append("{FillingFee3}");
            builder.Append("{PrepDeposit}");
            builder.Append("{RecDate}");
            builder.Append("{Direct2CashFee}");
            builder.Append("{FillingFee5}");
            builder.Append("{FillingFee6}");
            builder.Append("{CrntPrepFee}");
            builder.Append("{CrntEFileFee}");
            builder.Append("{CrntSrvcBurFee}");
            builder.Append("{CrntSwCoFee}");
            builder.Append("{CrntAdtShldFee}");
            builder.Append("{CrntDirect2CashFee}");
            builder.Append("{Timestamp}");
            // The 22 brace-wrapped names become a bracketed list, so "{RCBFeeID}{ReturnId}" turns
            // into "[RCBFeeID], [ReturnId]". Because the insert names RCBFeeID too, the model must
            // already carry that value.
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            builder.Append(") VALUES (");
            // The 22 values below follow the column list position by position. FeeDate sits ninth
            // in both, and moving a line on one side without the other shifts every later value
            // into the wrong column.
            builder.Append($"'{Returnrcbfees.RCBFeeID.ToString()}', ");
            builder.Append($"'{Returnrcbfees.ReturnID.ToString()}', ");
            builder.Append($"'{Returnrcbfees.SSN?.Replace("'", "''")}', ");
            builder.Append($"'{Returnrcbfees.ProductType?.Replace("'", "''")}', ");
            builder.Append($"'{Returnrcbfees.PrepFee.ToString()}', ");
            builder.Append($"'{Returnrcbfees.EFileFee.ToString()}', ");
            builder.Append($"'{Returnrcbfees.FilingFee1.ToString()}', ");
            builder.Append($"'{Returnrcbfees.FillingFee2.ToString()}', ");
            builder.Append($"'{Returnrcbfees.FeeDate?.Replace("'", "''")}', ");
            builder.Append($"'{Returnrcbfees.FillingFee3.ToString()}', ");
            builder.Append($"'{Returnrcbfees.PrepDeposit.ToString()}', ");
            builder.Append($"'{Returnrcbfees.RecordDate?.Replace("'", "''")}', ");
            builder.Append($"'{Returnrcbfees.Direct2CashFee.ToString()}', ");
            builder.Append($"'{Returnrcbfees.FillingFee5.ToString()}', ");
            builder.Append($"'{Returnrcbfees.FillingFee6.ToString()}', ");
            builder.Append($"'{Returnrcbfees.CRNTPrepFee.ToString()}', ");
            builder.Append($"'{Returnrcbfees.CRNTEFileFee.ToString()}', ");
            builder.Append($"'{Returnrcbfees.CRNTSrvcBurFee.ToString()}', ");
            builder.Append($"'{Returnrcbfees.CRNTSwCoFee.ToString()}', ");
            builder.Append($"'{Returnrcbfees.CRNTAdtShldFee.ToString()}', ");
            builder.Append($"'{Returnrcbfees.CRNTDirect2CashFee.ToString()}', ");
            builder.Append($"'{Returnrcbfees.Timestamp:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Length -= 2;
            builder.Append(")");

            string sql = builder.ToString();
            ExecuteNonQuery(sql);
            return null;
        }

        public int Add(List<ReturnRcbFees> list)
        {
            foreach (ReturnRcbFees item in list)
                Add(item);
            return list.Count;
        }

        public void UpdateField(int rcbfeeID, int returnID, string fieldName, string value)
        {
            // Any ] in fieldName is doubled, so a name like Fee]X stays one identifier, [Fee]]X].
            // The value is always quoted, so setting PrepFee to 150 sends SET [PrepFee] = '150'.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[RCBFeeID] = {rcbfeeID} AND [ReturnId] = {returnID}";
            ExecuteNonQuery(sql);
        }

        public void UpdateField(int rcbfeeID, int returnID, ChangeRequest change)
        {
            UpdateField(rcbfeeID, returnID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Applies fields one UPDATE at a time in FieldUpdates order. With three fields listed,
        /// three statements run against the same RCBFeeID and ReturnId.
        /// </summary>
        public void Update(int rcbfeeID, int returnID, BatchUpdateModel<ReturnRcbFees> update)
        {
            foreach (string field in update.FieldUpdates)
            {
                UpdateField(rcbfeeID, returnID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int rcbfeeID, int returnID)
        {
            string sql = $"DELETE FROM [ReturnRCBFees] WHERE ";
            sql += $"[RCBFeeID] = {rcbfeeID} AND [ReturnId] = {returnID}";
            ExecuteNonQuery(sql);
        }
    }

}
