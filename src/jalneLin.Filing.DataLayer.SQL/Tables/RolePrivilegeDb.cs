/*
 * Reads and writes rows of the RolePrivilege table, which pairs a RoleId with a PrivilegeId under
 * an UpdatedSessionId. All three columns together identify a row in Get, UpdateField, Update and
 * Delete. Rows read by GetData pass through ToModel. Inserts, updates and deletes each send one
 * SQL statement through ExecuteNonQuery, and the list overload of Add and Update are loops over
 * those calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;
using RolePrivilegeFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.RolePrivilege;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class RolePrivilegeDB : BaseSQLTable
    {
        /// <summary>
        /// One try block covers all three columns. If a conversion throws, later properties stay at
        /// their defaults, the error text is printed, and the model is still returned.
        /// </summary>
        private RolePrivilege ToModel(DataRow row)
        {
            RolePrivilege model = new RolePrivilege();
            try
            {
                model.RoleID = Convert.ToInt32(DbValue(row["RoleId"]));
                model.PrivilegeId = Convert.ToInt32(DbValue(row["PrivilegeId"]));
                model.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return model;
        }

        public const string TABLE_NAME = "RolePrivilege";

        public IEnumerable<RolePrivilege> GetPage(int pageSize, int pageNumber)
        {
            String sql = "SELECT * FROM [RolePrivilege]";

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

        public IEnumerable<RolePrivilege> Search(RolePrivilegeFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns null on no match; otherwise maps the first row returned.
        /// </summary>
        public RolePrivilege Get(int roleID, int privilegeId, int updatedSessionID)
        {
            String sql = "SELECT * FROM [RolePrivilege] WHERE ";
            sql += $"[RoleId] = {roleID} AND [PrivilegeId] = {privilegeId} AND [UpdatedSessionId] = {updatedSessionID}";

            var data = GetData(sql);
            if (data.Rows.Count == 0)
            {
                return null;
            }
            DataRow rw = data.Rows[0];
            return ToModel(rw);
        }

 

        /// <summary>
        /// The column list and the value list are built separately and must stay in the same order.
        /// </summary>
        public RolePrivilege Add(RolePrivilege Roleprivilege)
        {
            StringBuilder sql = new StringBuilder("INSERT INTO [RolePrivilege] (");
            sql.Append("{RoleId}");
            sql.Append("{PrivilegeId}");
            sql.Append("{UpdatedSessionId}");
            // Replacing "}{" first puts ", " between names, and the remaining braces become
            // brackets. Running this before the values are appended keeps it from touching them.
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sql    .Append(") VALUES (");
            // Each integer is quoted and left to the server to convert.
            sql    .Append($"'{Roleprivilege.RoleID.ToString()}', ");
            sql    .Append($"'{Roleprivilege.PrivilegeId.ToString()}', ");
            sql    .Append($"'{Roleprivilege.UpdatedSessionID.ToString()}', ");
            sql.Length -= 2;
            sql    .Append(")");

            var content = sql.ToString();
            ExecuteNonQuery(content);

            return null;
        }

        public int Add(List<RolePrivilege> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }
            return list.Count;
        }


        /// <summary>
        /// Doubles "]" in fieldName and "'" in value before embedding them. The row is matched on
        /// all three keys, so changing a key column here changes the values later calls must pass.
        /// </summary>
        public void UpdateField(int roleID, int privilegeId, int updatedSessionID, String fieldName, String value)
        {
            String sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[RoleId] = {roleID} AND [PrivilegeId] = {privilegeId} AND [UpdatedSessionId] = {updatedSessionID}";

            ExecuteNonQuery(sql);
        }

        public void UpdateField(int roleID, int privilegeId, int updatedSessionID, ChangeRequest change)
        {
            UpdateField(roleID, privilegeId, updatedSessionID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Each field is its own UPDATE against the original key values. If a key column is updated
        /// partway through, the remaining fields no longer find the row.
        /// </summary>
        public void Update(int roleID, int privilegeId, int updatedSessionID, BatchUpdateModel<RolePrivilege> update)
        {
            foreach (var fieldName in update.FieldUpdates)
            {
                UpdateField(roleID, privilegeId, updatedSessionID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Deletes every row that has all three values.
        /// </summary>
        public void Delete(int roleID, int privilegeId, int updatedSessionID)
        {
            String sql = "DELETE FROM [RolePrivilege] WHERE ";
            sql += $"[RoleId] = {roleID} AND [PrivilegeId] = {privilegeId} AND [UpdatedSessionId] = {updatedSessionID}";
            ExecuteNonQuery(sql);
        }
    }
}
