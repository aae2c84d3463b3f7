/*
 * Supplies the database plumbing the table classes share. Each helper makes its own connection
 * from the configured connection string, runs the SQL text it is given, and disposes the
 * connection and command before returning, so no connection or transaction outlives one call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL
{
    public class BaseSQLTable
    {
        /// <summary>
        /// Read from the app settings each time an instance is constructed, and used by every
        /// connection this object creates.
        /// </summary>
        public string connectionString = Config.Instance.GetAppSetting("ConnectionString");

        public SqlConnection Connection()
        {
            return new SqlConnection(connectionString);
        }

        // A column's value for Convert, a database NULL as null, which converts to the type's default
        protected static object DbValue(object value)
        {
            return value == DBNull.Value ? null : value;
        }

        public DataTable GetData(string cmdText)
        {
            using SqlConnection connection = Connection();
            using SqlCommand command = connection.CreateCommand();

            command.CommandText = cmdText;
            command.CommandType = CommandType.Text;

            // Create a new SqlDataAdapter
            using SqlDataAdapter adapter = new SqlDataAdapter(command);

            // Create a new DataTable to hold the results
            DataTable results = new DataTable();
            // Fill opens the closed connection itself and closes it afterwards, which is why this
            // method never calls Open while the other two do.
            adapter.Fill(results);

            return results;
        }

        public int GetCount(string tableName)
        {
            using SqlConnection connection = Connection();
            using SqlCommand command = connection.CreateCommand();

            command.CommandText = $@"SELECT COUNT(*) FROM [" + tableName + "]";
            connection.Open();

            return Convert.ToInt32(command.ExecuteScalar());
        }

        public int ExecuteNonQuery(string sql)
        {
            using SqlConnection connection = Connection();
            using SqlCommand command = connection.CreateCommand();

            command.CommandText = sql;
            connection.Open();
            return command.ExecuteNonQuery();
        }
    }
}
