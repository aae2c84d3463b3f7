using jalneLin.Filing.CommonLayer.Core.Utility;
using ReturnFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Return;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System.Data;
using System.Text;
using System.Globalization;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Table access for Return, keyed by ReturnId.
    /// </summary>
    public class ReturnDB : BaseSQLTable
    {
        #region properties
        /// <summary>
        /// RETURN is a T-SQL keyword, so this name only works because every statement wraps it in
        /// brackets.
        /// </summary>
        public const string TABLE_NAME = "Return";
        #endregion

        #region Private Methods
        private Return ToModel(DataRow row)
        {
            Return dataModel = new Return();

            // All conversions share one try. If one fails, for example a stored SSN outside the
            // Int32 range, every later field keeps its default, and the model is returned with no
            // sign of the failure beyond a console line.
            try
            {
               dataModel.ReturnID = Convert.ToInt32(DbValue(row["ReturnId"]));
               dataModel.SSN = Convert.ToInt32(DbValue(row["SSN"]));
               dataModel.ReturnTypeID = Convert.ToInt32(DbValue(row["ReturnTypeId"]));
               dataModel.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
               // Convert.ToString maps a DBNull column to an empty string.
               dataModel.BankProduct = Convert.ToString(row["BankProduct"]);
               dataModel.Active = Convert.ToBoolean(DbValue(row["Active"]));
               dataModel.CreatedSessionID = Convert.ToInt32(DbValue(row["CreatedSessionId"]));
               dataModel.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
               dataModel.ClientID = Convert.ToInt32(DbValue(row["ClientId"]));
               dataModel.Status = Convert.ToInt32(DbValue(row["Status"]));
               dataModel.ApplicationID = Convert.ToInt32(DbValue(row["ApplicationId"]));
               dataModel.EFIN = Convert.ToString(row["EFIN"]);
               dataModel.RefundAmount = Convert.ToSingle(DbValue(row["RefundAmt"]));
               dataModel.IsArc = Convert.ToBoolean(DbValue(row["IsArc"]));
               dataModel.ArcDate = Convert.ToDateTime(DbValue(row["ArcDate"]));
               dataModel.UploadMefID = Convert.ToInt32(DbValue(row["UploadMefID"]));
               dataModel.ProcessPackage = Convert.ToBoolean(DbValue(row["ProcessPackage"]));
               dataModel.SchemaFile = Convert.ToString(row["SchemaFile"]);
               dataModel.XML = Convert.ToString(row["Xml"]);
               dataModel.CreatedDate = Convert.ToDateTime(DbValue(row["CreatedDate"]));
               dataModel.CreatedBy = Convert.ToString(row["CreatedBy"]);
               dataModel.CanResubmit = Convert.ToString(row["CanResubmit"]);
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
            return dataModel;
        }
        #endregion

     

        #region Public Methods
        /// <summary>
        /// Returns all records from the Return table.  Paging is not applied.
        /// </summary>
        /// <param name="pageSize">Not used.</param>
        /// <param name="pageNumber">Not used.</param>
        /// <returns>An IEnumerable list of Return model objects.</returns>
        public IEnumerable<Return> GetPage(int pageSize, int pageNumber)
        {
            string query = $"SELECT * FROM [{TABLE_NAME}]";

            // The iterator defers the query to the first enumeration and repeats it for each
            // enumeration.
            DataTable data = GetData(query);
            foreach (DataRow row in data.Rows) yield return ToModel(row); 
        }

        /// <summary>
        /// Returns the number of records in the Return table.
        /// </summary>
        /// <returns>An long value representing the number of records in the table.</returns>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Returns all Return model objects.  The filter is not applied.
        /// </summary>
        /// <param name="filter">A Return filter object; not used.</param>
        /// <returns>An IEnumerable list of Return model objects.</returns>
        public IEnumerable<Return> Search(ReturnFilter filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// Returns a specific record from the Return table.
        /// </summary>
        /// <param name="returnID">ReturnID_PK</param>
        /// <returns>A Return model object if found, null if not found.</returns>
        public Return? Get(Int32 returnID)
        {
            string query = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            // The integer key is inlined unquoted. Only the first matching row is mapped.
            query+= $"[ReturnId] = {returnID}";

            DataTable dt = GetData(query);
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];

            return ToModel(dr);
        }

        /// <summary>
        /// Adds a single new record to the Return table.
        /// </summary>
        /// <param name="Return">The Return model object to add to the table.</param>
        /// <returns>Always null.</returns>
        public Return? Add(Return Return)
        {
            StringBuilder sb = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");
            // "{{" and "}}" emit literal braces. These 22 names must stay in the same order as the
            // 22 values appended below.
            sb.Append($"{{ReturnId}}");
            sb.Append($"{{SSN}}");
            sb.Append($"{{ReturnTypeId}}");
            sb.Append($"{{OfficeId}}");
            sb.Append($"{{BankProduct}}");
            sb.Append($"{{Active}}");
            sb.Append($"{{CreatedSessionId}}");
            sb.Append($"{{UpdatedSessionId}}");
            sb.Append($"{{ClientId}}");
            sb.Append($"{{Status}}");
            sb.Append($"{{ApplicationId}}");
            sb.Append($"{{EFIN}}");
            sb.Append($"{{RefundAmt}}");
            sb.Append($"{{IsArc}}");
            sb.Append($"{{ArcDate}}");
            sb.Append($"{{UploadMefID}}");
            sb.Append($"{{ProcessPackage}}");
            sb.Append($"{{SchemaFile}}");
            sb.Append($"{{Xml}}");
            sb.Append($"{{CreatedDate}}");
            sb.Append($"{{CreatedBy}}");
            sb.Append($"{{CanResubmit}}");
            // Replaces "}{" with "], [" before the lone braces are converted. Because no values
            // exist yet, braces inside Xml or other text are not altered.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append($") VALUES (");
            sb.Append($"'{Return.ReturnID.ToString()}', ");
            sb.Append($"'{Return.SSN.ToString()}', ");
            sb.Append($"'{Return.ReturnTypeID.ToString()}', ");
            sb.Append($"'{Return.OfficeID.ToString()}', ");
            sb.Append($"'{Return.BankProduct?.Replace("'", "''")}', ");
            // bool.ToString writes 'True' or 'False'; the same applies to IsArc and
            // ProcessPackage.
            sb.Append($"'{Return.Active.ToString()}', ");
            sb.Append($"'{Return.CreatedSessionID.ToString()}', ");
            sb.Append($"'{Return.UpdatedSessionID.ToString()}', ");
            sb.Append($"'{Return.ClientID.ToString()}', ");
            sb.Append($"'{Return.Status.ToString()}', ");
            sb.Append($"'{Return.ApplicationID.ToString()}', ");
            sb.Append($"'{Return.EFIN?.Replace("'", "''")}', ");
            // Invariant culture keeps '.' as the decimal separator, so 12.5 is written as '12.5'
            // and never '12,5'.
            sb.Append($"'{Return.RefundAmount.ToString(CultureInfo.InvariantCulture)}', ");
            sb.Append($"'{Return.IsArc.ToString()}', ");
            // Dates are written to the second; fractional seconds are lost.
            sb.Append($"'{Return.ArcDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Return.UploadMefID.ToString()}', ");
            sb.Append($"'{Return.ProcessPackage.ToString()}', ");
            sb.Append($"'{Return.SchemaFile?.Replace("'", "''")}', ");
            // The whole XML document is embedded in the statement text with apostrophes doubled. A
            // null XML becomes '', not NULL.
            sb.Append($"'{Return.XML?.Replace("'", "''")}', ");
            sb.Append($"'{Return.CreatedDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Return.CreatedBy?.Replace("'", "''")}', ");
            sb.Append($"'{Return.CanResubmit?.Replace("'", "''")}', ");
            // Strips the ", " left after CanResubmit.
            sb.Length -= 2;
            sb.Append($")");

            string query = sb.ToString();

            ExecuteNonQuery(query);

            return null;
        }

        /// <summary>
        /// Adds a list of new records to the Return table.
        /// </summary>
        /// <param name="list">A list of Return model objects to add.</param>
        /// <returns>The number of records in the list.</returns>
        public int Add(List<Return> list)
        {
            // One INSERT per return. A failure stops the loop with earlier returns already stored.
            // The result is list.Count.
            foreach (Return obj in list)
            {
                Add(obj);
            }
            return list.Count;
        }


        /// <summary>
        /// Updates a field in the Return table.  NOT transaction safe.
        /// </summary>
        /// <param name="returnID">The ReturnID_PK.</param>
        /// <param name="fieldName">The name of the field to update.</param>
        /// <param name="value">The new value for the field.</param>
        public void UpdateField(Int32 returnID, string fieldName, string value)
        {
            // The field name has "]" doubled and the value has "'" doubled. A null value is
            // written as an empty string.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query+= $"[ReturnId] = {returnID}";

            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Updates a field in the Return table.  NOT transaction safe.
        /// </summary>
        /// <param name="returnID">The ReturnID_PK.</param>
        /// <param name="change">The change request holding the field name and the new value.</param>
        public void UpdateField(Int32 returnID, ChangeRequest change)
        {
            UpdateField(returnID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Updates a single batch of updated fields in the Return table.   NOT transaction safe.
        /// </summary>
        /// <param name="returnID">The ReturnID_PK.</param>
        /// <param name="update">The update object that contains the updated fields and new values.</param>
        public void Update(Int32 returnID, BatchUpdateModel<Return> update)
        {
            // Each listed field becomes its own UPDATE, in list order. A failure partway leaves
            // the earlier ones applied.
            foreach (string fielddName in update.FieldUpdates)
            {
                UpdateField(returnID, fielddName, update.Item.GetValue(fielddName));
            }
        }


        /// <summary>
        /// Delete the specific record the Return table.
        /// </summary>
        /// <param name="returnID">The ReturnID_PK.</param>
        public void Delete(Int32 returnID)
        {
            string query = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            query+= $"[ReturnId] = {returnID}";

            ExecuteNonQuery(query);
        }
        #endregion
    }
}
