/*
 * Keeps a table of blocking conditions, where each row has a code, open and close times with
 * descriptions, and an MD5 hash over those fields plus HashPersistent.data_key. CanWork reports
 * the first row its query returns as the error. If no row is returned and HashPersistent shows no
 * error, CanWork checks that the configured printer is installed and opens block 704016 if it is
 * not. AddBlock and CloseBlock time-stamp rows from ServerTime's last sync. CloseBlock reads the
 * row back through GetByErrCode so that its hash reuses the stored open fields.
 */
using ZenviLor.Global;
using ZenviLor.Models;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using ua;
using static ZenviLor.Global.Settings.Setting;

namespace ZenviLor.Persistents
{
    public static class BlockPersistent
    {
        /// <summary>
        /// Returns true only when the query returns no rows, HashPersistent.ErrorNo is zero and the
        /// configured printer name is among the installed printers. Every other path returns false,
        /// with the reason copied into ErrorNo and ErrorDescription.
        /// </summary>
        public static bool CanWork(ref int ErrorNo, ref string ErrorDescription)
        {
            ErrorNo = 0;
            ErrorDescription = vf.A();

            DBConnect db = new DBConnect();
            db.SQL = vf.HT();

            DataTable dt = db.Select();

            if (db.ErrorNo.Equals(0))
            {
                if (dt != null)
                {
                    if (dt.Rows.Count == 0)
                    {
                        // No rows means nothing currently blocks work, so only the hash state and
                        // the printer remain to be checked.
                        if (HashPersistent.ErrorNo.Equals(0))
                        {
                            bool b = false;
                            // Names are compared exactly, case included, and the configured name
                            // is looked up again for each installed printer.
                            foreach (string printer in PrinterSettings.InstalledPrinters)
                                if (printer.Equals(GetSysConfig(vf.S())))
                                {
                                    b = true;
                                    break;
                                }
                            if (!b)
                            {
                                // Records the missing printer as block 704016; AddBlock ignores
                                // this if a row with that code already exists.
                                AddBlock(704016, vf.Ht());
                                return false;
                            }
                            return true;
                        }
                        ErrorNo = HashPersistent.ErrorNo;
                        ErrorDescription = HashPersistent.ErrorDescription;
                    }
                    else
                    {
                        // The stored code is read as a long from the first row only and narrowed
                        // to int.
                        ErrorNo = (int)dt.Rows[0].Field<long>(vf.fz());
                        ErrorDescription = dt.Rows[0].Field<string>(vf.Ga());
                    }
                }
                else
                {
                    ErrorNo = db.ErrorNo;
                    ErrorDescription = db.ErrorDescription;
                }
            }
            else
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
            }
            return false;
        }

        public static BlockData GetByErrCode(long code)
        {
            // The code is formatted into the query text; only the first returned row is mapped and
            // any further rows are ignored.
            string sql = vf.HU() + string.Format(vf.Hu(), code);
            DBConnect db = new DBConnect();
            db.SQL = sql;
            DataTable dt = db.Select();

            // The open time is kept as text in t_date_format, the same format AddBlock hashed, so
            // CloseBlock can feed it back into its own hash unchanged.
            if (dt != null && dt.Rows.Count > 0)
                return new BlockData
                {
                    id = dt.Rows[0].Field<long>(vf.fy()),
                    code = dt.Rows[0].Field<long>(vf.fz()),
                    datetime_open = dt.Rows[0].Field<DateTime>(vf.GC()).ToString(t_date_format),
                    open_desc = dt.Rows[0].Field<string>(vf.Ga())
                };
            return null;
        }

        public static DataTable GetData()
        {
            string sql = vf.HV();
            DBConnect db = new DBConnect();
            db.SQL = sql;
            DataTable dt = db.Select();

            // Null covers both a failed query and an empty result, so callers cannot tell them
            // apart.
            if (dt != null && dt.Rows.Count > 0)
                return dt;
            return null;
        }

        public static void AddBlock(long code, string description)
        {
            DBConnect db = new DBConnect();

            // At most one row per code is added; a repeated call with a code that GetByErrCode
            // already finds writes nothing.
            if (GetByErrCode(code) != null)
                return;

             // The current time is the server time from the last ServerTime.Now sync plus the
             // milliseconds elapsed since then, on the same epoch ServerTime uses. Before any sync
             // both terms are zero, so the result is the epoch itself.
             DateTime now = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);

            db.SQL = string.Format(vf.Hv(), code, now.ToString(t_date_format), EscapeSql(description));

            // The insert and the hash update share one transaction; if it cannot start, nothing is
            // written.
            if (db.StartTransact())
            {
                db.Execute();
                long id = db.GetLastInsertId();
                // The hash includes the new row id, so it can only be computed after the insert.
                // It uses the raw description, which matches the text the escaped literal stores.
                string hash = string.Format(vf.HW(), id, code, now.ToString(t_date_format), description, HashPersistent.data_key);
                db.SQL = string.Format(vf.Hw(), hash.MD5Hash(), id);
                db.Execute();

                db.Commit();
            }
        }

        public static void CloseBlock(long code, string description)
        {
            BlockData data = GetByErrCode(code);
            if (data == null)
                return;

            DBConnect db = new DBConnect();

            DateTime now = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);
            
            // The close hash covers the open fields as read back, the close time and description,
            // and the key.
            string hashData = string.Format(vf.HX(), data.id, code, data.datetime_open, now.ToString(t_date_format), data.open_desc, description, HashPersistent.data_key);
            // The close time, escaped description and hash are concatenated into a single
            // statement that selects the row by its code.
            db.SQL = vf.Hx() + now.ToString(t_date_format) + vf.HY() + EscapeSql(description) + vf.Hy() + hashData.MD5Hash() + vf.av() + string.Format(vf.HZ(), code);

            if (db.StartTransact())
            {
                db.Execute();
                db.Commit();
            }
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal; for
            // example, O'Neil becomes O''Neil, and null passes through as null.
            return value?.Replace("'", "''");
        }
    }
}
