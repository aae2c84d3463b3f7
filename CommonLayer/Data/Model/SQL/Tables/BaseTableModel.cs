using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Reflection;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// Base of the table models; a property reads the column of its name, or the one its Column attribute names
    /// </summary>
    public class BaseTableModel
    {
        /// <summary>
        /// Returns the value of the property read from the column (names compared ignoring case), as text SQL Server
        /// converts back into the column's type; null when the value or the column is missing
        /// </summary>
        /// <param name="fieldName"> the column name </param>
        public string GetValue(string fieldName)
        {
            // Only public properties are searched, so a non-public property never matches a
            // column.
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                // A Column attribute with no name falls back to the property name.
                string column = property.GetCustomAttribute<ColumnAttribute>()?.Name ?? property.Name;
                if (string.Equals(column, fieldName, StringComparison.OrdinalIgnoreCase))
                {
                    object value = property.GetValue(this);
                    // Fractional seconds are dropped: a time of 14:07:09.5 gives T14:07:09.
                    return value is DateTime date
                        ? date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)
                        : value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
                }
            }
            // A property holding null also gives null, so a caller cannot tell the two cases
            // apart.
            return null;
        }
    }
}
