// Stand-in for the ExcelDataReader.DataSet library, which is not served here: only the members this program calls.
using System;

namespace ExcelDataReader
{
    public class ExcelDataSetConfiguration
    {
        /// <summary>
        /// Gives the settings of each sheet's table; called once per sheet, the reader on that sheet.
        /// </summary>
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }
}
