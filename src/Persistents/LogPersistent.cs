using System;
using System.Data;
using ZenviLor.Global;
using ZenviLor.Global.Settings;

namespace ZenviLor.Persistents
{
    public static class LogPersistent
    {
        public static DataTable GetData()
        {
            var sql = @"SELECT * FROM `fiscal_log` ORDER BY `id` DESC";
            var db = new DBConnect(null)
            {
                SQL = sql,
            };
            var tab = db.Select();
            if (tab != null && tab.Rows.Count > 0)
            {
                return tab;
            }

            // No rows gives null, not an empty table.
            return null;
        }

        public static void AddLog(string description)
        {
            var db = new DBConnect(null);
            // This time is stored with the entry and hashed. CheckHashData must format it the same
            // way, or the hash will not match.
            var lastMicroseconds = (long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds;
            var ct = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(lastMicroseconds);
            db.SQL = "INSERT INTO `fiscal_log`(`action_datetime`,`description`)" +
                     "VALUES(" +
                     "'" + ct.ToString(Setting.t_date_format) + "'," +
                     "'" + description?.Replace("'", "''") + "'" +
                     ");";
            // The hash includes the row id, which is known only after the insert, so the insert
            // and the hash update share one transaction. If the transaction cannot start, nothing
            // is logged.
            if (db.StartTransact())
            {
                db.Execute();
                var lastId = db.GetLastInsertId();

                // The hash uses the unescaped description, which is the text the table returns
                // when it is read back.
                db.SQL = string.Format(
                    "UPDATE `fiscal_log` SET `data_hash`='{0}' WHERE `id`={1};",
                    DataHash(lastId, ct.ToString(Setting.t_date_format), description),
                    lastId
                );
                db.Execute();
                db.Commit();
            }
        }

        /// <summary>
        /// The row hash that AddLog stores and CheckHashData verifies: MD5 of id, time,
        /// description and data_key joined by '|'.
        /// </summary>
        private static string DataHash(object id, string action_datetime, object description)
        {
            return string.Format("{0}|{1}|{2}|{3}", id, action_datetime, description, HashPersistent.data_key).MD5Hash();
        }

        public static bool CheckHashData()
        {
            var res = false;
            var db = new DBConnect(null)
            { SQL = "SELECT id, action_datetime, description, data_hash FROM fiscal_log;" };
            var tab = db.Select();
            // An empty table passes, and a query error fails.
            if (db.ErrorNo == 0 && tab != null)
            {
                res = true;
                foreach (DataRow row in tab.Rows)
                {
                    var dt = row["action_datetime"];
                    // DateTime values are reformatted with the format AddLog used, so the hash
                    // input is identical.
                    var action_datetime = dt is DateTime ? ((DateTime)dt).ToString(Setting.t_date_format) : dt.ToString();
                    if (DataHash(row["id"], action_datetime, row["description"]) != row["data_hash"].ToString())
                    {
                        res = false;
                        break;
                    }
                }
            }

            return res;
        }
    }
}
