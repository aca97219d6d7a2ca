using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TelreRo.Common
{
    /// <summary>
    /// Writes a list view or a table to a CSV file: a header row, then one line per row, with a
    /// value quoted where it holds a comma, a quote or a line break.
    /// </summary>
    public class Export
    {
        public enum ExportFormat
        {
            CSV
        }

        /// <summary>
        /// Only a Windows application ("Win") is supported: exports are written to files.
        /// </summary>
        public Export(string applicationType)
        {
        }

        public static void ToCSV(ListView listView, string fileName)
        {
            IEnumerable<string> header = listView.Columns.Cast<ColumnHeader>().Select(column => column.Text);
            IEnumerable<IEnumerable<string>> rows = listView.Items.Cast<ListViewItem>()
                .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(subItem => subItem.Text));
            WriteCsv(fileName, header, rows);
        }

        public void ExportDetails(DataTable table, ExportFormat format, string fileName)
        {
            IEnumerable<string> header = table.Columns.Cast<DataColumn>().Select(column => column.ColumnName);
            IEnumerable<IEnumerable<string>> rows = table.Rows.Cast<DataRow>()
                .Where(row => row.RowState != DataRowState.Deleted)
                .Select(row => row.ItemArray.Select(value => value.ToString()));
            WriteCsv(fileName, header, rows);
        }

        private static void WriteCsv(string fileName, IEnumerable<string> header, IEnumerable<IEnumerable<string>> rows)
        {
            File.WriteAllLines(fileName, new[] { header }.Concat(rows).Select(values => string.Join(",", values.Select(QuoteValue))));
        }

        private static string QuoteValue(string value)
        {
            return value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
