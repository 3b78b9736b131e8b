using ZenviLor.Forms;
using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace ZenviLor.Persistents
{
    public class UserAuthorization
    {

        #region User authorization
        /// <summary>
        /// Shows the login form modally; returns true only when it closes with OK.
        /// </summary>
        public static bool Auth(IWin32Window owner = null)
        {
            return new frm_Login().ShowDialog(owner) == System.Windows.Forms.DialogResult.OK;
        }
        #endregion       

        #region Log
        /// <summary>
        /// Writes one auth_log row and signs it in one transaction. Nothing is written if the
        /// transaction cannot start.
        /// </summary>
        public static void WriteLog(string login, AuthLogActionEnum action, AuthLogStatusEnum status)
        {

            DBConnect db = new DBConnect();

            if (db.StartTransact())
            {
                // The current time is the last known server time in milliseconds plus the
                // stopwatch time elapsed since it was taken.
                DateTime dt0 = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);

                db.SQL = $"INSERT INTO `auth_log` (`login`,`datetime`,`action`,`status`) values('{login?.Replace("'", "''")}','{dt0.ToString(Setting.t_date_format)}',{Convert.ToInt64(action)},{Convert.ToInt64(status)})";
                db.Execute();


                // The signature covers the new row's id, so the insert must run first. The id is
                // read on the same connection, inside the same transaction.
                long id = db.GetLastInsertId();

                // Built from the same formatted time that was stored, so the signature can be
                // recomputed from the row's own fields plus the data key.
                string input_str = $"{id}{login}{dt0.ToString(Setting.t_date_format)}{Convert.ToInt64(action)}{Convert.ToInt64(status)}{HashPersistent.data_key}";
                db.SQL = $"UPDATE `auth_log` SET `sign`='{input_str.MD5Hash()}' where `id`={id}";
                db.Execute();

                db.Commit();
            }
        }
        #endregion

        #region Hash
        /// <summary>
        /// Stores one hash of data_key and device_password in the data column of every hash row.
        /// </summary>
        public static void MakeHashData()
        {
            DBConnect conn = new DBConnect();
            string conf_str = $"{Setting.GetSysConfig("data_key")}{Setting.GetSysConfig("device_password")}".MD5Hash();
            conn.SQL = $@"
UPDATE hash set `data`='{conf_str}'
";

            conn.StartTransact();
            conn.Execute();
            conn.Commit();
        } 
        /// <summary>
        /// True only when the query succeeds and every hash row's key equals
        /// HashPersistent.data_key.
        /// </summary>
        public static bool CheckHashData()
        {
            bool is_ok = false;

            DBConnect conn = new DBConnect();

            conn.SQL = $@"
SELECT * FROM hash
WHERE `key` != '{HashPersistent.data_key}'
";
            DataTable tbl = conn.Select();
            if (conn.ErrorNo == 0)
            {
                if (tbl != null && tbl.Rows.Count == 0)
                {
                    is_ok = true;
                }
            }
            return is_ok;
        }

        /// <summary>
        /// Returns null, not an empty table, when there are no rows.
        /// </summary>
        public static DataTable GetData()
        {
            string _sql = $"SELECT `key`,`data` FROM hash";
            DBConnect cn = new DBConnect();
            cn.SQL = _sql;
            DataTable tbl = cn.Select();

            if (tbl != null && tbl.Rows.Count > 0)
            {
                return tbl;
            }

            return default;
        }
        #endregion

    }
}
