using jalneLin.Filing.CommonLayer.Core.Utility;
using ResourceFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Resource;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System.Data;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Table access for Resource, keyed by UniqueID together with ResourceID.
    /// </summary>
    public class ResourceDB : BaseSQLTable
    {
        #region properties
        public const string TABLE_NAME = "Resource";
        #endregion

        #region Private Methods
        private Resource ToModel(DataRow row)
        {
            Resource dataModel = new Resource();

            // One try block for all fields: a failed conversion is printed, later fields stay
            // default, and the model still comes back.
            try
            {
               dataModel.UniqueID = Convert.ToInt64(DbValue(row["UniqueID"]));
               dataModel.ResourceID = Convert.ToInt32(DbValue(row["ResourceID"]));
               dataModel.ResourceName = Convert.ToString(row["ResourceName"]);
               dataModel.Color = Convert.ToInt32(DbValue(row["Color"]));
               // Kept as the raw column object, so a null column yields DBNull.Value, not a byte
               // array.
               dataModel.Image = row["Image"];
               dataModel.CustomField1 = Convert.ToString(row["CustomField1"]);
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
            return dataModel;
        }
        #endregion

     

        #region Public Methods
        /// <summary>
        /// Returns all records from the Resource table.  Paging is not applied.
        /// </summary>
        /// <param name="pageSize">Not used.</param>
        /// <param name="pageNumber">Not used.</param>
        /// <returns>An IEnumerable list of Resource model objects.</returns>
        public IEnumerable<Resource> GetPage(int pageSize, int pageNumber)
        {
            string query = $"SELECT * FROM [{TABLE_NAME}]";

            // Lazy: the query runs when enumeration begins and reruns on each enumeration.
            DataTable data = GetData(query);
            foreach (DataRow row in data.Rows) yield return ToModel(row); 
        }

        /// <summary>
        /// Returns the number of records in the Resource table.
        /// </summary>
        /// <returns>An long value representing the number of records in the table.</returns>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Returns all Resource model objects.  The filter is not applied.
        /// </summary>
        /// <param name="filter">A Resource filter object; not used.</param>
        /// <returns>An IEnumerable list of Resource model objects.</returns>
        public IEnumerable<Resource> Search(ResourceFilter filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// Returns a specific record from the Resource table.
        /// </summary>
        /// <param name="uniqueID">UniqueID_PK</param>
        /// <param name="resourceID">ResourceID_PK</param>
        /// <returns>A Resource model object if found, null if not found.</returns>
        public Resource? Get(Int64 uniqueID, Int32 resourceID)
        {
            string query = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            // Both key parts are numbers written inline. Only the first matching row is mapped.
            query+= $"[UniqueID] = {uniqueID} AND [ResourceID] = {resourceID}";

            DataTable dt = GetData(query);
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];

            return ToModel(dr);
        }

        /// <summary>
        /// Adds a single new record to the Resource table.
        /// </summary>
        /// <param name="Resource">The Resource model object to add to the table.</param>
        /// <returns>Always null.</returns>
        public Resource? Add(Resource Resource)
        {
            StringBuilder sb = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");
            // Doubled braces in interpolated strings give single braces. The Replace below turns
            // them into a bracketed, comma-separated list in this order.
            sb.Append($"{{UniqueID}}");
            sb.Append($"{{ResourceID}}");
            sb.Append($"{{ResourceName}}");
            sb.Append($"{{Color}}");
            sb.Append($"{{Image}}");
            sb.Append($"{{CustomField1}}");
            // "}{" is handled first to insert ", " between names. This happens before values are
            // added, so braces in ResourceName stay as typed.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append($") VALUES (");
            sb.Append($"'{Resource.UniqueID.ToString()}', ");
            sb.Append($"'{Resource.ResourceID.ToString()}', ");
            sb.Append($"'{Resource.ResourceName?.Replace("'", "''")}', ");
            sb.Append($"'{Resource.Color.ToString()}', ");
            // Written unquoted as a binary literal, so bytes 1 and 171 give 0x01AB. A null or
            // non-byte[] Image, including DBNull, gives a bare 0x, an empty binary value.
            sb.Append($"0x{Convert.ToHexString(Resource.Image as byte[] ?? [])}, ");
            sb.Append($"'{Resource.CustomField1?.Replace("'", "''")}', ");
            // Removes the ", " after CustomField1.
            sb.Length -= 2;
            sb.Append($")");

            string query = sb.ToString();

            ExecuteNonQuery(query);

            return null;
        }

        /// <summary>
        /// Adds a list of new records to the Resource table.
        /// </summary>
        /// <param name="list">A list of Resource model objects to add.</param>
        /// <returns>The number of records in the list.</returns>
        public int Add(List<Resource> list)
        {
            // Separate INSERT per item; earlier items persist if a later one throws. The return
            // value is list.Count.
            foreach (Resource obj in list)
            {
                Add(obj);
            }
            return list.Count;
        }


        /// <summary>
        /// Updates a field in the Resource table.  NOT transaction safe.
        /// </summary>
        /// <param name="uniqueID">The UniqueID_PK.</param>
        /// <param name="resourceID">The ResourceID_PK.</param>
        /// <param name="fieldName">The name of the field to update.</param>
        /// <param name="value">The new value for the field.</param>
        public void UpdateField(Int64 uniqueID, Int32 resourceID, string fieldName, string value)
        {
            // The field name has "]" doubled and the value has "'" doubled. Null becomes an empty
            // string. An Image update goes through here as quoted text, not as a 0x literal.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query+= $"[UniqueID] = {uniqueID} AND [ResourceID] = {resourceID}";

            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Updates a field in the Resource table.  NOT transaction safe.
        /// </summary>
        /// <param name="uniqueID">The UniqueID_PK.</param>
        /// <param name="resourceID">The ResourceID_PK.</param>
        /// <param name="change">The change request holding the field name and the new value.</param>
        public void UpdateField(Int64 uniqueID, Int32 resourceID, ChangeRequest change)
        {
            UpdateField(uniqueID, resourceID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Updates a single batch of updated fields in the Resource table.   NOT transaction safe.
        /// </summary>
        /// <param name="uniqueID">The UniqueID_PK.</param>
        /// <param name="resourceID">The ResourceID_PK.</param>
        /// <param name="update">The update object that contains the updated fields and new values.</param>
        public void Update(Int64 uniqueID, Int32 resourceID, BatchUpdateModel<Resource> update)
        {
            // One UPDATE per field, in list order.
            foreach (string fielddName in update.FieldUpdates)
            {
                UpdateField(uniqueID, resourceID, fielddName, update.Item.GetValue(fielddName));
            }
        }


        /// <summary>
        /// Delete the specific record the Resource table.
        /// </summary>
        /// <param name="uniqueID">The UniqueID_PK.</param>
        /// <param name="resourceID">The ResourceID_PK.</param>
        public void Delete(Int64 uniqueID, Int32 resourceID)
        {
            string query = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            query+= $"[UniqueID] = {uniqueID} AND [ResourceID] = {resourceID}";

            ExecuteNonQuery(query);
        }
        #endregion
    }
}
