/*
 * Maps rows of the BillingSchedOffice table to BillingSchedOffice models and back, building each
 * statement as SQL text that BaseSQLTable's GetData, GetCount and ExecuteNonQuery run. A row is
 * identified by the OfficeId and BillingSchedId pair, which Get, UpdateField and Delete all put in
 * the WHERE clause. Reads go through ToModel. Writes are either a whole-row INSERT from Add or
 * single-column UPDATEs, which the ChangeRequest and batch overloads both route through the string
 * form of UpdateField.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BillingSchedOfficeFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.BillingSchedOffice;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class BillingSchedOfficeDB : BaseSQLTable
    {
        public const string TABLE_NAME = "BillingSchedOffice";

        /// <summary>
        /// Copies the five columns by name, each through DbValue before conversion. If a conversion
        /// throws, the message goes to the console and the partly filled model is still returned,
        /// so fields after the failing one keep their default values.
        /// </summary>
        private BillingSchedOffice? ToModel(DataRow row)
        {
            var billingschedoffice = new BillingSchedOffice();
            try
            {
                billingschedoffice.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
                billingschedoffice.BillingSchedID = Convert.ToInt32(DbValue(row["BillingSchedId"]));
                billingschedoffice.IsDefault = Convert.ToBoolean(DbValue(row["IsDefault"]));
                billingschedoffice.IsActive = Convert.ToBoolean(DbValue(row["IsActive"]));
                billingschedoffice.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
                
            }catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
            }
            return billingschedoffice;
        }

        /// <summary>
        /// Because of yield return, the query runs only when the sequence is first enumerated, and
        /// each new enumeration queries the table again; it yields one model per row of the whole
        /// table.
        /// </summary>
        public IEnumerable<BillingSchedOffice> GetPage(int pageSize, int pageNumber)
        {
            string GET_BILLINGSCHEDOFFICE = $"SELECT * FROM [{TABLE_NAME}]";

            DataTable dt = GetData(GET_BILLINGSCHEDOFFICE);
            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<BillingSchedOffice> Search(BillingSchedOfficeFilter filter)
        {
            
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns null when no row matches; otherwise only the first row returned is mapped.
        /// </summary>
        public BillingSchedOffice? Get(int officeID, int billingSchedID)
        {
            string GET_BILLINGSCHEDOFFICE = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            // Both keys are ints, so they are inlined without quotes.
            GET_BILLINGSCHEDOFFICE += $"[OfficeId] = {officeID} AND [BillingSchedId] = {billingSchedID}";
            DataTable dt = GetData(GET_BILLINGSCHEDOFFICE);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = dt.Rows[0];

            return ToModel(row);
        }

        public BillingSchedOffice? Add(BillingSchedOffice Billingschedoffice)
        {
            StringBuilder sb = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");

            sb.Append($"{{OfficeId}}");
            sb.Append($"{{BillingSchedId}}");
            sb.Append($"{{IsDefault}}");
            sb.Append($"{{IsActive}}");
            sb.Append($"{{UpdatedSessionId}}");
            // The doubled braces above emit literal braces, so the builder holds
            // {OfficeId}{BillingSchedId}...{UpdatedSessionId}; turning each }{ seam into "], ["
            // and then the outer braces into brackets yields [OfficeId], [BillingSchedId], ...,
            // [UpdatedSessionId]. It runs before VALUES is appended so that no value text is
            // rewritten.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            sb.Append($") VALUES (");

            // Every value is sent as quoted text, including the booleans, which ToString renders
            // as True or False; converting them to the column type is left to the database.
            sb.Append($"'{Billingschedoffice.OfficeID.ToString()}', ");
            sb.Append($"'{Billingschedoffice.BillingSchedID.ToString()}', ");
            sb.Append($"'{Billingschedoffice.IsDefault.ToString()}', ");
            sb.Append($"'{Billingschedoffice.IsActive.ToString()}', ");
            sb.Append($"'{Billingschedoffice.UpdatedSessionID.ToString()}', ");

            // Drops the comma and space after the last value, e.g. "..., 'True', '7', " becomes
            // "..., 'True', '7'".
            sb.Length -= 2;
            sb.Append($")");

            string sql = sb.ToString();

            ExecuteNonQuery(sql);

            return null;
        }

        //Bulk Add
        public int Add(List<BillingSchedOffice> list)
        {
            // Inserts one statement at a time in list order; the returned number is the count of
            // items passed in, not a row count reported by the database.
            foreach(BillingSchedOffice item in list)
            {
                Add(item);
            }

            return list.Count;
        }
        public void UpdateField(int officeID, int billingSchedID, string fieldName, string value)
        {
            // Doubling ] keeps the column name inside its brackets, and doubling ' keeps the value
            // inside its quotes; a null value interpolates as empty text, so the column is set to
            // ''.
            string UPDATE_BILLINGSCHEDOFFICE = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            UPDATE_BILLINGSCHEDOFFICE += $"[OfficeId] = {officeID} AND [BillingSchedId] = {billingSchedID}";
            ExecuteNonQuery(UPDATE_BILLINGSCHEDOFFICE);
        }
        public void UpdateField(int officeID, int billingSchedID, ChangeRequest change)
        {
            UpdateField(officeID, billingSchedID, change.FieldName, change.Data);
        }

        //Update with mutiple changes
        public void Update(int officeID, int billingSchedID, BatchUpdateModel<BillingSchedOffice> update)
        {
            // Each name in FieldUpdates is both the key for Item.GetValue and the column name
            // written into the SQL, and each one becomes its own UPDATE, so if one throws, the
            // earlier ones have already been sent.
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(officeID, billingSchedID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int officeID, int billingSchedID)
        {
            string DELETE_BILLINGSCHEDOFFICE = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            DELETE_BILLINGSCHEDOFFICE += $"[OfficeId] = {officeID} AND [BillingSchedId] = {billingSchedID}";
            ExecuteNonQuery(DELETE_BILLINGSCHEDOFFICE);
        }
    }
}
