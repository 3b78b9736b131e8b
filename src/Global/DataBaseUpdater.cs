using System;
using System.Data.SQLite;
using System.Reflection;
using System.IO;

namespace ZenviLor.Global
{
    public class DataBaseUpdater
    {
        /// <summary>
        /// Версия базы данных в настоящий момент
        /// </summary>
        public static long getCurrentVersion()
        {
            // A DBVersion that converts to 0 leaves the result at 0. Every listed update is then
            // newer, so all of them run.
            long currentVersion = 0;
            string ver = Persistents.ParametersPersistent.GetParametr("DBVersion");
            if (ver.ToInt64() != 0)
            {
                currentVersion = ver.ToInt64();
            }

            return currentVersion;
        }

        /// <summary>
        /// Runs each embedded script newer than ver in list order. db_updates must stay in
        /// ascending order for the steps to apply in sequence.
        /// </summary>
        public static void UpdateDb(long ver = 0)
        {
            var assembly = Assembly.GetExecutingAssembly();
            string updateResourcePath = "ZenviLor.SQL.";
            bool update_error = false;
            foreach (var item in Settings.Setting.db_updates)
            {
                if (item.db_version > ver)
                {
                    string sql = "";
                    // For example, version 107 reads the resource
                    // "ZenviLor.SQL.UPDATE_TO_VER_107.sql".
                    var resourceName = string.Format("{0}UPDATE_TO_VER_{1}.sql", updateResourcePath, item.db_version);
                    using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        sql = reader.ReadToEnd();
                    }
                    DBConnect connect = new DBConnect() { SQL = sql };
                    connect.StartTransact();
                    connect.Execute();
                    connect.Commit();
                    // The loop stops at the first failing script. DBVersion keeps the last version
                    // that succeeded, and the final overwrite below is skipped.
                    if (connect.ErrorNo != 0)
                    {
                        update_error = true;
                        break;
                    }
                    else
                    {
                        // These code-side data steps run only after their own version's script has
                        // executed without error.
                        if (item.db_version == 107)
                        {
                            Persistents.TemplatePersistent.MakeHashData();
                        }
                        if (item.db_version == 108)
                        {
                            Persistents.ReceiptPersistent.SetSyncToClosedZReport();
                        }
                        if (item.db_version == 110)
                        {
                            Persistents.VatPersistent.MakeHashData();
                        }

                        // Storing the version after each step means completed scripts are not
                        // rerun by the next CheckUpdate.
                        Persistents.ParametersPersistent.SetParametr("DBVersion", item.db_version.ToString());
                    }
                }
            }
            // After a run with no error, DBVersion is set to the last list entry, even when no
            // script was newer than ver.
            if (!update_error)
            {
                Persistents.ParametersPersistent.SetParametr("DBVersion", Settings.Setting.db_updates[Settings.Setting.db_updates.Count - 1].db_version.ToString());
            }
        }

        /// <summary>
        /// Needs LoadDbUpdates to have run and the list to be non-empty. Updates start only when
        /// the stored version differs from the last entry.
        /// </summary>
        public static void CheckUpdate()
        {
            long vercurrent = getCurrentVersion();
            if (vercurrent != Settings.Setting.db_updates[Settings.Setting.db_updates.Count - 1].db_version)
            {
                UpdateDb(vercurrent);
            }
        }

    }
}
