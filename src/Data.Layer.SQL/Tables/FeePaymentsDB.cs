/*
 * Stores and loads FEE_PAYMENTS rows as FeePayments models, using T-SQL text run by BaseSQLTable
 * helpers. ToModel converts each column in a fixed order, including FEE_AMOUNT as a float. Add
 * writes the same columns back, formatting dates with a fixed pattern and the amount with the
 * invariant culture. Rows are addressed by FEE_PAYMENTSID. Update, UpdateField(ChangeRequest) and
 * Add(list) all end in the single-field or single-row methods.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Globalization;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class FeePaymentsDB : BaseSQLTable
    {
        public const string TABLE_NAME = "FEE_PAYMENTS";

        /// <summary>
        /// Any conversion failure ends the mapping early: the later properties stay at their
        /// defaults, the message is printed, and the partial model is still returned. FEE_AMOUNT is
        /// read with Convert.ToSingle, so amounts carry float precision, and a value with more than
        /// about seven significant digits loses its trailing digits.
        /// </summary>
        private FeePayments ToModel(System.Data.DataRow row)
        {
            FeePayments model = new();
            try
            {
                model.FeePaymentsID = Convert.ToInt32(DbValue(row["FEE_PAYMENTSID"]));
                model.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                model.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                model.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                model.ReturnID = Convert.ToInt32(DbValue(row["RETURNID"]));
                model.ServiceBureauID = Convert.ToInt32(DbValue(row["SERVICE_BUREAU_ID"]));
                model.MasterEfin = Convert.ToString(row["MASTER_EFIN"]);
                model.EFIN = Convert.ToString(row["EFIN"]);
                model.PaymentType = Convert.ToString(row["PAYMENT_TYPE"]);
                model.PayTo = Convert.ToString(row["PAY_TO"]);
                model.FeeAmount = Convert.ToSingle(DbValue(row["FEE_AMOUNT"]));
                model.CheckNumber = Convert.ToString(row["CHECK_NUMBER"]);
                model.AchNumber = Convert.ToString(row["ACH_NUMBER"]);
                model.ConfirmationNumber = Convert.ToString(row["CONFIRMATION_NUMBER"]);
                model.WireTransferNumber = Convert.ToString(row["WIRE_TRANSFER_NUMBER"]);
                model.AddInt = Convert.ToString(row["ADDINT"]);
                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = Convert.ToString(row["UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Notes = Convert.ToString(row["NOTES"]);
                model.Comments = Convert.ToString(row["COMMENTS"]);
            }
            catch (Exception x)
            {
                Console.WriteLine(x.Message);
            }
            return model;
        }

        /// <summary>
        /// Runs lazily when enumerated, and each pass reloads the whole table.
        /// </summary>
        public IEnumerable<FeePayments> GetPage(int pageSize, int pageNumber)
        {
            string SQL = "SELECT * FROM [FEE_PAYMENTS]";
            var data = GetData(SQL);
            foreach (System.Data.DataRow dr in data.Rows)
            {
                yield return ToModel(dr);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<FeePayments> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.FeePayments filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns null when no row has this ID; otherwise maps the first matching row.
        /// </summary>
        public FeePayments Get(int feePaymentsID)
        {
            string SQL = @"SELECT * FROM [FEE_PAYMENTS] WHERE ";
            SQL += $"[FEE_PAYMENTSID] = {feePaymentsID}";
            var data = GetData(SQL);
            if (data.Rows.Count == 0) return null;
            var row = data.Rows[0];

            return ToModel(row);
        }

        public FeePayments Add(FeePayments Feepayments)
        {
            StringBuilder SQL = new StringBuilder("INSERT INTO [FEE_PAYMENTS] (");
            // The column order here fixes the order the VALUES entries below must follow.
            SQL.Append("{FEE_PAYMENTSID}");
            SQL.Append("{PROCSTAT}");
            SQL.Append("{PROCDTE}");
            SQL.Append("{OFFICEID}");
            SQL.Append("{RETURNID}");
            SQL.Append("{SERVICE_BUREAU_ID}");
            SQL.Append("{MASTER_EFIN}");
            SQL.Append("{EFIN}");
            SQL.Append("{PAYMENT_TYPE}");
            SQL.Append("{PAY_TO}");
            SQL.Append("{FEE_AMOUNT}");
            SQL.Append("{CHECK_NUMBER}");
            SQL.Append("{ACH_NUMBER}");
            SQL.Append("{CONFIRMATION_NUMBER}");
            SQL.Append("{WIRE_TRANSFER_NUMBER}");
            SQL.Append("{ADDINT}");
            SQL.Append("{ADDDTE}");
            SQL.Append("{UPDINT}");
            SQL.Append("{UPDDTE}");
            SQL.Append("{NOTES}");
            SQL.Append("{COMMENTS}");
            // Brackets the tokens, so "{PROCSTAT}{PROCDTE}" becomes "[PROCSTAT], [PROCDTE]".
            SQL.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            SQL.Append(") VALUES (");
            SQL.Append($"'{Feepayments.FeePaymentsID.ToString()}', ");
            SQL.Append($"'{Feepayments.ProcessStatus?.Replace("'", "''")}', ");
            // Dates are sent without fractional seconds.
            SQL.Append($"'{Feepayments.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            SQL.Append($"'{Feepayments.OfficeID.ToString()}', ");
            SQL.Append($"'{Feepayments.ReturnID.ToString()}', ");
            SQL.Append($"'{Feepayments.ServiceBureauID.ToString()}', ");
            SQL.Append($"'{Feepayments.MasterEfin?.Replace("'", "''")}', ");
            SQL.Append($"'{Feepayments.EFIN?.Replace("'", "''")}', ");
            SQL.Append($"'{Feepayments.PaymentType?.Replace("'", "''")}', ");
            SQL.Append($"'{Feepayments.PayTo?.Replace("'", "''")}', ");
            // InvariantCulture keeps the decimal point a period, so 12.5 is written as '12.5' even
            // where the current culture would print 12,5.
            SQL.Append($"'{Feepayments.FeeAmount.ToString(CultureInfo.InvariantCulture)}', ");
            SQL.Append($"'{Feepayments.CheckNumber?.Replace("'", "''")}', ");
            SQL.Append($"'{Feepayments.AchNumber?.Replace("'", "''")}', ");
            SQL.Append($"'{Feepayments.ConfirmationNumber?.Replace("'", "''")}', ");
            SQL.Append($"'{Feepayments.WireTransferNumber?.Replace("'", "''")}', ");
            SQL.Append($"'{Feepayments.AddInt?.Replace("'", "''")}', ");
            SQL.Append($"'{Feepayments.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            SQL.Append($"'{Feepayments.UpdateInt?.Replace("'", "''")}', ");
            SQL.Append($"'{Feepayments.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            SQL.Append($"'{Feepayments.Notes?.Replace("'", "''")}', ");
            SQL.Append($"'{Feepayments.Comments?.Replace("'", "''")}', ");
            // Removes the last ", " so the value list closes after COMMENTS.
            SQL.Length -= 2;
            SQL.Append(")");
            string sqlQuery = SQL.ToString();
            ExecuteNonQuery(sqlQuery);
            return null;
        }

        /// <summary>
        /// Inserts the items in order, one statement each. The returned number is the list size,
        /// not a count of rows confirmed as written.
        /// </summary>
        public int Add(List<FeePayments> list)
        {
            foreach (var l in list)
            {
                Add(l);
            }
            return list.Count;
        }

        public void UpdateField(int feePaymentsID, string fieldName, string value)
        {
            // Any ] in the field name is doubled inside its brackets, and the value is quoted as
            // text, with null becoming ''. For a numeric column such as FEE_AMOUNT, the caller
            // must pass text the server can convert.
            string SQL = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            SQL += $"[FEE_PAYMENTSID] = {feePaymentsID}";
            ExecuteNonQuery(SQL);
        }

        public void UpdateField(int feePaymentsID, ChangeRequest change)
        {
            UpdateField(feePaymentsID, change.FieldName, change.Data);
        }

        public void Update(int feePaymentsID, BatchUpdateModel<FeePayments> update)
        {
            foreach (string field in update.FieldUpdates)
            {
                // Each listed field gets its own UPDATE, using the value that update.Item gives
                // for that field.
                UpdateField(feePaymentsID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Deletes all rows with this ID.
        /// </summary>
        public void Delete(int feePaymentsID)
        {
            string SQL = @"DELETE FROM [FEE_PAYMENTS] WHERE ";
            SQL += $"[FEE_PAYMENTSID] = {feePaymentsID}";
            ExecuteNonQuery(SQL);
        }
    }
}
