using Newtonsoft.Json;
using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Persistents;
using System;
using System.Data;
using System.Linq;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Pulls item and package changes from the remote service into local tables, page by page. A
    /// sync time is kept per kind in sys_config, so the next run asks only for later changes.
    /// </summary>
    public class SyncPersistent
    {
        public int ErrorNo { get; set; }
        public string ErrorDescription { get; set; }

        /// <summary>
        /// Writes one sys_config value in its own transaction. The key is trimmed and upper-cased,
        /// matching how GetSysConfig looks it up. Returns true when no DB error was recorded.
        /// </summary>
        private bool SetSysConfig(string key, string value)
        {
            DBConnect dBConnect = new DBConnect(Setting.db_name_icps);
            dBConnect.SQL = @"UPDATE sys_config SET key_value = '" + value.Trim().EscapeStr() + @"' WHERE key_name = '" + key.Trim().ToUpper() + @"'";
            if (dBConnect.StartTransact())
            {
                dBConnect.Execute();
                if (dBConnect.ErrorNo == 0)
                {
                    if (!dBConnect.Commit())
                    {
                        dBConnect.RollBack();
                    }
                }
            }
            return dBConnect.ErrorNo == 0;
        }

        /// <summary>
        /// Returns the trimmed value of the first matching row. Returns null when the key is absent
        /// or no table comes back.
        /// </summary>
        private string GetSysConfig(string key)
        {
            DBConnect dBConnect = new DBConnect(Setting.db_name_icps);
            dBConnect.SQL = @"SELECT key_value FROM sys_config WHERE key_name = '" + key.Trim().ToUpper() + @"'";
            DataTable dt = dBConnect.Select();
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0].Field<String>("key_value").Trim();
            }
            return null;
        }

        public void ItemSync()
        {
            string ls_item_sync_time = GetSysConfig("ITEM_SYNC_TIME");
            if (String.IsNullOrWhiteSpace(ls_item_sync_time))
            {
                // With no stored time, the 1900 default makes the first run request every change.
                ls_item_sync_time = @"1900-01-01 00:00:00";
            }
            long lastTime = ls_item_sync_time.TryToDate().ConvertToUnixTimestamp();

            // Estimated server clock: milliseconds since 1900-01-01 UTC at the last contact, plus
            // local elapsed time. It is taken before the first page request. Changes made on the
            // server while paging are then later than the stored time, so the next run fetches
            // them again instead of skipping them.
            DateTime localNow = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);

            long limit = 1000;
            long offset = 0;

            long total = 0;

            bool completed = false;
            bool synced = true;
            WelvobexProductPersistent persistent = new WelvobexProductPersistent();
            do
            {
                // Every request sends the same lastTime; only the offset moves between pages.
                ItemSyncResponse response = persistent.SyncItem(new ItemSyncGet { datetime = lastTime, limit = limit, offset = offset });
                if (response != null)
                {
                    total = response.total;
                    if (response.data != null)
                    {
                        // All rows of one page are joined into a single SQL script and applied in
                        // one transaction, so a page is stored wholly or not at all.
                        DBConnect dBConnect = new DBConnect(Setting.db_name_icps);
                        foreach (ItemSync itemSync in response.data)
                        {
                            string name_ru = "null";
                            if (!String.IsNullOrWhiteSpace(itemSync.name_ru))
                            {
                                name_ru = @"'" + itemSync.name_ru.EscapeStr() + @"'";
                            }
                            string name_uz = "null";
                            if (!String.IsNullOrWhiteSpace(itemSync.name_uz))
                            {
                                name_uz = @"'" + itemSync.name_uz.EscapeStr() + @"'";
                            }
                            string barcode = "null";
                            if (!String.IsNullOrWhiteSpace(itemSync.barcode))
                            {
                                barcode = @"'" + itemSync.barcode.EscapeStr() + @"'";
                            }
                            string icps = "null";
                            if (!String.IsNullOrWhiteSpace(itemSync.icps))
                            {
                                icps = @"'" + itemSync.icps.EscapeStr() + @"'";
                            }
                            int deleted = 0;
                            if (itemSync.deleted)
                            {
                                deleted = 1;
                            }
                            // updated_at is the estimated server time at the moment of storing,
                            // not a time taken from the response.
                            DateTime updatedAt = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);
                            string updated_at = updatedAt.ToString(Setting.t_date_format);
                            // INSERT OR REPLACE overwrites on a key clash instead of failing. This
                            // matters because a page can be fetched again by a later run.
                            dBConnect.SQL += String.Format(@"INSERT OR REPLACE INTO items (id, name_ru, name_uz, barcode, icps, is_deleted, label_id, updated_at) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, '{7}');", itemSync.id, name_ru, name_uz, barcode, icps, deleted, itemSync.label, updated_at);
                        }
                        // An empty page has nothing to commit and counts as committed.
                        bool committed = String.IsNullOrEmpty(dBConnect.SQL);
                        if (dBConnect.StartTransact())
                        {
                            dBConnect.Execute();
                            if (dBConnect.ErrorNo == 0)
                            {
                                if (!dBConnect.Commit())
                                {
                                    dBConnect.RollBack();
                                }
                                else
                                {
                                    committed = true;
                                }
                            }
                        }
                        // A failed commit, or an empty page while rows are still expected, marks
                        // the run incomplete. Paging goes on, but the sync time will not advance,
                        // so the next run re-requests from the same lastTime.
                        if (!committed || (offset < total && !response.data.Any()))
                        {
                            synced = false;
                        }
                        // Paging stops only once offset passes total. For example, total 2500
                        // gives offsets 0, 1000 and 2000, then 3000 > 2500. With total 2000, an
                        // extra request at offset 2000 is made; its empty page is no error because
                        // offset is no longer below total.
                        offset += limit;
                        if (offset > total)
                        {
                            completed = true;
                        }
                    }
                    else
                    {
                        // Missing data ends paging, and counts as a failure only if rows were
                        // still expected.
                        if (offset < total) synced = false;
                        completed = true;
                    }
                }
                else
                {
                    // A null response on the first request leaves total at 0, so nothing is marked
                    // failed, but nothing is saved either.
                    if (offset < total) synced = false;
                    completed = true;
                }
            } while (!completed);
            // The sync time advances only if the service reported rows and every page committed.
            // With total 0 the stored time stays where it was.
            if(total > 0 && synced)
            {
                SetSysConfig("ITEM_SYNC_TIME", localNow.ToString(Setting.t_date_format));
            }
        }

        /// <summary>
        /// Same paging, commit and sync-time rules as ItemSync, applied to packages under
        /// PACKAGE_SYNC_TIME.
        /// </summary>
        public void PackageSync()
        {
            string ls_package_sync_time = GetSysConfig("PACKAGE_SYNC_TIME");
            if (String.IsNullOrWhiteSpace(ls_package_sync_time))
            {
                ls_package_sync_time = @"1900-01-01 00:00:00";
            }
            long lastTime = ls_package_sync_time.TryToDate().ConvertToUnixTimestamp();

            // Captured before paging for the same reason as in ItemSync.
            DateTime localNow = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);

            long limit = 1000;
            long offset = 0;

            long total = 0;

            bool completed = false;
            bool synced = true;
            WelvobexProductPersistent persistent = new WelvobexProductPersistent();
            do
            {
                PackageSyncResponse response = persistent.SyncPackage(new PackageSyncGet { datetime = lastTime, limit = limit, offset = offset });
                if (response != null)
                {
                    total = response.total;
                    if (response.data != null)
                    {
                        DBConnect dBConnect = new DBConnect(Setting.db_name_icps);
                        foreach (PackageSync packageSync in response.data)
                        {
                            string name_ru = "null";
                            if (!String.IsNullOrWhiteSpace(packageSync.name_ru))
                            {
                                name_ru = @"'" + packageSync.name_ru.EscapeStr() + @"'";
                            }
                            string name_uz = "null";
                            if (!String.IsNullOrWhiteSpace(packageSync.name_uz))
                            {
                                name_uz = @"'" + packageSync.name_uz.EscapeStr() + @"'";
                            }
                            DateTime updatedAt = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);
                            string updated_at = updatedAt.ToString(Setting.t_date_format);
                            dBConnect.SQL += String.Format(@"INSERT OR REPLACE INTO packages (id, name_ru, name_uz, item_id, updated_at) VALUES ({0}, {1}, {2}, {3}, '{4}');", packageSync.id, name_ru, name_uz, packageSync.item_id, updated_at);
                        }
                        // An empty page counts as committed, as in ItemSync.
                        bool committed = String.IsNullOrEmpty(dBConnect.SQL);
                        if (dBConnect.StartTransact())
                        {
                            dBConnect.Execute();
                            if (dBConnect.ErrorNo == 0)
                            {
                                if (!dBConnect.Commit())
                                {
                                    dBConnect.RollBack();
                                }
                                else
                                {
                                    committed = true;
                                }
                            }
                        }
                        if (!committed || (offset < total && !response.data.Any()))
                        {
                            synced = false;
                        }
                        offset += limit;
                        if (offset > total)
                        {
                            completed = true;
                        }
                    }
                    else
                    {
                        if (offset < total) synced = false;
                        completed = true;
                    }
                }
                else
                {
                    if (offset < total) synced = false;
                    completed = true;
                }
            } while (!completed);
            if (total > 0 && synced)
            {
                SetSysConfig("PACKAGE_SYNC_TIME", localNow.ToString(Setting.t_date_format));
            }
        }
    }
}
