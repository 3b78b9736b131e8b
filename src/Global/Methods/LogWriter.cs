using System;
using System.IO;
using System.Text;
using ZenviLor.Global.Settings;
using ZenviLor.Models;

namespace ZenviLor.Global.Methods
{
    /// <summary>
    /// Appends to log files next to the entry executable. Every method swallows its own exceptions,
    /// so logging never throws to the caller.
    /// </summary>
    public static class LogWriter
    {
        public static void WriteError(string ErrorDescription)
        {
            try
            {
                File.AppendAllText(Setting.log_path, ErrorDescription + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// No line break is added, so callers supply their own separators.
        /// </summary>
        public static void WriteIpdateError(string ErrorDescription)
        {
            try
            {
                File.AppendAllText(Setting.update_log_path, ErrorDescription);
            }
            catch (Exception)
            {
            }
        }

        public static void Write(int ErrorNo, string ErrorDescription, bool is_simple = false, string _db_name = "")
        {
            try
            {
                // Simple mode writes one line with no trailing newline and does not pass through
                // Error.
                if (is_simple)
                {
                    File.AppendAllText(Setting.log_path, string.Format("{0} - {1}, {2}", ErrorNo, ErrorDescription, DateTime.Now));
                }
                else
                {
                    string ErrorText = ErrorNo.ToString();
                    string ErrorString = (new Error(ErrorNo, ErrorDescription)).errdescription;

                    string msg = string.Format("{0} - {1}", ErrorNo, ErrorString);

                    // A detailed entry is five lines (blank, timestamp, db name, "code - text",
                    // blank), so entries stay visually separated.
                    string[] strs = new string[] { "", DateTime.Now.ToString() + " - GET_DATA", "db: " + _db_name, "data: " + msg, "" };
                    // UTF-8 without a byte order mark, so a newly created log file starts with no
                    // BOM.
                    Encoding myutf8 = new UTF8Encoding(false);

                    File.AppendAllLines(Setting.log_path, strs, myutf8);
                }
            }
            catch (Exception)
            {
            }
        }

        public static void WriteWithSql(int ErrorNo, string ErrorDescription, string _db_name = "", string _sql = "")
        {
            try
            {
                string ErrorText = ErrorNo.ToString();
                string ErrorString = (new Error(ErrorNo, ErrorDescription)).errdescription;

                string msg = string.Format("{0} - {1}", ErrorNo, ErrorString);

                string sql_string = "";
                // SQL text is added only when it has non-whitespace characters. It goes on the
                // same line as the message.
                if (!string.IsNullOrWhiteSpace(_sql))
                {
                    sql_string = @" SQL: " + _sql;
                }

                string[] strs = new string[] { "", DateTime.Now.ToString() + " - GET_DATA", "db: " + _db_name, "data: " + msg + sql_string, "" };
                Encoding myutf8 = new UTF8Encoding(false);

                File.AppendAllLines(Setting.log_path, strs, myutf8);
            }
            catch (Exception)
            {
            }
        }
    }
}
