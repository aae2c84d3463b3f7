/*
 * Maps the OfficeAtlasSecureAccount table to Officeatlassecureaccount models through the base
 * class helpers. ToModel reads the four columns, and GetPage and Search yield every row lazily.
 * Get returns the first row of the whole table, and Add inserts one record or a list of them,
 * building the INSERT text with quoted values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using OfficeatlassecureaccountFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Officeatlassecureaccount;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;



namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class OfficeatlassecureaccountDB : BaseSQLTable
    {
        public const string TABLE_NAME = "OfficeAtlasSecureAccount";


        /// <summary>
        /// If a column is missing or a conversion fails, the message is printed and the partly
        /// filled model is returned.
        /// </summary>
        private Officeatlassecureaccount ToModel(DataRow row)
        {
            Officeatlassecureaccount ret = new Officeatlassecureaccount();
            try
            {
                ret.MailBox = Convert.ToString(row["MailBox"]);
                ret.OfficeUserName = Convert.ToString(row["OfficeUserName"]);
                ret.OfficePassword = Convert.ToString(row["OfficePassword"]);
                ret.IsAdministrator = Convert.ToBoolean(DbValue(row["IsAdministrator"]));
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Because this is an iterator, the query runs when enumeration starts.
        /// </summary>
        public IEnumerable<Officeatlassecureaccount> GetPage(int pageSize, int pageNumber)
        {
            string dbCommand = "SELECT * FROM [OfficeAtlasSecureAccount]";
            DataTable dt = GetData(dbCommand);
            foreach (DataRow row in dt.Rows)
                yield return ToModel(row);
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<Officeatlassecureaccount> Search(OfficeatlassecureaccountFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Selects the whole table with no WHERE clause and maps only its first row, returning null
        /// for an empty table. Since the query has no ORDER BY, which row comes first is not fixed.
        /// </summary>
        public Officeatlassecureaccount Get()
        {
            string ret = "SELECT * FROM [OfficeAtlasSecureAccount]";
            ret = ret ?? "";
            DataTable dt = GetData(ret);
            if (dt.Rows.Count == 0)
                return null;
            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Builds the column list from {Name} placeholders, then the quoted values in the same
        /// order. IsAdministrator is written as True or False, and null text as an empty string.
        /// </summary>
        public Officeatlassecureaccount Add(Officeatlassecureaccount Officeatlassecureaccount)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [OfficeAtlasSecureAccount] (");
            sb.Append("{MailBox}");
            sb.Append("{OfficeUserName}");
            sb.Append("{OfficePassword}");
            sb.Append("{IsAdministrator}");
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
               

            sb.Append($"'{Officeatlassecureaccount.MailBox?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlassecureaccount.OfficeUserName?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlassecureaccount.OfficePassword?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlassecureaccount.IsAdministrator.ToString()}', ");
            // Cuts the final comma and space.
            sb.Length -= 2;
            sb.Append(")");
            string ret = sb.ToString();
            ExecuteNonQuery(ret);
            return null;
        }

        /// <summary>
        /// Inserts in list order with one statement each and returns the list length.
        /// </summary>
        public int Add(List<Officeatlassecureaccount> list)
        {
            foreach (Officeatlassecureaccount Officeatlassecureaccount in list)
                Add(Officeatlassecureaccount);
            return list.Count;
        }
    }
}
