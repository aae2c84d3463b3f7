/*
 * Handles the PageElement table, whose rows pair a PageId with an ElementId and are identified by
 * both together. ToModel turns each DataRow into a Pageelement. Reads run SELECT text through
 * GetData, and writes run INSERT, UPDATE or DELETE text through ExecuteNonQuery, with both IDs
 * joined by AND in each WHERE clause. The list form of Add and the Update method repeat the
 * single-row calls once per entry or field.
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
    public class PageelementDB : BaseSQLTable
    {
        public const string TABLE_NAME = "PageElement";

        /// <summary>
        /// Reads both ID columns through DbValue and Convert.ToInt32. A throwing conversion is
        /// logged to the console, and the model is returned with whatever was set before it.
        /// </summary>
        private Pageelement ToModel(DataRow row)
        {
        Pageelement model = new Pageelement();
        try
        {
            model.PageID = Convert.ToInt32(DbValue(row["PageId"]));
            model.ElementID = Convert.ToInt32(DbValue(row["ElementId"]));
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }

        return model;
        }

        /// <summary>
        /// Enumerating runs one SELECT over the table and yields each row mapped by ToModel.
        /// </summary>
        public IEnumerable<Pageelement> GetPage(int pageSize, int pageNumber)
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

        public IEnumerable<Pageelement> Search(Filter.Pageelement filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// Null means no row matched both IDs; when several match, only the first is mapped.
        /// </summary>
        public Pageelement Get(int pageID, int elementID)
        {
            var sql = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            sql += $"[PageId] = {pageID} AND " +
            $"[ElementId] = {elementID}";
            var dt = GetData(sql);

            if (dt.Rows.Count == 0)
            {
                return null;
            }

            var dr = dt.Rows[0];
            return ToModel(dr);
        }

        public Pageelement Add(Pageelement Pageelement)
        {
            StringBuilder sql = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");
        sql.Append("{PageId}");
        sql.Append("{ElementId}");
        // "{PageId}{ElementId}" becomes "[PageId], [ElementId]". The three replacements must run
        // in this order: swapping single braces first would turn "}{" into "][" and leave no comma
        // between the columns.
        sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
        sql.Append(") VALUES (");
        sql.Append($"'{Pageelement.PageID.ToString()}', ");
        sql.Append($"'{Pageelement.ElementID.ToString()}', ");
        // Removes the trailing ", " from the last quoted value.
        sql.Length -= 2;
        sql.Append(")");

            var statement = sql.ToString();
            ExecuteNonQuery(statement);

            return null;
        }
        
        /// <summary>
        /// Returns list.Count whatever the database reports. An exception from one insert ends the
        /// loop with the earlier rows already written.
        /// </summary>
        public int Add(List<Pageelement> list)
        {
            foreach (var entry in list)
            {
                Add(entry);
            }

            return list.Count;
        }

        public void UpdateField(int pageID, int elementID, string fieldName, string value)
        {
            // Any "]" in the column name is doubled to keep the identifier bracketed, and any "'"
            // in the value is doubled to keep the literal closed. The two int keys are placed
            // unquoted.
            var sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[PageId] = {pageID} AND " +
            $"[ElementId] = {elementID}";
            ExecuteNonQuery(sql);
        }

        public void UpdateField(int pageID, int elementID, ChangeRequest change)
        {
            UpdateField(pageID, elementID, change.FieldName, change.Data);
        }
        
        /// <summary>
        /// Applies the fields in FieldUpdates order, one UPDATE statement each, with values from
        /// update.Item.GetValue.
        /// </summary>
        public void Update(int pageID, int elementID, BatchUpdateModel<Pageelement> update)
        {
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(pageID, elementID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int pageID, int elementID)
        {
            var sql = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            sql += $"[PageId] = {pageID} AND " +
            $"[ElementId] = {elementID}";
            ExecuteNonQuery(sql);
        }
    }
}
