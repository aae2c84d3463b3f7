/*
 * Loads and inserts rows of the TAX_RETURN_STATUS table as TaxReturnStatus objects, using SQL text
 * that is built per call and run by the base class. GetPage and Search fetch every row lazily, Get
 * returns a single row, and the two Add overloads build INSERT statements one item at a time.
 * Every read is converted through ToModel.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.DataLayer.SQL;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using TaxReturnStatusFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TaxReturnStatus;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class TaxReturnStatusDB : BaseSQLTable
    {
        /// <summary>
        /// Only GetSize reads this constant. The queries below write the same table name into their
        /// own text.
        /// </summary>
        public const string TABLE_NAME = "TAX_RETURN_STATUS";

        #region PRIVATES

        /// <summary>
        /// Copies eight columns, including two integers and the ADDDTE and UPDDTE dates, which go
        /// through DbValue before Convert. A conversion that throws stops the copying, prints its
        /// message, and leaves the remaining properties at their defaults.
        /// </summary>
        private TaxReturnStatus ToModel(System.Data.DataRow row)
        {
            TaxReturnStatus result = new TaxReturnStatus();

            try
            {
            result.StatusTaxReturn = Convert.ToInt32(DbValue(row["TAX_RETURN_STATUS"]));
            result.Status = Convert.ToInt32(DbValue(row["STATUS"]));
            result.Description = Convert.ToString(row["DESCRIPTION"]);
            result.AddInt = Convert.ToString(row["ADDINT"]);
            result.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
            result.UpdateInt = Convert.ToString(row["UPDINT"]);
            result.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
            result.Notes = Convert.ToString(row["NOTES"]);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }
        #endregion
        #region PUBLIC
        /// <summary>
        /// This is an iterator, so the select runs on first enumeration and repeats for each new
        /// enumeration.
        /// </summary>
        public IEnumerable<TaxReturnStatus> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [TAX_RETURN_STATUS]";
            DataTable dt = GetData(query);
            foreach(DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<TaxReturnStatus> Search(TaxReturnStatusFilter filter)
        {
            return GetPage(0, 0);
        }

        public TaxReturnStatus Get()
        {
            // There is no WHERE clause, and the appended "" leaves the text unchanged. The method
            // returns whichever row the server lists first, because no ORDER BY fixes the order,
            // and it returns null when the table is empty.
            string query = "SELECT * FROM [TAX_RETURN_STATUS]";
			query += "";
            DataTable dt = GetData(query);
            if (dt.Rows.Count == 0)
                return null;
            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        public TaxReturnStatus Add(TaxReturnStatus Taxreturnstatus)
        {
            StringBuilder q = new StringBuilder("INSERT INTO [TAX_RETURN_STATUS] (");
            q.Append("{TAX_RETURN_STATUS}");
            q.Append("{STATUS}");
            q.Append("{DESCRIPTION}");
            q.Append("{ADDINT}");
            q.Append("{ADDDTE}");
            q.Append("{UPDINT}");
            q.Append("{UPDDTE}");
            q.Append("{NOTES}");
            // Builds "[TAX_RETURN_STATUS], [STATUS], ..., [NOTES]" from the brace tokens, ready
            // for the eight positional values below.
            q.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            q.Append(") VALUES (");
            q.Append($"'{Taxreturnstatus.StatusTaxReturn.ToString()}', ");
            q.Append($"'{Taxreturnstatus.Status.ToString()}', ");
            q.Append($"'{Taxreturnstatus.Description?.Replace("'", "''")}', ");
            q.Append($"'{Taxreturnstatus.AddInt?.Replace("'", "''")}', ");
            // Dates are written as year-month-day, then "T", then 24-hour time to the second. Any
            // fraction of a second is not sent.
            q.Append($"'{Taxreturnstatus.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            q.Append($"'{Taxreturnstatus.UpdateInt?.Replace("'", "''")}', ");
            q.Append($"'{Taxreturnstatus.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            q.Append($"'{Taxreturnstatus.Notes?.Replace("'", "''")}', ");
            // Removes the trailing ", " from the NOTES value so the statement ends "...')".
            q.Length -= 2;
            q.Append(")");
            string query = q.ToString();
            ExecuteNonQuery(query);
            return null;
        }
        /// <summary>
        /// Runs one INSERT per item in list order and returns the count of items passed in, not a
        /// count read back from the database.
        /// </summary>
        public int Add(List<TaxReturnStatus> list)
        {
            foreach (TaxReturnStatus data in list)
            {
                this.Add(data);
            }
            return list.Count;
        }

        #endregion
    }
}
