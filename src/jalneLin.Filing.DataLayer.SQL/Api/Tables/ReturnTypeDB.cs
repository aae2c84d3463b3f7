/*
 * Reads and writes the ReturnType table through T-SQL strings run by the BaseSQLTable helpers,
 * keyed by ReturnTypeId alone. ToModel maps the abbreviated column names JurisGroup, JurisCity and
 * JurisState to the Jurisdiction properties, and Add writes them back under the short names.
 * Single-column changes go through UpdateField, and Update calls UpdateField once per listed
 * field. Column names passed to UpdateField and Update must therefore be the table's own names,
 * such as JurisState, not the property names.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using jalneLin.Filing.CommonLayer.Core.Utility;
    using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
    using System.Linq;
    using ReturnTypeFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ReturnType;

    public class ReturnTypeDB : BaseSQLTable
    {
        public const string TABLE_NAME = "ReturnType";

        /// <summary>
        /// Fills a ReturnType from one row. Approved is converted to a bool, while CanResubmit is
        /// kept as a string. String columns that hold DBNull come through as empty strings. A
        /// failed conversion is printed, and the partly filled model is returned.
        /// </summary>
        private ReturnType ToModel(System.Data.DataRow row)
        {
            ReturnType returntype = new ReturnType();

            try
            {
                returntype.ReturnTypeID = Convert.ToInt32(DbValue(row["ReturnTypeId"]));
                returntype.Description = Convert.ToString(row["Description"]);
                returntype.TaxedEntity = Convert.ToString(row["TaxedEntity"]);
                returntype.JurisdictionGroup = Convert.ToString(row["JurisGroup"]);
                returntype.JurisdictionCity = Convert.ToString(row["JurisCity"]);
                returntype.JurisdictionState = Convert.ToString(row["JurisState"]);
                returntype.Classification = Convert.ToString(row["Classification"]);
                returntype.PackageDescription = Convert.ToString(row["PackageDescription"]);
                returntype.SchemaFile = Convert.ToString(row["SchemaFile"]);
                returntype.Approved = Convert.ToBoolean(DbValue(row["Approved"]));
                returntype.CanResubmit = Convert.ToString(row["CanResubmit"]);

            }
            catch(System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return returntype;
        }

        /// <summary>
        /// Iterator: the full-table SELECT runs when enumeration begins and again on each new
        /// enumeration.
        /// </summary>
        public IEnumerable<ReturnType> GetPage(int pageSize, int pageNumber)
        {
            var query = $"SELECT * FROM [{TABLE_NAME}]";
            var data = GetData(query);
                
            foreach (System.Data.DataRow row in data.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()                
        {
            return GetCount(TABLE_NAME);
        }      

        public IEnumerable<ReturnType> Search(ReturnTypeFilter filter)
        {
            return GetPage(0, 0);
        }        

        /// <summary>
        /// Returns null when the id is not found; if several rows share the id, only the first is
        /// used.
        /// </summary>
        public ReturnType Get(int returnTypeID)
        {
            var query = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            query += $"[ReturnTypeId] = {returnTypeID}";

            var data = GetData(query);
            if (data.Rows.Count == 0)
            {
                return null;
            }

            var row = data.Rows[0];
            return ToModel(row);     
        }      

        public ReturnType Add(ReturnType Returntype)
        {
            // Names are collected as {Name} tokens and rewritten to a comma-separated, bracketed
            // list by the Replace chain.
            var query = new System.Text.StringBuilder("INSERT INTO [ReturnType] (");
            query.Append("{ReturnTypeId}");
            query.Append("{Description}");
            query.Append("{TaxedEntity}");
            query.Append("{JurisGroup}");
            query.Append("{JurisCity}");
            query.Append("{JurisState}");
            query.Append("{Classification}");
            query.Append("{PackageDescription}");
            query.Append("{SchemaFile}");
            query.Append("{Approved}");
            query.Append("{CanResubmit}");
            // "}{" must be replaced first. "{A}{B}" becomes "{A], [B}" and then "[A], [B]".
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            // All values are quoted in column order. Text values have ' doubled, and a null string
            // is written as '' rather than NULL.
            query.Append($"'{Returntype.ReturnTypeID.ToString()}', ");
            query.Append($"'{Returntype.Description?.Replace("'", "''")}', ");
            query.Append($"'{Returntype.TaxedEntity?.Replace("'", "''")}', ");
            query.Append($"'{Returntype.JurisdictionGroup?.Replace("'", "''")}', ");
            query.Append($"'{Returntype.JurisdictionCity?.Replace("'", "''")}', ");
            query.Append($"'{Returntype.JurisdictionState?.Replace("'", "''")}', ");
            query.Append($"'{Returntype.Classification?.Replace("'", "''")}', ");
            query.Append($"'{Returntype.PackageDescription?.Replace("'", "''")}', ");
            query.Append($"'{Returntype.SchemaFile?.Replace("'", "''")}', ");
            // bool.ToString gives "True" or "False", which SQL Server accepts when converting text
            // to a bit column.
            query.Append($"'{Returntype.Approved.ToString()}', ");
            query.Append($"'{Returntype.CanResubmit?.Replace("'", "''")}', ");
            // Trims the ", " left after CanResubmit.
            query.Length -= 2;
            query.Append(")");

            var sql = query.ToString();
            ExecuteNonQuery(sql);

            // Callers always get null back.
            return null;  
        }

        /// <summary>
        /// Inserts each item with its own statement and returns the number of items in the list; an
        /// empty list sends nothing and returns 0.
        /// </summary>
        public int Add(List<ReturnType> list)
        {            
            foreach(var item in list)
            {
                Add(item);
            }
            return list.Count;
        }
        
        /// <summary>
        /// The column name has ] doubled inside brackets, and the value is quoted with ' doubled.
        /// The WHERE clause uses ReturnTypeId, not the property spelling ReturnTypeID.
        /// </summary>
        public void UpdateField(int returnTypeID, string fieldName, string value)
        {
            var query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += $"[ReturnTypeId] = {returnTypeID}";

            ExecuteNonQuery(query);
        }

        public void UpdateField(int returnTypeID, ChangeRequest change)
        {
            UpdateField(returnTypeID, change.FieldName, change.Data);
        }    

        /// <summary>
        /// One UPDATE per name in FieldUpdates. Each value comes from update.Item.GetValue with the
        /// same name that is used as the column name.
        /// </summary>
        public void Update(int returnTypeID, BatchUpdateModel<ReturnType> update)
        {
            foreach(var fieldName in update.FieldUpdates)
            {
                UpdateField(returnTypeID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Removes the rows whose ReturnTypeId equals the given id.
        /// </summary>
        public void Delete(int returnTypeID)
        {
            var query = $"DELETE FROM [ReturnType] WHERE ";
            query += $"[ReturnTypeId] = {returnTypeID}";

            ExecuteNonQuery(query);
        }

    }
}
