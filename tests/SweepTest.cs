/*
 * Runs every BaseSQLTable subclass in its assembly through add, list, count, get, update, delete
 * and a NULL read against its own table, collecting failures instead of stopping at the first. For
 * each class, Check writes two rows from TestRows.Make through the class's list Add and then
 * compares each reading method with those rows. The class is found by reflection from its static
 * TABLE_NAME, its models' properties and the names of Get's parameters. The order matters: Get,
 * UpdateField and Delete all use the key of the second row.
 */
using System.Collections;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Reflection;
using Xunit;

namespace jalneLin.Filing.DataLayer.SQL.Tests
{
    /// <summary>
    /// Every DB class, found by reflection, over two rows that its own Add puts in its table, with a value in every column
    /// </summary>
    [Collection("stand-in")]
    public class SweepTest
    {
        /// <summary>
        /// Lets a Get parameter name find its model property whatever its case.
        /// </summary>
        private const BindingFlags AnyCase = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;

        [Fact]
        public void EveryDBClassAddsListsGetsChangesAndDeletesTheRowsOfItsTable()
        {
            List<Type> classes = typeof(BaseSQLTable).Assembly.GetTypes().Where(type => type.IsSubclassOf(typeof(BaseSQLTable))).ToList();
            var failures = new List<string>();
            foreach (Type type in classes)
            {
                try
                {
                    Check(type);
                }
                catch (Exception e)
                {
                    // Reflection wraps an exception thrown inside an invoked method in
                    // TargetInvocationException, so the inner message is the one reported.
                    failures.Add($"{type.Name}: {(e is TargetInvocationException ? e.InnerException : e).Message}");
                }
            }

            // Pinning the count makes the test fail when a class is added or removed.
            Assert.Equal(220, classes.Count);
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        private static void Check(Type type)
        {
            string table = (string)type.GetField("TABLE_NAME", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            List<Dictionary<string, object>> rows = TestRows.Make(table, 2);
            object db = Activator.CreateInstance(type);
            // Single throws unless exactly one Add takes a generic type, the list of models, as
            // its first parameter.
            MethodInfo add = type.GetMethods().Single(method => method.Name == "Add" && method.GetParameters()[0].ParameterType.IsGenericType);
            Type listType = add.GetParameters()[0].ParameterType;
            var models = (IList)Activator.CreateInstance(listType);
            foreach (Dictionary<string, object> row in rows)
            {
                object model = Activator.CreateInstance(listType.GetGenericArguments()[0]);
                foreach (PropertyInfo property in model.GetType().GetProperties())
                {
                    // Each value is converted to the property's type, so an INT value of 200 fills
                    // a long property as 200L.
                    property.SetValue(model, Typed(row[Column(property)], property));
                }
                models.Add(model);
            }
            add.Invoke(db, new object[] { models });

            Match("GetPage", rows, Page(db));
            Assert.Equal(2L, type.GetMethod("GetSize").Invoke(db, null));

            MethodInfo get = type.GetMethod("Get");
            ParameterInfo[] parameters = get.GetParameters();
            // A Get without parameters is expected to return the first row added.
            if (parameters.Length == 0)
            {
                Match("Get()", rows.Take(1), new[] { get.Invoke(db, null) });
                ReadNulls(db, table, []);
                return;
            }
            string[] keyColumns = parameters.Select(parameter => Column(get.ReturnType.GetProperty(parameter.Name, AnyCase))).ToArray();
            // The key comes from the second row: with an INT key in the first column, Make gave it
            // 100 * 2 + 0 = 200.
            object[] key = parameters.Select((parameter, i) => Convert.ChangeType(rows[1][keyColumns[i]], parameter.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            Match("Get", rows.Skip(1), new[] { get.Invoke(db, key) });

            // The first non-key column in schema order that does not hold bytes, because
            // UpdateField takes its new value as text; when there is none, the update step is
            // skipped.
            string changed = TestRows.Tables[table].Select(column => column.Name).FirstOrDefault(column => !keyColumns.Contains(column, StringComparer.OrdinalIgnoreCase) && rows[0][column] is not byte[]);
            if (changed != null)
            {
                // After the update, the second row should hold the first row's value in that
                // column.
                rows[1][changed] = rows[0][changed];
                // The sortable "s" pattern writes dates the same way in every culture.
                string text = rows[0][changed] is DateTime date ? date.ToString("s") : Convert.ToString(rows[0][changed], CultureInfo.InvariantCulture);
                MethodInfo updateField = type.GetMethods().Single(method => method.Name == "UpdateField" && method.GetParameters().Last().ParameterType == typeof(string));
                updateField.Invoke(db, key.Append(changed).Append(text).ToArray());
                Match("UpdateField", rows, Page(db));
            }

            // Deleting by the second row's key should leave only the first row.
            type.GetMethod("Delete").Invoke(db, key);
            Match("Delete", rows.Take(1), Page(db));
            ReadNulls(db, table, keyColumns);
        }

        /// <summary>
        /// With every other column NULL, the rows still read without a conversion error (ToModel prints the ones it catches)
        /// </summary>
        private static void ReadNulls(object db, string table, string[] keyColumns)
        {
            List<string> columns = TestRows.Tables[table].Select(column => column.Name).Where(column => !keyColumns.Contains(column, StringComparer.OrdinalIgnoreCase)).ToList();
            // A table made only of key columns has nothing to set to NULL.
            if (columns.Count == 0)
            {
                return;
            }
            new BaseSQLTable().ExecuteNonQuery($"UPDATE [{table}] SET {string.Join(", ", columns.Select(column => $"[{column}] = NULL"))}");
            TextWriter console = Console.Out;
            var printed = new StringWriter();
            // Output is captured because any conversion error that ToModel catches is printed
            // rather than thrown.
            Console.SetOut(printed);
            try
            {
                Page(db);
            }
            finally
            {
                // Restored in finally so the console is not left redirected if the read throws.
                Console.SetOut(console);
            }
            Assert.True(printed.ToString() == "", $"a row with NULL columns: {printed}");
        }

        /// <summary>
        /// The test expects GetPage with both arguments 0 to return every row, in the order they
        /// were added.
        /// </summary>
        private static List<object> Page(object db) => ((IEnumerable)db.GetType().GetMethod("GetPage").Invoke(db, new object[] { 0, 0 })).Cast<object>().ToList();

        private static string Column(PropertyInfo property) => property.GetCustomAttribute<ColumnAttribute>()?.Name ?? property.Name;

        /// <summary>
        /// Byte arrays pass through unchanged, since Convert.ChangeType needs an IConvertible
        /// value.
        /// </summary>
        private static object Typed(object value, PropertyInfo property) => value is byte[] ? value : Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture);

        /// <summary>
        /// Each model holds the values of its row in every property
        /// </summary>
        private static void Match(string job, IEnumerable<Dictionary<string, object>> rows, IList<object> models)
        {
            List<Dictionary<string, object>> expected = rows.ToList();
            Assert.True(expected.Count == models.Count, $"{job} returns {models.Count} rows, not {expected.Count}");
            for (int i = 0; i < models.Count; i++)
            {
                foreach (PropertyInfo property in models[i].GetType().GetProperties())
                {
                    object stored = Typed(expected[i][Column(property)], property);
                    object read = property.GetValue(models[i]);
                    // Rows are compared by position, and byte arrays by their contents rather than
                    // by reference.
                    Assert.True(read is byte[] bytes ? bytes.SequenceEqual((byte[])stored) : Equals(stored, read), $"{job}: row {i} {property.Name} is '{read}', not '{stored}'");
                }
            }
        }
    }
}
