using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.IO;
using System.Data;
using ESCPOS_NET;
using ZenviLor.Models;

namespace ZenviLor.Global.Settings
{
    /// <summary>
    /// Process-wide static settings. LoadSysConfig and LoadDbUpdates must run before the members
    /// that depend on them are read.
    /// </summary>
    public static class Setting
    {
        public static Dictionary<string, string> sys_config { get; set; }
        /// <summary>
        /// Reloads every row from GLOBAL.default_values. Names are trimmed and uppercased, so
        /// GetSysConfig lookups ignore case.
        /// </summary>
        public static void LoadSysConfig()
        {
            if (sys_config != null)
            {
                sys_config.Clear();
            }
            else
            {
                sys_config = new Dictionary<string, string>();
            }
            DBConnect connect = new DBConnect();
            string SELECT_SQL = @"SELECT NAME, VALUE FROM GLOBAL.default_values";
            connect.SQL = SELECT_SQL;
            DataTable AllData = connect.Select();
            if (AllData != null && AllData.Rows.Count > 0)
            {
                foreach (DataRow row in AllData.Rows)
                {
                    // Two names that match after trimming and uppercasing make Add throw. A null
                    // NAME or VALUE throws on Trim.
                    sys_config.Add(row.Field<string>("NAME").Trim().ToUpper(), row.Field<string>("VALUE").Trim());
                }
            }
        }

        /// <summary>
        /// Requires LoadSysConfig first, because sys_config is null until then.
        /// </summary>
        public static bool IsLoad()
        {
            return sys_config.Count > 0;
        }

        /// <summary>
        /// Updates only a row that already exists. The cached sys_config is left unchanged, so
        /// GetSysConfig returns the old value until the next LoadSysConfig. The result is true when
        /// ErrorNo is zero.
        /// </summary>
        public static bool SetSysConfig(string key, string value)
        {
            DBConnect connect = new DBConnect();
            connect.SQL = @"UPDATE GLOBAL.default_values SET VALUE = " + value.Trim().EscapeStr() + " WHERE NAME = " + key.Trim().ToUpper().EscapeStr() + ";";
            if (connect.StartTransact())
            {
                connect.Execute();
                if (connect.ErrorNo == 0)
                {
                    if (!connect.Commit())
                    {
                        connect.RollBack();
                    }
                }
            }
            return connect.ErrorNo == 0;
        }

        /// <summary>
        /// A missing key returns the uppercased key itself, never null. For example, "shop_name"
        /// gives "SHOP_NAME".
        /// </summary>
        public static string GetSysConfig(string key)
        {
            if (sys_config != null && sys_config.ContainsKey(key.ToUpper()))
            {
                return sys_config[key.ToUpper()];
            }
            return key.ToUpper();
        }

        public static bool fda_is_https { get; set; } = true;

        public static Version fda_min_ver { get; } = new Version(8, 44);
        public static string app_date_version { get; } = "06.09.2023";
        /// <summary>
        /// Equals the last db_version listed in LoadDbUpdates.
        /// </summary>
        public static int app_db_version { get; } = 119;

        public static string app_test_pofm { get; set; } = "https://test-gix.fs.gov.kz/client-webapp";

        public static string billing_api_url { get; } = "https://ofd-billing.fs.gov.kz/services";

        public static string t_date_format { get; } = "dd.MM.yyyy HH:mm:ss";
        public static string t_date_format_report { get; } = "dd.MM.yyyy";

        public static string t_date_format_short { get; } = "dd.MM.yyyy HH:mm";
        public static string t_date_format_veryshort { get; } = "dd.MM.yyyy";

        public static string t_money_fromat { get; } = "#,##0.00";

        /// <summary>
        /// Built once, when the class is first initialised, from the executing assembly's version.
        /// </summary>
        public static string app_version { get; } = "Версия ПО: " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        
        /// <summary>
        /// 24 * 60 * 60 * 1000 = 86,400,000 ms.
        /// </summary>
        public static long max_sync_time_work_ms = 24 * 60 * 60 * 1000; // 1 day
        public static long max_auth_errors = 3;
        /// <summary>
        /// 3 * 60 * 1000 = 180,000 ms, or three minutes.
        /// </summary>
        public static long block_time = 3 * 60 * 1000;

        public static bool store_icps_database_locally { get; set; } = false;

        public static long user_id { get; set; } = 0;

        public static string default_device_name { get; } = Environment.MachineName;

        public static bool system_work { get; set; } = false;

        /// <summary>
        /// Static field initialisers run in textual order, so app_dir must stay above log_path and
        /// update_log_path, which read it.
        /// </summary>
        public static string app_dir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        public static readonly string log_path = app_dir + @"\err.log";
        public static readonly string update_log_path = app_dir + @"\dbupdate.log";

        public static string db_name = "welvobex.db";
        public static string db_name_icps = "";
        public static string sn = "";

        public static List<DbUpdating> db_updates { get; set; }
        /// <summary>
        /// Keep entries in ascending db_version order, each with a matching embedded
        /// UPDATE_TO_VER_n.sql. The last entry is the target version for CheckUpdate and UpdateDb.
        /// </summary>
        public static void LoadDbUpdates()
        {
            List<DbUpdating> _dbupdates = new List<DbUpdating>();

            _dbupdates.Add(new DbUpdating() { db_version = 100, date = new DateTime(2020, 11, 16) });
            _dbupdates.Add(new DbUpdating() { db_version = 101, date = new DateTime(2021, 04, 01) });
            _dbupdates.Add(new DbUpdating() { db_version = 102, date = new DateTime(2021, 05, 17) });
            _dbupdates.Add(new DbUpdating() { db_version = 103, date = new DateTime(2022, 01, 10) });
            _dbupdates.Add(new DbUpdating() { db_version = 104, date = new DateTime(2022, 05, 28) });
            _dbupdates.Add(new DbUpdating() { db_version = 105, date = new DateTime(2022, 07, 15) });
            _dbupdates.Add(new DbUpdating() { db_version = 106, date = new DateTime(2022, 07, 26) });
            _dbupdates.Add(new DbUpdating() { db_version = 107, date = new DateTime(2022, 08, 04) });
            _dbupdates.Add(new DbUpdating() { db_version = 108, date = new DateTime(2022, 10, 11) });
            _dbupdates.Add(new DbUpdating() { db_version = 109, date = new DateTime(2022, 12, 02) });
            _dbupdates.Add(new DbUpdating() { db_version = 110, date = new DateTime(2022, 12, 26) });
            _dbupdates.Add(new DbUpdating() { db_version = 111, date = new DateTime(2022, 12, 26) });
            _dbupdates.Add(new DbUpdating() { db_version = 112, date = new DateTime(2023, 02, 08) });
            _dbupdates.Add(new DbUpdating() { db_version = 113, date = new DateTime(2023, 02, 16) });
            _dbupdates.Add(new DbUpdating() { db_version = 114, date = new DateTime(2023, 05, 29) });
            _dbupdates.Add(new DbUpdating() { db_version = 115, date = new DateTime(2023, 06, 22) });
            _dbupdates.Add(new DbUpdating() { db_version = 116, date = new DateTime(2023, 08, 11) });
            _dbupdates.Add(new DbUpdating() { db_version = 117, date = new DateTime(2023, 08, 31) });
            _dbupdates.Add(new DbUpdating() { db_version = 118, date = new DateTime(2024, 03, 25) });
            _dbupdates.Add(new DbUpdating() { db_version = 119, date = new DateTime(2024, 04, 04) });

            db_updates = _dbupdates;
        }

        public static DateTime startwork;

        public static DeviceManagementModel device_management { get; set; } 
    }
}
