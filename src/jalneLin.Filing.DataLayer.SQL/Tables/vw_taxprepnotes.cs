/*
 * Maps rows of VW_TaxPrepNotes to VwTaxprepNotes models and inserts new rows, using GetData for
 * reads and ExecuteNonQuery for writes. GetPage and Search stream every row, Get returns the first
 * row of the whole table without any key, and Add builds one INSERT per model with every value
 * quoted.
 */
using System.Data.SqlClient;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Table: VW_TAXPREPNOTES
    /// </summary>
    public class VwTaxprepNotesDB : BaseSQLTable
    {
        /// <summary>
        /// Reads Instance, ReturnID and Response in that order. If one conversion throws, the
        /// message is printed and that field and the ones after it keep their defaults.
        /// </summary>
        private CommonLayer.Data.Model.SQL.Tables.VwTaxprepNotes ToModel(System.Data.DataRow row)
        {
            CommonLayer.Data.Model.SQL.Tables.VwTaxprepNotes result = new CommonLayer.Data.Model.SQL.Tables.VwTaxprepNotes();
            try
            {
                result.Instance = System.Convert.ToInt32(DbValue(row["Instance"]));
                result.ReturnID = System.Convert.ToInt32(DbValue(row["ReturnID"]));
                result.Response = System.Convert.ToString(row["Response"]);
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
            return result;

        }

        public const string TABLE_NAME = "VW_TaxPrepNotes";

        public System.Collections.Generic.IEnumerable<CommonLayer.Data.Model.SQL.Tables.VwTaxprepNotes> GetPage(int pageSize, int pageNumber)
        {
            // As an iterator, this runs the query only once enumeration starts, and it runs it
            // again for every fresh enumeration.
            string sql = "SELECT * FROM [VW_TaxPrepNotes]";
            System.Data.DataTable dt = GetData(sql);
            foreach (System.Data.DataRow curRow in dt.Rows)
            {
                yield return ToModel(curRow);
            }
            yield break;
        }

        public long GetSize()
        {
            return GetCount(VwTaxprepNotesDB.TABLE_NAME);
        }

        public System.Collections.Generic.IEnumerable<CommonLayer.Data.Model.SQL.Tables.VwTaxprepNotes> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.VwTaxprepNotes filter)
        {
            return GetPage(0, 0);
        }
        /// <summary>
        /// Gets a item 
        /// </summary>
        /// <returns>item</returns>
        public CommonLayer.Data.Model.SQL.Tables.VwTaxprepNotes Get()
        {
            // With no WHERE clause, the result is whichever row the server returns first, or null
            // when the table is empty.
            string sql = "SELECT * FROM [VW_TaxPrepNotes]";
 sql = sql ?? "";
            System.Data.DataTable dt = GetData(sql);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            System.Data.DataRow curRow = dt.Rows[0];
            return this.ToModel(curRow);
        }
        /// <summary>
        /// Adds a record to the database
        /// </summary>
        /// <param name="Vwtaxprepnotes">item to add</param>
        /// <returns>Always null</returns>
        public CommonLayer.Data.Model.SQL.Tables.VwTaxprepNotes Add(CommonLayer.Data.Model.SQL.Tables.VwTaxprepNotes Vwtaxprepnotes)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder("INSERT INTO [VW_TaxPrepNotes] (");
 str.Append("{Instance}");
 str.Append("{ReturnID}");
 str.Append("{Response}") ;
 // Turns {Instance}{ReturnID}{Response} into [Instance], [ReturnID], [Response]. It runs before
 // any value is appended, so braces in Response are left as they are.
 str.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
 str.Append(") VALUES (");
 // The ints go in as quoted literals. Response has each single quote doubled and becomes '' when
 // null.
 str.Append($"'{Vwtaxprepnotes.Instance.ToString()}', ");
 str.Append($"'{Vwtaxprepnotes.ReturnID.ToString()}', ");
 str.Append($"'{Vwtaxprepnotes.Response?.Replace("'", "''")}', ");
 // Drops the trailing ", " after the third value before the closing parenthesis.
 str.Length -= 2;
 str.Append(")");
            string sql = str.ToString();
            ExecuteNonQuery(sql);
            return null;
        }
        /// <summary>
        /// Adds a record to the database
        /// </summary>
        /// <param name="list">List of VwTaxprepNotes's to add</param>
        /// <returns>Number of items in the list</returns>
        public int Add(System.Collections.Generic.List<CommonLayer.Data.Model.SQL.Tables.VwTaxprepNotes> list)
        {
            // Sends one INSERT per item in list order and returns the list's length. An exception
            // stops the loop, and earlier inserts remain.
            foreach (CommonLayer.Data.Model.SQL.Tables.VwTaxprepNotes curItem in list)
            {
                Add(curItem);
            }
            return list.Count;
        }
    }
}
