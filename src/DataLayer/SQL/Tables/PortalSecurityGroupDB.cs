/*
 * Maps the PORTAL_SECURITY_GROUP table to PortalSecurityGroup models, with rows keyed by the
 * integer PORTAL_SECURITY_GROUPID. ToModel reads the group name, two description columns, notes
 * and the add/update audit fields. Add writes the same nine columns in a matching order. Get,
 * UpdateField and Delete build their WHERE clause from the ID alone. All SQL text is interpolated,
 * with text values quoted and single quotes doubled, and is run by the BaseSQLTable helpers. The
 * list form of Add and the Update method fan out to one statement per entry or field.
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
    public class PortalSecurityGroupDB : BaseSQLTable
    {
        public const string TABLE_NAME = "PORTAL_SECURITY_GROUP";

        /// <summary>
        /// Sets nine properties from the row in order. A failing conversion prints its message and
        /// returns the model with the rest left at defaults.
        /// </summary>
        private PortalSecurityGroup ToModel(DataRow row)
        {
        PortalSecurityGroup model = new PortalSecurityGroup();
        try
        {
            model.PortalSecurityGroupID = Convert.ToInt32(DbValue(row["PORTAL_SECURITY_GROUPID"]));
            model.SecurityGroup = Convert.ToString(row["SECURITY_GROUP"]);
            model.Description = Convert.ToString(row["DESCRIPTION"]);
            model.MoreDetailDescription = Convert.ToString(row["MORE_DETAIL_DESCRIPTION"]);
            model.AddInt = Convert.ToString(row["ADDINT"]);
            // ADDDTE and UPDDTE pass through DbValue before Convert.ToDateTime. A value that
            // cannot be read as a date throws, which skips UpdateInt, UpdateDate and Notes.
            model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
            model.UpdateInt = Convert.ToString(row["UPDINT"]);
            model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
            model.Notes = Convert.ToString(row["NOTES"]);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }

        return model;
        }

        /// <summary>
        /// Nothing is queried until enumeration; then each row is yielded as a PortalSecurityGroup.
        /// </summary>
        public IEnumerable<PortalSecurityGroup> GetPage(int pageSize, int pageNumber)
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

        public IEnumerable<PortalSecurityGroup> Search(Filter.PortalSecurityGroup filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// Gives null when the ID has no row; with more than one matching row, only the first is
        /// mapped.
        /// </summary>
        public PortalSecurityGroup Get(int portalSecurityGroupID)
        {
            var sql = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            sql += $"[PORTAL_SECURITY_GROUPID] = {portalSecurityGroupID}";
            var dt = GetData(sql);

            if (dt.Rows.Count == 0)
            {
                return null;
            }

            var dr = dt.Rows[0];
            return ToModel(dr);
        }

        public PortalSecurityGroup Add(PortalSecurityGroup Portalsecuritygroup)
        {
            StringBuilder sql = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");
        sql.Append("{PORTAL_SECURITY_GROUPID}");
        sql.Append("{SECURITY_GROUP}");
        sql.Append("{DESCRIPTION}");
        sql.Append("{MORE_DETAIL_DESCRIPTION}");
        sql.Append("{ADDINT}");
        sql.Append("{ADDDTE}");
        sql.Append("{UPDINT}");
        sql.Append("{UPDDTE}");
        sql.Append("{NOTES}");
        // The tokens become "[PORTAL_SECURITY_GROUPID], [SECURITY_GROUP], …, [NOTES]". The "}{"
        // replacement must come before the single-brace replacements to insert the separators.
        sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
        sql.Append(") VALUES (");
        // Value order must match the nine column tokens above, or values land in the wrong
        // columns.
        sql.Append($"'{Portalsecuritygroup.PortalSecurityGroupID.ToString()}', ");
        sql.Append($"'{Portalsecuritygroup.SecurityGroup?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecuritygroup.Description?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecuritygroup.MoreDetailDescription?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecuritygroup.AddInt?.Replace("'", "''")}', ");
        // Dates use the yyyy-MM-ddTHH:mm:ss pattern, which drops fractional seconds.
        sql.Append($"'{Portalsecuritygroup.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
        sql.Append($"'{Portalsecuritygroup.UpdateInt?.Replace("'", "''")}', ");
        sql.Append($"'{Portalsecuritygroup.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
        sql.Append($"'{Portalsecuritygroup.Notes?.Replace("'", "''")}', ");
        // Trims the trailing ", " after the NOTES value.
        sql.Length -= 2;
        sql.Append(")");

            var statement = sql.ToString();
            ExecuteNonQuery(statement);

            return null;
        }
        
        /// <summary>
        /// Returns list.Count after one single-row Add per entry. An exception midway stops the
        /// loop, with the earlier rows already inserted.
        /// </summary>
        public int Add(List<PortalSecurityGroup> list)
        {
            foreach (var entry in list)
            {
                Add(entry);
            }

            return list.Count;
        }

        public void UpdateField(int portalSecurityGroupID, string fieldName, string value)
        {
            // Any "]" in the column name is doubled inside its brackets, and any "'" in the value
            // is doubled inside its quotes. The int ID is placed unquoted.
            var sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[PORTAL_SECURITY_GROUPID] = {portalSecurityGroupID}";
            ExecuteNonQuery(sql);
        }

        public void UpdateField(int portalSecurityGroupID, ChangeRequest change)
        {
            UpdateField(portalSecurityGroupID, change.FieldName, change.Data);
        }
        
        /// <summary>
        /// Each name in FieldUpdates becomes its own UPDATE, applied in list order with the value
        /// from update.Item.GetValue.
        /// </summary>
        public void Update(int portalSecurityGroupID, BatchUpdateModel<PortalSecurityGroup> update)
        {
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(portalSecurityGroupID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Deletes rows whose PORTAL_SECURITY_GROUPID equals the given int.
        /// </summary>
        public void Delete(int portalSecurityGroupID)
        {
            var sql = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            sql += $"[PORTAL_SECURITY_GROUPID] = {portalSecurityGroupID}";
            ExecuteNonQuery(sql);
        }
    }
}
