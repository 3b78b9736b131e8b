using System;
using System.Data;
using System.IO;
using ZenviLor.Global;
using ZenviLor.Global.Settings;

namespace ZenviLor.Persistents
{
    public static class ParametersPersistent
    {
        public static string key_auth_errors { get; } = "AUTH_ERRORS";
        public static string key_block_auth_time { get; } = "BLOCK_AUTH_TIME";

        public static string GetParametr(string param)
        {
            var db = new DBConnect(null);
            db.SQL = "SELECT parametr_value FROM parameters WHERE parametr_key='" + param?.Replace("'", "''") + "';";
            var tab = db.Select();
            if (tab != null && tab.Rows.Count > 0)
            {
                return tab.Rows[0].Field<string>(0);
            }

            // A missing key gives an empty string, not null.
            return "";
        }

        public static void SetParametr(string param, string value)
        {
            var db = new DBConnect(null);
            // The row hash depends on the key, the value and data_key.
            var key = (param + value + HashPersistent.data_key).MD5Hash();
            var safeParam = param?.Replace("'", "''");
            var safeValue = value?.Replace("'", "''");
            // Inserts the row or overwrites it by key. data_hash_counter starts at 1 and counts
            // every rewrite.
            db.SQL = "INSERT INTO " +
                     "parameters(" +
                     "parametr_key," +
                     "parametr_value," +
                     "data_hash," +
                     "data_hash_counter)" +
                     "VALUES('" +
                     safeParam + "','" +
                     safeValue + "','" +
                     key + "'," +
                     "1)" +
                     "ON DUPLICATE KEY UPDATE " +
                     "parametr_value='" + safeValue + "'," +
                     "data_hash='" + key + "'," +
                     "data_hash_counter=(data_hash_counter+1);";
            db.StartTransact();
            db.Execute();
            db.Commit();
        }

        public static bool CheckHashData()
        {
            var res = false;
            var db = new DBConnect(null)
            { SQL = "SELECT GroupConcat(parametr_key) FROM parameters WHERE data_hash != '" + HashPersistent.data_key + "'" };
            var tab = db.Select();
            // A query error returns false without writing the note file. Otherwise any returned
            // row fails the check and is noted in HashErrorParameters.txt.
            if (db.ErrorNo == 0)
            {
                if (tab != null && tab.Rows.Count == 0)
                {
                    res = true;
                }
                else
                {
                    File.AppendAllText(Setting.app_dir + "HashErrorParameters.txt", "|do|");
                }
            }

            return res;
        }

        public static void MakeHashData()
        {
            var db = new DBConnect(null);
            // Same formula as HashPersistent.data_key, which is the value CheckHashData compares
            // each row's data_hash with. This also increments every row's counter.
            var key = (Setting.GetSysConfig("license") + Setting.GetSysConfig("program_key")).MD5Hash();
            db.SQL = "UPDATE parameters " +
                     "SET data_hash='" + key + "'," +
                     "data_hash_counter=(data_hash_counter+1);";
            db.StartTransact();
            db.Execute();
            db.Commit();
        }
    }
}
