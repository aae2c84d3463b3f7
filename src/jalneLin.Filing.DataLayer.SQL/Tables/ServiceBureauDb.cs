/*
 * Maps rows of the ServiceBureau table to ServiceBureau objects and writes them back, keyed on
 * ServiceBureauId. ToModel reads twenty-eight columns, and Add writes the same twenty-eight in the
 * same order. Some column names differ from their property names: Parent_ServiceBureauId maps to
 * ParentServiceBureauId, and Email maps to EmailAddress. SQL text is assembled here and run
 * through the base class's GetData, GetCount and ExecuteNonQuery. Update and the list overload of
 * Add are loops over the single-row methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Globalization;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;
using ServiceBureauFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ServiceBureau;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class ServiceBureauDB : BaseSQLTable
    {
        /// <summary>
        /// Every assignment runs inside one try block, in column order. If a column near the top is
        /// missing or will not convert, every property after it keeps its default, and the model is
        /// returned with only the message printed to the console.
        /// </summary>
        private ServiceBureau ToModel(DataRow row)
        {
            ServiceBureau model = new ServiceBureau();
            try
            {
                model.ServiceBureauID = Convert.ToInt32(DbValue(row["ServiceBureauId"]));
                // Text columns go straight to Convert.ToString; the others go through DbValue
                // first.
                model.Name = Convert.ToString(row["Name"]);
                // The column name differs from the property name, so renaming either means
                // updating both this line and the INSERT column list.
                model.ParentServiceBureauId = Convert.ToInt32(DbValue(row["Parent_ServiceBureauId"]));
                model.CreatedDate = Convert.ToDateTime(DbValue(row["CreatedDate"]));
                model.CreatedBy = Convert.ToInt32(DbValue(row["CreatedBy"]));
                model.UpdatedDate = Convert.ToDateTime(DbValue(row["UpdatedDate"]));
                model.UpdatedBy = Convert.ToInt32(DbValue(row["UpdatedBy"]));
                model.DeletedDate = Convert.ToDateTime(DbValue(row["DeletedDate"]));
                model.DeletedBy = Convert.ToInt32(DbValue(row["DeletedBy"]));
                model.IsDeleted = Convert.ToBoolean(DbValue(row["IsDeleted"]));
                // The column is Email, but the property is EmailAddress.
                model.EmailAddress = Convert.ToString(row["Email"]);
                model.IsMaster = Convert.ToBoolean(DbValue(row["IsMaster"]));
                // AccountBalance, MULTIPLIER, SB_FEE and SOFTWARE_FEE are read as single-precision
                // floats, so they carry only float precision on the way in and on the way out.
                model.AccountBalance = Convert.ToSingle(DbValue(row["AccountBalance"]));
                model.MasterEFIN = Convert.ToString(row["MasterEFin"]);
                model.Active = Convert.ToInt32(DbValue(row["ACTIVE"]));
                model.Reseller = Convert.ToInt32(DbValue(row["RESELLER"]));
                model.Multiplier = Convert.ToSingle(DbValue(row["MULTIPLIER"]));
                model.SBSplitFee = Convert.ToInt32(DbValue(row["SB_SPLIT_FEE"]));
                model.EroSplitFee = Convert.ToInt32(DbValue(row["ERO_SPLIT_FEE"]));
                model.SBFee = Convert.ToSingle(DbValue(row["SB_FEE"]));
                model.SoftwareFee = Convert.ToSingle(DbValue(row["SOFTWARE_FEE"]));
                model.CanChangeSbfee = Convert.ToString(row["CAN_CHANGE_SBFEE"]);
                model.AddInt = Convert.ToString(row["ADDINT"]);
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
        /// Used by GetSize and UpdateField; the other statements write [ServiceBureau] directly.
        /// </summary>
        public const string TABLE_NAME = "ServiceBureau";

        /// <summary>
        /// Iterator: each enumeration reruns the SELECT and loads every row of the table.
        /// </summary>
        public IEnumerable<ServiceBureau> GetPage(int pageSize, int pageNumber)
        {
            String sql = "SELECT * FROM [ServiceBureau]";

            var data = GetData(sql);
            foreach (DataRow rw in data.Rows)
            {
                yield return ToModel(rw);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<ServiceBureau> Search(ServiceBureauFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns null if no row has this ServiceBureauId; otherwise maps the first row.
        /// </summary>
        public ServiceBureau Get(int serviceBureauID)
        {
            String sql = "SELECT * FROM [ServiceBureau] WHERE ";
            sql += $"[ServiceBureauId] = {serviceBureauID}";

            var data = GetData(sql);
            if (data.Rows.Count == 0)
            {
                return null;
            }
            DataRow rw = data.Rows[0];
            return ToModel(rw);
        }

 

        /// <summary>
        /// The twenty-eight names below and the twenty-eight values after VALUES are paired by
        /// position. Adding, removing or moving a column means making the same change in both runs.
        /// </summary>
        public ServiceBureau Add(ServiceBureau Servicebureau)
        {
            StringBuilder sql = new StringBuilder("INSERT INTO [ServiceBureau] (");
            sql     .Append("{ServiceBureauId}");
            sql     .Append("{Name}");
            sql     .Append("{Parent_ServiceBureauId}");
            sql     .Append("{CreatedDate}");
            sql     .Append("{CreatedBy}");
            sql     .Append("{UpdatedDate}");
            sql     .Append("{UpdatedBy}");
            sql     .Append("{DeletedDate}");
            sql     .Append("{DeletedBy}");
            sql     .Append("{IsDeleted}");
            sql     .Append("{Email}");
            sql     .Append("{IsMaster}");
            sql     .Append("{AccountBalance}");
            sql     .Append("{MasterEFin}");
            sql     .Append("{ACTIVE}");
            sql     .Append("{RESELLER}");
            sql     .Append("{MULTIPLIER}");
            sql     .Append("{SB_SPLIT_FEE}");
            sql     .Append("{ERO_SPLIT_FEE}");
            sql     .Append("{SB_FEE}");
            sql     .Append("{SOFTWARE_FEE}");
            sql     .Append("{CAN_CHANGE_SBFEE}");
            sql     .Append("{ADDINT}");
            sql     .Append("{ADDDTE}");
            sql     .Append("{UPDINT}");
            sql     .Append("{UPDDTE}");
            sql     .Append("{NOTES}");
            sql     .Append("{COMMENTS}");
            // Builds the bracketed list, e.g. "{ACTIVE}{RESELLER}" becomes "[ACTIVE], [RESELLER]".
            // It runs before any value is appended, because Replace acts on the whole builder and
            // would rewrite braces inside Name, Notes or Comments.
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
             sql    .Append(") VALUES (");
            // Each value is a quoted literal, integers and booleans included, and the server
            // converts it to the column's type.
            sql    .Append($"'{Servicebureau.ServiceBureauID.ToString()}', ");
            // Doubling quotes keeps text such as it's intact as 'it''s'. A null string property is
            // written as ''.
            sql    .Append($"'{Servicebureau.Name?.Replace("'", "''")}', ");
            sql    .Append("'" + Servicebureau.ParentServiceBureauId.ToString() + "', ");
            // The date format keeps whole seconds only, so fractional seconds are dropped.
            sql    .Append($"'{Servicebureau.CreatedDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql    .Append("'" + Servicebureau.CreatedBy.ToString() + "', ");
            sql    .Append($"'{Servicebureau.UpdatedDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql    .Append("'" + Servicebureau.UpdatedBy.ToString() + "', ");
            sql    .Append($"'{Servicebureau.DeletedDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql    .Append("'" + Servicebureau.DeletedBy.ToString() + "', ");
            sql    .Append($"'{Servicebureau.IsDeleted.ToString()}', ");
            sql    .Append($"'{Servicebureau.EmailAddress?.Replace("'", "''")}', ");
            sql    .Append($"'{Servicebureau.IsMaster.ToString()}', ");
            // Invariant formatting makes the decimal separator a dot, so 12.5 is written as '12.5'
            // whatever the thread culture is.
            sql    .Append($"'{Servicebureau.AccountBalance.ToString(CultureInfo.InvariantCulture)}', ");
            sql    .Append($"'{Servicebureau.MasterEFIN?.Replace("'", "''")}', ");
            sql    .Append("'" + Servicebureau.Active.ToString() + "', ");
            sql    .Append("'" + Servicebureau.Reseller.ToString() + "', ");
            sql    .Append($"'{Servicebureau.Multiplier.ToString(CultureInfo.InvariantCulture)}', ");
            sql    .Append("'" + Servicebureau.SBSplitFee.ToString() + "', ");
            sql    .Append("'" + Servicebureau.EroSplitFee.ToString() + "', ");
            sql    .Append($"'{Servicebureau.SBFee.ToString(CultureInfo.InvariantCulture)}', ");
            sql    .Append($"'{Servicebureau.SoftwareFee.ToString(CultureInfo.InvariantCulture)}', ");
            sql    .Append($"'{Servicebureau.CanChangeSbfee?.Replace("'", "''")}', ");
            sql    .Append($"'{Servicebureau.AddInt?.Replace("'", "''")}', ");
            sql    .Append($"'{Servicebureau.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql    .Append($"'{Servicebureau.UpdateInt?.Replace("'", "''")}', ");
            sql    .Append($"'{Servicebureau.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql    .Append($"'{Servicebureau.Notes?.Replace("'", "''")}', ");
            sql    .Append($"'{Servicebureau.Comments?.Replace("'", "''")}', ");
            // Strips the ", " after COMMENTS, so the value list ends in a quote before ")".
            sql.Length -= 2;
            sql    .Append(")");

            var content = sql.ToString();
            ExecuteNonQuery(content);

            return null;
        }

        /// <summary>
        /// Runs one INSERT per item and returns the number of items. A failing insert stops the
        /// loop with earlier rows already stored.
        /// </summary>
        public int Add(List<ServiceBureau> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }
            return list.Count;
        }


        /// <summary>
        /// Sets one column by name. Closing brackets in fieldName and quotes in value are doubled,
        /// and the value is always a quoted string, so numeric and date columns rely on the
        /// server's conversion of that text.
        /// </summary>
        public void UpdateField(int serviceBureauID, String fieldName, String value)
        {
            String sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[ServiceBureauId] = {serviceBureauID}";

            ExecuteNonQuery(sql);
        }

        public void UpdateField(int serviceBureauID, ChangeRequest change)
        {
            UpdateField(serviceBureauID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Each field name in FieldUpdates is read from the item with GetValue and written by its
        /// own UPDATE. A failure stops the loop with earlier fields already changed.
        /// </summary>
        public void Update(int serviceBureauID, BatchUpdateModel<ServiceBureau> update)
        {
            foreach (var fieldName in update.FieldUpdates)
            {
                UpdateField(serviceBureauID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Deletes the row or rows with this ServiceBureauId.
        /// </summary>
        public void Delete(int serviceBureauID)
        {
            String sql = "DELETE FROM [ServiceBureau] WHERE ";
            sql += $"[ServiceBureauId] = {serviceBureauID}";
            ExecuteNonQuery(sql);
        }
    }
}
