// Stand-in for the ExcelDataReader.DataSet library, which is not served here: only the members this program calls.
using System;
using System.Data;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        /// <summary>
        /// Reads every sheet into a table named after the sheet, one table row per row the
        /// reader yields.
        /// </summary>
        public static DataSet AsDataSet(this IExcelDataReader self, ExcelDataSetConfiguration configuration)
        {
            var result = new DataSet();

            self.Reset();
            do
            {
                var tableConfiguration = configuration?.ConfigureDataTable?.Invoke(self) ?? new ExcelDataTableConfiguration();
                result.Tables.Add(ReadTable(self, tableConfiguration));
            }
            while (self.NextResult());

            return result;
        }

        private static DataTable ReadTable(IExcelDataReader self, ExcelDataTableConfiguration configuration)
        {
            var table = new DataTable(self.Name);
            var first = true;

            while (self.Read())
            {
                if (first && configuration.UseHeaderRow)
                {
                    for (var i = 0; i < self.FieldCount; i++)
                    {
                        var name = Convert.ToString(self.GetValue(i));
                        if (string.IsNullOrWhiteSpace(name) || table.Columns.Contains(name))
                        {
                            name = UniqueName(table, "Column" + i);
                        }

                        // Every column is typed object here, whereas the real library, with
                        // UseColumnDataType on by default, types each column from its cell values.
                        table.Columns.Add(name, typeof(object));
                    }

                    first = false;
                    continue;
                }

                first = false;
                for (var i = table.Columns.Count; i < self.FieldCount; i++)
                {
                    table.Columns.Add(UniqueName(table, "Column" + i), typeof(object));
                }

                var row = table.NewRow();
                for (var i = 0; i < self.FieldCount; i++)
                {
                    row[i] = self.GetValue(i) ?? DBNull.Value;
                }

                table.Rows.Add(row);
            }

            return table;
        }

        private static string UniqueName(DataTable table, string name)
        {
            var unique = name;
            for (var n = 1; table.Columns.Contains(unique); n++)
            {
                unique = name + "_" + n;
            }

            return unique;
        }
    }
}
