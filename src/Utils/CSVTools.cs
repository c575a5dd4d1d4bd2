using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Raltanex.Utils
{
    public static class CSVTools
    {
        /// <summary>
        /// Writes one line per item from its public properties, in their declared order, leaving out
        /// the named columns; a value holding the separator, a quote or a line break is quoted.
        /// </summary>
        public static void ProduceCSV<T>(IEnumerable<T> items, TextWriter writer, bool header, string separator, string[] excludedColumns)
        {
            PropertyInfo[] columns = typeof(T).GetProperties().Where(property => !excludedColumns.Contains(property.Name)).ToArray();
            if (header)
                writer.WriteLine(string.Join(separator, columns.Select(column => Quote(column.Name, separator))));
            foreach (T item in items)
                writer.WriteLine(string.Join(separator, columns.Select(column => Quote(Convert.ToString(column.GetValue(item, null)), separator))));
        }

        private static string Quote(string value, string separator)
        {
            if (value.Contains(separator) || value.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0)
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            return value;
        }
    }
}
