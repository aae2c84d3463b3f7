/*
 * Maps the ZipCode table to ZipCode models and inserts new rows, using SQL text run through the
 * BaseSQLTable helpers GetData, GetCount and ExecuteNonQuery. ToModel converts each fetched
 * DataRow, and Add builds an INSERT with quoted values.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    ///<summary>
    ///SQL Table accessor for ZipCode
    ///</summary>
    public class ZipCodeDB : BaseSQLTable
    {
        public const string TABLE_NAME = "ZipCode";

        private ZipCode ToModel(DataRow row)
        {
            ZipCode zipcode = new ZipCode();
            try
            {
                // The table and its zip code column share the name ZipCode, so TABLE_NAME serves
                // as the column key here; changing the constant changes which column is read.
                zipcode.CodeZip = Convert.ToInt32(DbValue(row[TABLE_NAME]));
                zipcode.City = Convert.ToString(row["City"]);
                zipcode.State = Convert.ToString(row["State"]);
                zipcode.County = Convert.ToString(row["County"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return zipcode;
        }

        /// <summary>
        /// Yields every row lazily; the query runs when enumeration begins.
        /// </summary>
        public IEnumerable<ZipCode> GetPage(int pageSize, int pageNumber)
        {
            string sql = "SELECT * FROM [ZipCode]";
            var data = GetData(sql);
            foreach (DataRow row in data.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<ZipCode> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ZipCode filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Takes no key: it reads the whole table and returns the first row's model, or null when
        /// the table is empty.
        /// </summary>
        public ZipCode Get()
        {
            string sql = "SELECT * FROM [ZipCode]";
            sql = sql ?? "";

            var data = GetData(sql);
            if (data.Rows.Count == 0)
            {
                return null;
            }
            var row = data.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Column [ZipCode] receives CodeZip as a quoted number, so 12345 becomes '12345'; City,
        /// State and County have any ' doubled.
        /// </summary>
        public ZipCode Add(ZipCode Zipcode)
        {
            StringBuilder names = new StringBuilder("INSERT INTO [ZipCode] (");

            names.Append("{ZipCode}");
            names.Append("{City}");
            names.Append("{State}");
            names.Append("{County}");
            // Gives [ZipCode], [City], [State], [County] before any values are added.
            names.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            names.Append(") VALUES (");

            names.Append($"'{Zipcode.CodeZip.ToString()}', ");

            names.Append($"'{Zipcode.City?.Replace("'", "''")}', ");
            names.Append($"'{Zipcode.State?.Replace("'", "''")}', ");
            names.Append($"'{Zipcode.County?.Replace("'", "''")}', ");
            // Drops the ', ' after County.
            names.Length -= 2;
            names.Append(")");
            string sql = names.ToString();
            ExecuteNonQuery(sql);
            return null;
        }

        /// <summary>
        /// Returns how many items were passed; each one goes in by its own INSERT, in list order.
        /// </summary>
        public int Add(List<ZipCode> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }
            return list.Count;
        }
    }

}
