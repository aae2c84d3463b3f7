/*
 * Maps rows of the ReturnClientSubmittedData table to and from ReturnClientSubmittedData models
 * using SQL text built in each method and run by the base class's GetData and ExecuteNonQuery.
 * GetPage maps each fetched DataRow with ToModel, while Get maps only the first row. INSERT,
 * UPDATE and DELETE strings locate rows by ReturnId alone. The list Add, the ChangeRequest
 * overload and Update only loop over or forward to the single-row or single-field methods, so each
 * row or field becomes its own statement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ReturnClientSubmittedDataFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ReturnClientSubmittedData;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>Provides a data table object for ReturnClientSubmittedData data.</summary>
    public class ReturnClientSubmittedDataDB : BaseSQLTable
    {
        /// <summary>Table name</summary>
        public const string TABLE_NAME = "ReturnClientSubmittedData";

        /// <summary>
        /// Properties are filled one column at a time in the order below. If a lookup or conversion
        /// throws, the message goes to the console and the partly filled model is still returned.
        /// For example, a failing TimeStamp leaves ReturnID and the three strings set but TimeStamp
        /// at its initial value.
        /// </summary>
        private ReturnClientSubmittedData ToModel(DataRow row)
        {
            ReturnClientSubmittedData model = new ReturnClientSubmittedData();

            try
            {
                model.ReturnID = Convert.ToInt32(DbValue(row["ReturnId"]));
                model.SubmittedData = Convert.ToString(row["SubmittedData"])!;
                model.Signature = Convert.ToString(row["Signature"])!;
                model.Fingerprint = Convert.ToString(row["Fingerprint"])!;
                model.TimeStamp = Convert.ToDateTime(DbValue(row["TimeStamp"]));
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        public IEnumerable<ReturnClientSubmittedData> GetPage(int pageSize, int pageNumber)
        {
            string sql = $"SELECT * FROM [ReturnClientSubmittedData]";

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

        public IEnumerable<ReturnClientSubmittedData> Search(ReturnClientSubmittedDataFilter filter)
        {
            return GetPage(0, 0);
        }

        public ReturnClientSubmittedData? Get(int returnID)
        {
            string sql = $"SELECT * FROM [ReturnClientSubmittedData] WHERE ";

            sql += $"[ReturnId] = {returnID}";

            DataTable dt = GetData(sql);
            if (dt.Rows.Count == 0)
                return null;

            DataRow row = dt.Rows[0];

            return ToModel(row);
        }

        public ReturnClientSubmittedData? Add(ReturnClientSubmittedData Returnclientsubmitteddata)
        {
            StringBuilder builder = new StringBuilder("INSERT INTO [ReturnClientSubmittedData] (");
            builder.Append("{ReturnId}");
            builder.Append("{SubmittedData}");
            builder.Append("{Signature}");
            builder.Append("{Fingerprint}");
            builder.Append("{TimeStamp}");
            // Turns the brace-wrapped names into a bracketed list: "{ReturnId}{SubmittedData}"
            // becomes "{ReturnId], [SubmittedData}" and then "[ReturnId], [SubmittedData]". The
            // bracket in the table name is untouched because only braces are replaced.
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            builder.Append(") VALUES (");
            builder.Append($"'{Returnclientsubmitteddata.ReturnID.ToString()}', ");
            // Doubling each single quote keeps it inside the quoted literal, so it's becomes
            // 'it''s'. A null string interpolates as nothing, which gives ''.
            builder.Append($"'{Returnclientsubmitteddata.SubmittedData?.Replace("'", "''")}', ");
            builder.Append($"'{Returnclientsubmitteddata.Signature?.Replace("'", "''")}', ");
            builder.Append($"'{Returnclientsubmitteddata.Fingerprint?.Replace("'", "''")}', ");
            // Written as a four-digit year, month and day, a literal T and 24-hour time to the
            // second, so fractional seconds are dropped.
            builder.Append($"'{Returnclientsubmitteddata.TimeStamp:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Length -= 2;
            builder.Append(")");

            string sql = builder.ToString();
            ExecuteNonQuery(sql);
            return null;
        }

        public int Add(List<ReturnClientSubmittedData> list)
        {
            foreach (ReturnClientSubmittedData item in list)
                Add(item);
            return list.Count;
        }

        public void UpdateField(int returnID, string fieldName, string value)
        {
            // Any ] in the column name is doubled so the name stays one bracketed identifier, and
            // the value is quoted with each ' doubled. A field Signature with value it's gives SET
            // [Signature] = 'it''s'. Every value, numeric or date, is sent as quoted text.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[ReturnId] = {returnID}";
            ExecuteNonQuery(sql);
        }

        public void UpdateField(int returnID, ChangeRequest change)
        {
            UpdateField(returnID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Makes one UpdateField call, and so one UPDATE, per name in FieldUpdates, in list order,
        /// reading each value from update.Item.GetValue.
        /// </summary>
        public void Update(int returnID, BatchUpdateModel<ReturnClientSubmittedData> update)
        {
            foreach (string field in update.FieldUpdates)
            {
                UpdateField(returnID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int returnID)
        {
            string sql = $"DELETE FROM [ReturnClientSubmittedData] WHERE ";
            sql += $"[ReturnId] = {returnID}";
            ExecuteNonQuery(sql);
        }
    }

}
