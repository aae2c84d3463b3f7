/*
 * Reads and writes rows of the Page table, keyed by the single integer PageId, turning DataRows
 * into Page models through ToModel. It builds INSERT, UPDATE and DELETE text for the BaseSQLTable
 * helpers to run. PageName, Source and SingleInstanceOnly are read with Convert.ToString and
 * written as quoted text with single quotes doubled. PageId and ParentPageId pass through DbValue
 * and Convert.ToInt32. The list form of Add and the Update method loop over the single-row Add and
 * UpdateField, so each change is its own statement.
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
    public class PageDB : BaseSQLTable
    {
        public const string TABLE_NAME = "Page";

        /// <summary>
        /// If a column conversion throws, the exception message is printed and the partly filled
        /// model is still returned, with the columns after the failing one left at defaults.
        /// </summary>
        private Page ToModel(DataRow row)
        {
        Page model = new Page();
        try
        {
            model.PageID = Convert.ToInt32(DbValue(row["PageId"]));
            model.PageName = Convert.ToString(row["PageName"]);
            model.Source = Convert.ToString(row["Source"]);
            model.ParentPageID = Convert.ToInt32(DbValue(row["ParentPageId"]));
            model.SingleInstanceOnly = Convert.ToString(row["SingleInstanceOnly"]);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }

        return model;
        }

        /// <summary>
        /// The query is deferred until enumeration begins; then each row of the table is yielded
        /// through ToModel.
        /// </summary>
        public IEnumerable<Page> GetPage(int pageSize, int pageNumber)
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

        public IEnumerable<Page> Search(Filter.Page filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// Returns null when no row has this PageId; otherwise the first row returned is mapped.
        /// </summary>
        public Page Get(int pageID)
        {
            var sql = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            sql += $"[PageId] = {pageID}";
            var dt = GetData(sql);

            if (dt.Rows.Count == 0)
            {
                return null;
            }

            var dr = dt.Rows[0];
            return ToModel(dr);
        }

        public Page Add(Page Page)
        {
            StringBuilder sql = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");
        sql.Append("{PageId}");
        sql.Append("{PageName}");
        sql.Append("{Source}");
        sql.Append("{ParentPageId}");
        sql.Append("{SingleInstanceOnly}");
        // Turns the {Name} tokens into a bracketed, comma-separated column list. For example,
        // "{PageId}{PageName}" becomes "[PageId], [PageName]".
        sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
        sql.Append(") VALUES (");
        sql.Append($"'{Page.PageID.ToString()}', ");
        // Doubling single quotes keeps text such as it's inside the literal as 'it''s'. A null
        // string interpolates as nothing and becomes ''.
        sql.Append($"'{Page.PageName?.Replace("'", "''")}', ");
        sql.Append($"'{Page.Source?.Replace("'", "''")}', ");
        sql.Append($"'{Page.ParentPageID.ToString()}', ");
        sql.Append($"'{Page.SingleInstanceOnly?.Replace("'", "''")}', ");
        // Strips the ", " left after the last value before the closing parenthesis is added.
        sql.Length -= 2;
        sql.Append(")");

            var statement = sql.ToString();
            ExecuteNonQuery(statement);

            return null;
        }
        
        public int Add(List<Page> list)
        {
            foreach (var entry in list)
            {
                Add(entry);
            }

            return list.Count;
        }

        public void UpdateField(int pageID, string fieldName, string value)
        {
            // The column name is bracketed with any "]" doubled, and the value is quoted with any
            // "'" doubled. PageId is an int, so it goes into the WHERE clause unquoted.
            var sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[PageId] = {pageID}";
            ExecuteNonQuery(sql);
        }

        public void UpdateField(int pageID, ChangeRequest change)
        {
            UpdateField(pageID, change.FieldName, change.Data);
        }
        
        /// <summary>
        /// Each name in FieldUpdates becomes a separate UPDATE through UpdateField, with its value
        /// read from update.Item.GetValue.
        /// </summary>
        public void Update(int pageID, BatchUpdateModel<Page> update)
        {
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(pageID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int pageID)
        {
            var sql = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            sql += $"[PageId] = {pageID}";
            ExecuteNonQuery(sql);
        }
    }
}
