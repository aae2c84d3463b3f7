/*
 * Maps the PAYMENT_TYPE table to PaymentType models. ToModel translates upper-case column names
 * such as PAYMENT_DESC, ADDDTE and UPDDTE to the model's property names, and Add translates them
 * back. Rows are keyed by the integer PAYMENT_TYPEID, which Get, UpdateField and Delete place
 * unquoted in their WHERE clause. Text values are quoted with single quotes doubled, and the two
 * date fields are written with the yyyy-MM-ddTHH:mm:ss pattern. Reads go through GetData and
 * writes through ExecuteNonQuery, both inherited from BaseSQLTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;
using Filter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class PaymentTypeDB : BaseSQLTable
    {
        public const string TABLE_NAME = "PAYMENT_TYPE";

        /// <summary>
        /// The PAYMENT_TYPE column, which shares the table's name, is mapped to TypePayment. If any
        /// conversion throws, the message is printed and the model is returned with the fields
        /// after that point at their defaults.
        /// </summary>
        private PaymentType ToModel(DataRow row)
        {
        PaymentType model = new PaymentType();
        try
        {
            model.PaymentTypeID = Convert.ToInt32(DbValue(row["PAYMENT_TYPEID"]));
            model.TypePayment = Convert.ToString(row["PAYMENT_TYPE"]);
            model.PaymentDescription = Convert.ToString(row["PAYMENT_DESC"]);
            model.AddInt = Convert.ToString(row["ADDINT"]);
            // Convert.ToDateTime throws when the value cannot be read as a date. Mapping then
            // stops here, leaving UpdateInt, UpdateDate, Notes and Comments unset.
            model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
            model.UpdateInt = Convert.ToString(row["UPDINT"]);
            model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
            model.Notes = Convert.ToString(row["NOTES"]);
            model.Comments = Convert.ToString(row["COMMENTS"]);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }

        return model;
        }

        /// <summary>
        /// Deferred: the SELECT runs only once enumeration starts, and each row is yielded through
        /// ToModel.
        /// </summary>
        public IEnumerable<PaymentType> GetPage(int pageSize, int pageNumber)
        {
            var sql = $"SELECT * FROM [{TABLE_NAME}]";
            var dt  = GetData(sql);

            foreach (DataRow dr in dt.Rows)
            {
                yield return ToModel(dr);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<PaymentType> Search(Filter.PaymentType filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// Returns null when no row has this PAYMENT_TYPEID; otherwise only the first row is
        /// mapped.
        /// </summary>
        public PaymentType Get(int paymentTypeID)
        {
            var sql = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            sql += $"[PAYMENT_TYPEID] = {paymentTypeID}";
            var dt = GetData(sql);

            if (dt.Rows.Count == 0)
            {
                return null;
            }

            var dr = dt.Rows[0];
            return ToModel(dr);
        }

        public PaymentType Add(PaymentType Paymenttype)
        {
            StringBuilder sql = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");
        sql.Append("{PAYMENT_TYPEID}");
        sql.Append("{PAYMENT_TYPE}");
        sql.Append("{PAYMENT_DESC}");
        sql.Append("{ADDINT}");
        sql.Append("{ADDDTE}");
        sql.Append("{UPDINT}");
        sql.Append("{UPDDTE}");
        sql.Append("{NOTES}");
        sql.Append("{COMMENTS}");
        // "{PAYMENT_TYPEID}{PAYMENT_TYPE}…" becomes "[PAYMENT_TYPEID], [PAYMENT_TYPE], …". The
        // "}{" replacement runs first so that each pair of tokens gets its separator.
        sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
        sql.Append(") VALUES (");
        // Values must follow the same order as the column tokens above. Adding or removing an
        // entry in one list without the other shifts each later value into the wrong column.
        sql.Append($"'{Paymenttype.PaymentTypeID.ToString()}', ");
        sql.Append($"'{Paymenttype.TypePayment?.Replace("'", "''")}', ");
        sql.Append($"'{Paymenttype.PaymentDescription?.Replace("'", "''")}', ");
        sql.Append($"'{Paymenttype.AddInt?.Replace("'", "''")}', ");
        // The pattern writes a literal T between date and time, uses a 24-hour clock and leaves
        // out fractional seconds. A date read back may therefore differ from the in-memory value
        // by less than a second.
        sql.Append($"'{Paymenttype.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
        sql.Append($"'{Paymenttype.UpdateInt?.Replace("'", "''")}', ");
        sql.Append($"'{Paymenttype.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
        sql.Append($"'{Paymenttype.Notes?.Replace("'", "''")}', ");
        sql.Append($"'{Paymenttype.Comments?.Replace("'", "''")}', ");
        // Drops the ", " after the final value.
        sql.Length -= 2;
        sql.Append(")");

            var statement = sql.ToString();
            ExecuteNonQuery(statement);

            return null;
        }
        
        /// <summary>
        /// Runs the single-row Add per entry and returns list.Count. A throwing insert stops the
        /// loop, and the rows already written stay.
        /// </summary>
        public int Add(List<PaymentType> list)
        {
            foreach (var entry in list)
            {
                Add(entry);
            }

            return list.Count;
        }

        public void UpdateField(int paymentTypeID, string fieldName, string value)
        {
            // The column name is bracketed with "]" doubled, and the value is quoted with "'"
            // doubled. A null value becomes ''.
            var sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[PAYMENT_TYPEID] = {paymentTypeID}";
            ExecuteNonQuery(sql);
        }

        public void UpdateField(int paymentTypeID, ChangeRequest change)
        {
            UpdateField(paymentTypeID, change.FieldName, change.Data);
        }
        
        /// <summary>
        /// One UPDATE per name in FieldUpdates, in that order, each using update.Item.GetValue for
        /// its value.
        /// </summary>
        public void Update(int paymentTypeID, BatchUpdateModel<PaymentType> update)
        {
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(paymentTypeID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int paymentTypeID)
        {
            var sql = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            sql += $"[PAYMENT_TYPEID] = {paymentTypeID}";
            ExecuteNonQuery(sql);
        }
    }
}
