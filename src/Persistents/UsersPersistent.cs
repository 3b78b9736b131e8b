using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using ZenviLor.Models;
using ZenviLor.Global;
using ZenviLor.Forms;
using ZenviLor.Global.Settings;
using ZenviLor.Global.Methods;
using System.IO;

namespace ZenviLor.Persistents
{
    public class UsersPersistent : BasePersistent
    {
        public User GetById(long id)
        {
            DBConnect _db = new DBConnect();
            _db.SQL = $"select * from " + this.tbl_users + $" where `id` = {id}";
            var tbl = _db.Select();
            if (_db.ErrorNo != 0)
            {
                ErrorNo = _db.ErrorNo;
                ErrorDescription = _db.ErrorDescription;
                return default;
            }
            if (tbl != null && tbl.Rows.Count > 0)
            {
                User u = new User()
                {
                    id = tbl.Rows[0].Field<long>("id"),
                    name = tbl.Rows[0].Field<string>("name"),
                    login = tbl.Rows[0].Field<string>("login")
                };
                return u;
            }
            return default;
        }

        /// <summary>
        /// Returns the user id, or 0 on failure. While a stored lock time is still ahead, ErrorNo
        /// is 705010 and ErrorDescription holds the lock time.
        /// </summary>
        public long Login(string login, string password)
        {
            ClearErrorInfo();

          
            string time_ret = ParametersPersistent.GetParametr(ParametersPersistent.key_block_auth_time);
            if (!string.IsNullOrWhiteSpace(time_ret))
            {
                // Convert.ToDateTime uses the current culture, so it must be able to read what
                // t_date_format wrote.
                DateTime locktime = Convert.ToDateTime(time_ret);

                DateTime dt0 = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                DateTime dt = dt0.AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);

                if (locktime > dt)
                {
                    ErrorNo = 705010;
                    ErrorDescription = time_ret;
                    return 0;
                }
                else
                {
                    // An expired lock clears both the lock time and the error counter before the
                    // credentials are checked.
                    ParametersPersistent.SetParametr(ParametersPersistent.key_block_auth_time, string.Empty);
                    ParametersPersistent.SetParametr(ParametersPersistent.key_auth_errors, "0");
                }

            }


            DBConnect _db = new DBConnect
            {
                SQL = $@"select `id` from " + this.tbl_users + $@" where `login` = '{login.ToUpper().Trim().Replace("'", "''")}' and `password` = '{password.MD5HashOriginal()}' and mark_del=0"
            };
            var tbl = _db.Select();
            if (_db.ErrorNo == 0)
            {
                if (tbl != null && tbl.Rows.Count > 0)
                {
                    long id = tbl.Rows[0].Field<long>("id");

                    ParametersPersistent.SetParametr(ParametersPersistent.key_block_auth_time, string.Empty);
                    ParametersPersistent.SetParametr(ParametersPersistent.key_auth_errors, "0");
                    return id;
                }
                else
                {
                    long cur_errors = ParametersPersistent.GetParametr(ParametersPersistent.key_auth_errors).ToInt64();
                    cur_errors++;
                    ParametersPersistent.SetParametr(ParametersPersistent.key_auth_errors, cur_errors.ToString());
                    // The lock starts once the count reaches max_auth_errors; with 3, the third
                    // failure in a row sets it. The empty check keeps an existing lock time from
                    // being pushed later.
                    if (cur_errors > Setting.max_auth_errors - 1 && string.IsNullOrWhiteSpace(ParametersPersistent.GetParametr(ParametersPersistent.key_block_auth_time)))
                    {
                        DateTime dt0 = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                        // Example: a block_time of 300000 locks logins for five minutes past the
                        // current server-based time.
                        DateTime dt_lock = dt0.AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds + Setting.block_time);
                        string str_lock = dt_lock.ToString(Setting.t_date_format);
                        ParametersPersistent.SetParametr(ParametersPersistent.key_block_auth_time, str_lock);
                        ErrorNo = 705010;
                        ErrorDescription = str_lock;
                    }
                    return 0;
                }
            }
            else
            {
                // A failed query also counts as a failed attempt.
                long cur_errors = ParametersPersistent.GetParametr(ParametersPersistent.key_auth_errors).ToInt64();
                cur_errors++;
                ParametersPersistent.SetParametr(ParametersPersistent.key_auth_errors, cur_errors.ToString());
                if (cur_errors > Setting.max_auth_errors - 1 && string.IsNullOrWhiteSpace(ParametersPersistent.GetParametr(ParametersPersistent.key_block_auth_time)))
                {
                    DateTime dt0 = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                    DateTime dt_lock = dt0.AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds + Setting.max_sync_time_work_ms);

                    ParametersPersistent.SetParametr(ParametersPersistent.key_block_auth_time, dt_lock.ToString(Setting.t_date_format));
                    ErrorNo = 705010;
                    ErrorDescription = dt_lock.ToString(Setting.t_date_format);
                }

                return 0;
            }
        }
        /// <summary>
        /// Returns all users, or only those not marked deleted when showAll is false.
        /// </summary>
        public DataTable GetDataTable(bool showAll = true)
        {
            ClearErrorInfo();
            DBConnect cn = new DBConnect();
            string sql = $@"select * from " + this.tbl_users + $@" where 1=1";
            if (!showAll)
            {
                sql += $" and mark_del=0";
            }
            cn.SQL = sql;
            return cn.Select();
        }

        /// <summary>
        /// Only users 1 and 2 may edit, and only user 1 may edit user 1. Only users 2 and 3 get the
        /// new name; other users keep their stored name.
        /// </summary>
        public bool Edit(long usr_id, string password, string name = "")
        {
            if ((Setting.user_id != 1 && Setting.user_id != 2))
            {
                ErrorNo = 705401;
                return false;
            }
            if (usr_id == 1 && Setting.user_id != 1)
            {
                ErrorNo = 705401;
                return false;
            }

            User u = GetById(usr_id);

            if (u == null)
            {
                ErrorNo = 701001;
                return false;
            }


            var _rd = new DBConnect();


            if (_rd.StartTransact())
            {
                if (usr_id == 2 || usr_id == 3)
                {
                    u.name = name;
                }
                // The sign covers id, name, login, password hash and data key, so it must be
                // recomputed whenever any of them changes.
                string raw_str = $@"{u.id}{u.name}{u.login}{password.MD5HashOriginal()}{HashPersistent.data_key}";


                _rd.SQL = $"update {this.tbl_users} set `name`='{u.name?.Replace("'", "''")}',`password`='{password.MD5HashOriginal()}',`sign`='{raw_str.MD5Hash()}' where id = {usr_id} and mark_del=0";
                _rd.Execute();



                if (_rd.ErrorNo == 0)
                {

                    if (_rd.Commit())
                    {
                        return true;
                    }
                    else
                    {
                        // Rolled back before the error info is copied to this object.
                        _rd.RollBack();
                        ErrorNo = _rd.ErrorNo;
                        ErrorDescription = _rd.ErrorDescription;
                        return false;
                    }
                }
                else
                {
                    _rd.RollBack();
                    ErrorNo = _rd.ErrorNo;
                    ErrorDescription = _rd.ErrorDescription;
                    return false;
                }
            }
            else
            {
                ErrorNo = _rd.ErrorNo;
                ErrorDescription = _rd.ErrorDescription;
                return false;
            }
        }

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
        /// Same check as UserAuthorization.CheckHashData, but it also appends a line to the app log
        /// when other keys are found. A query error writes no log line.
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
                else
                {
                    File.AppendAllText(Setting.app_dir + "\\log\\app_log.txt", "CheckHashData: inconsistent hash data");
                }
            }

            return is_ok;
        }


    }
}
