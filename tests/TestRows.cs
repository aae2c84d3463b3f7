using System.Globalization;
using System.Text.RegularExpressions;

namespace jalneLin.Filing.DataLayer.SQL.Tests
{
    /// <summary>
    /// Rows for the tests: every column of a table in src/Schema.sql gets a value of its type, distinct per row
    /// </summary>
    public static class TestRows
    {
        /// <summary>
        /// The columns (name, SQL type) of each table, from the schema
        /// </summary>
        public static readonly Dictionary<string, List<(string Name, string Type)>> Tables =
            Regex.Matches(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")), @"CREATE TABLE \[([^\]]+)\] \(([^;]*)\);")
                .ToDictionary(
                    table => table.Groups[1].Value,
                    table => Regex.Matches(table.Groups[2].Value, @"\[([^\]]+)\] (\w+)").Select(column => (column.Groups[1].Value, column.Groups[2].Value)).ToList());

        /// <summary>
        /// Empties the table, then inserts that many rows; returns their values by column name (ignoring case)
        /// </summary>
        public static List<Dictionary<string, object>> Fill(string table, int count)
        {
            List<Dictionary<string, object>> rows = Make(table, count);
            foreach (Dictionary<string, object> values in rows)
            {
                // Keys and Values of one dictionary enumerate in the same order, so each value
                // lines up with its column.
                new BaseSQLTable().ExecuteNonQuery($"INSERT INTO [{table}] ([{string.Join("], [", values.Keys)}]) VALUES ({string.Join(", ", values.Values.Select(Literal))})");
            }
            return rows;
        }

        /// <summary>
        /// Empties the table; returns the values of that many rows for it by column name (ignoring case)
        /// </summary>
        public static List<Dictionary<string, object>> Make(string table, int count)
        {
            // Emptying the table here as well means rows that Fill inserts never clash with
            // leftover rows.
            new BaseSQLTable().ExecuteNonQuery($"DELETE FROM [{table}]");
            var rows = new List<Dictionary<string, object>>();
            for (int row = 0; row < count; row++)
            {
                var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                List<(string Name, string Type)> columns = Tables[table];
                for (int i = 0; i < columns.Count; i++)
                {
                    values[columns[i].Name] = Value(columns[i].Type, row, i);
                }
                rows.Add(values);
            }
            return rows;
        }

        /// <summary>
        /// Row 0 column 2 gives INT 102 and row 1 column 0 gives 200, so values stay distinct while
        /// a table has under 100 columns. The DATETIME month is row + 1, so more than 12 rows
        /// throws; the day stays at 28 or below, which is valid in every month. Strings carry an
        /// apostrophe so that quoting is exercised.
        /// </summary>
        private static object Value(string type, int row, int column) => type switch
        {
            "INT" => 100 * (row + 1) + column,
            "BIGINT" => 10_000_000_000L + 100 * (row + 1) + column,
            "BIT" => row % 2 == 0,
            "FLOAT" => 100 * (row + 1) + column + 0.5,
            "DATETIME" => new DateTime(2026, row + 1, column % 28 + 1, 8, column % 60, 30),
            "VARBINARY" => new byte[] { 0, (byte)(row + 1), (byte)(column + 1), 3, 4, 5, 6, 7, 8, 9 },
            _ => $"r{row}'c{column}",
        };

        /// <summary>
        /// Invariant culture keeps 100.5 written with a dot. Apostrophes are doubled, so r0'c1
        /// becomes 'r0''c1'.
        /// </summary>
        private static string Literal(object value) => value switch
        {
            bool flag => flag ? "1" : "0",
            DateTime date => $"'{date:yyyy-MM-ddTHH:mm:ss}'",
            byte[] bytes => "0x" + Convert.ToHexString(bytes),
            string text => $"'{text.Replace("'", "''")}'",
            _ => Convert.ToString(value, CultureInfo.InvariantCulture),
        };
    }
}
