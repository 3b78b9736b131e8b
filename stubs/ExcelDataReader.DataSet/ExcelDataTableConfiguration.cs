// Stand-in for the ExcelDataReader.DataSet library, which is not served here: only the members this program calls.
namespace ExcelDataReader
{
    public class ExcelDataTableConfiguration
    {
        /// <summary>
        /// The first row of the sheet gives the column names and is not a data row.
        /// </summary>
        public bool UseHeaderRow { get; set; }
    }
}
