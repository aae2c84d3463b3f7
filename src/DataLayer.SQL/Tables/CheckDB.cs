/*
 * Stores Check models in the Check table, keyed by ReturnId alone; the table name is bracketed in
 * every statement because CHECK is a reserved word in T-SQL. ToModel turns the DataRows from
 * GetData into models for GetPage and Get, while Add, UpdateField and Delete build INSERT, UPDATE
 * and DELETE text for ExecuteNonQuery. Text columns are written with embedded single quotes
 * doubled, and the timestamp is written in a fixed sortable format.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CheckFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Check;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class CheckDB : BaseSQLTable
    {
        public const string TABLE_NAME = "Check";

        /// <summary>
        /// The numeric, date and boolean columns go through DbValue before conversion, while
        /// RalOrERC and Bank are read directly with Convert.ToString. Any exception is written to
        /// the console, and the partly populated model is returned.
        /// </summary>
        private Check? ToModel(DataRow row)
        {
            var check = new Check();
            try
            {
                check.ReturnID = Convert.ToInt32(DbValue(row["ReturnId"]));
                check.CheckNum = Convert.ToInt32(DbValue(row["CheckNum"]));
                check.TimeStamp = Convert.ToDateTime(DbValue(row["TimeStamp"]));
                check.RALOrERC = Convert.ToString(row["RalOrERC"]);
                check.CheckAmount = Convert.ToInt32(DbValue(row["CheckAmount"]));
                check.Bank = Convert.ToString(row["Bank"]);
                check.Printed = Convert.ToBoolean(DbValue(row["Printed"]));
                
            }catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
            }
            return check;
        }

        /// <summary>
        /// Nothing is queried until the sequence is enumerated, and every row in the table is
        /// yielded.
        /// </summary>
        public IEnumerable<Check> GetPage(int pageSize, int pageNumber)
        {
            string GET_CHECK = $"SELECT * FROM [{TABLE_NAME}]";

            DataTable dt = GetData(GET_CHECK);
            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<Check> Search(CheckFilter filter)
        {
            
            return GetPage(0, 0);
        }

        /// <summary>
        /// Looks up by ReturnId only: if several rows share it, only the first is mapped, and no
        /// match yields null.
        /// </summary>
        public Check? Get(int returnID)
        {
            string GET_CHECK = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            GET_CHECK += $"[ReturnId] = {returnID}";
            DataTable dt = GetData(GET_CHECK);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = dt.Rows[0];

            return ToModel(row);
        }

        public Check? Add(Check Check)
        {
            StringBuilder sb = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");

            sb.Append($"{{ReturnId}}");
            sb.Append($"{{CheckNum}}");
            sb.Append($"{{TimeStamp}}");
            sb.Append($"{{RalOrERC}}");
            sb.Append($"{{CheckAmount}}");
            sb.Append($"{{Bank}}");
            sb.Append($"{{Printed}}");
            // Rewrites {ReturnId}{CheckNum}...{Printed} into [ReturnId], [CheckNum], ...,
            // [Printed]. It must run before VALUES is appended, because Bank or RalOrERC text
            // containing braces would otherwise be rewritten too.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            sb.Append($") VALUES (");

            sb.Append($"'{Check.ReturnID.ToString()}', ");
            sb.Append($"'{Check.CheckNum.ToString()}', ");
            // The format has no fractional seconds and no offset, so a time of 09:05:30.250 is
            // written as ...T09:05:30 and the milliseconds are lost.
            sb.Append($"'{Check.TimeStamp:yyyy-MM-ddTHH:mm:ss}', ");
            // A null string interpolates as empty text, so a null RALOrERC is stored as '' rather
            // than NULL; the same holds for Bank.
            sb.Append($"'{Check.RALOrERC?.Replace("'", "''")}', ");
            sb.Append($"'{Check.CheckAmount.ToString()}', ");

            sb.Append($"'{Check.Bank?.Replace("'", "''")}', ");
            sb.Append($"'{Check.Printed.ToString()}', ");
            // Removes the ", " left after the Printed value.
            sb.Length -= 2;
            sb.Append($")");

            string sql = sb.ToString();

            ExecuteNonQuery(sql);

            return null;
        }

        //Bulk Add
        public int Add(List<Check> list)
        {
            // Each item is inserted by its own statement; the returned value is list.Count.
            foreach(Check item in list)
            {
                Add(item);
            }

            return list.Count;
        }
        public void UpdateField(int returnID, string fieldName, string value)
        {
            // ReturnId is inlined as an unquoted int, while the new value is always quoted.
            string UPDATE_CHECK = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            UPDATE_CHECK += $"[ReturnId] = {returnID}";
            ExecuteNonQuery(UPDATE_CHECK);
        }
        public void UpdateField(int returnID, ChangeRequest change)
        {
            UpdateField(returnID, change.FieldName, change.Data);
        }

        //Update with mutiple changes
        public void Update(int returnID, BatchUpdateModel<Check> update)
        {
            // Each listed field becomes a separate UPDATE against the same ReturnId, with its
            // value taken from Item.GetValue.
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(returnID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int returnID)
        {
            // Deletes every row whose ReturnId matches.
            string DELETE_CHECK = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            DELETE_CHECK += $"[ReturnId] = {returnID}";
            ExecuteNonQuery(DELETE_CHECK);
        }
    }
}
