using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Models;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Pulls items and packages from the server page by page into the local database, and keeps the
    /// last sync time in sys_config.
    /// </summary>
    public class SyncPersistent
    {
        public Int32 ErrorNo { get; set; }

        public String ErrorDescription { get; set; }

        private Boolean SetSysConfig(String key, String value)
        {
            // Keys are trimmed and upper-cased; values are trimmed and escaped. A key with no row
            // updates nothing and still returns true, because only ErrorNo is checked.
            DBConnect conn = new DBConnect(Setting.db_name_icps);
            conn.SQL = "UPDATE sys_config SET value='" + value.Trim().EscapeStr() + "' WHERE ukey='" + key.Trim().ToUpper() + "'";
            Boolean t = conn.StartTransact();
            if (t == true)
            {
                conn.Execute();
                if (conn.ErrorNo == 0)
                {
                    Boolean cm = conn.Commit();
                    if (cm == false)
                    {
                        conn.RollBack();
                    }
                }
            }
            return (conn.ErrorNo == 0);
        }

        private String GetSysConfig(String key)
        {
            // Null when the key has no row, otherwise the stored value trimmed.
            String rc = null;
            DBConnect conn = new DBConnect(Setting.db_name_icps);
            conn.SQL = "SELECT value FROM sys_config WHERE ukey='" + key.Trim().ToUpper() + "'";
            DataTable result = conn.Select();
            if (result != null && result.Rows.Count > 0)
            {
                rc = result.Rows[0].Field<String>("value").Trim();
            }
            return rc;
        }

        public void ItemSync()
        {
            //Oxirgi yuklanilgan ma'lumot vaqtini bilib olamiz!
            String ict_date = "0001-01-01 00:00:00";
            // When no LAST_ITEM_DATE is stored, the request starts from the default date above.
            String check_ict_date = GetSysConfig("LAST_ITEM_DATE");
            if (String.IsNullOrWhiteSpace(check_ict_date) == false)
            {
                ict_date = check_ict_date;
            }

            Int64 datetime = StringExtension.TryToDate(ict_date).ConvertToUnixTimestamp();
            // Server time is 1900-01-01 UTC plus the last server milliseconds plus the time
            // elapsed since that reading. For example, a sum of 86,400,000 ms lands exactly one
            // day after the base. It is taken before the first page, so records changed during the
            // download fall after the saved mark and are fetched next time.
            DateTime critical_date = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);

            // Pages hold 1000 rows. With total 2500 the offsets are 0, 1000 and 2000, and the loop
            // stops once offset reaches 3000. A null response or null data also ends the loop.
            Int64 limit = 1000;
            Int64 offset = 0;
            Int64 total = 0;
            Boolean can_break = false;
            Boolean all_ok = true;

            WelvobexProductPersistent persistent = new WelvobexProductPersistent();
            do
            {
                ItemSyncResponse response = persistent.SyncItem(new ItemSyncGet()
                {
                    datetime = datetime,
                    limit = limit,
                    offset = offset
                });
                if (response != null)
                {
                    total = response.total;
                    //Request data
                    if (response.data != null)
                    {
                        // A new connection per page keeps conn.SQL limited to this page's
                        // statements, since the loop below appends to it.
                        DBConnect conn = new DBConnect(Setting.db_name_icps);
                        foreach (ItemSync item in response.data)
                        {
                            // Blank text fields are stored as SQL NULL instead of empty strings.
                            // Non-blank ones are escaped and quoted.
                            String name_ru = "NULL";
                            if (String.IsNullOrWhiteSpace(item.name_ru) == false)
                            {
                                name_ru = "'" + item.name_ru.EscapeStr() + "'";
                            }
                            String name_uz = "NULL";
                            if (String.IsNullOrWhiteSpace(item.name_uz) == false)
                            {
                                name_uz = "'" + item.name_uz.EscapeStr() + "'";
                            }
                            String bar_code = "NULL";
                            if (String.IsNullOrWhiteSpace(item.barcode) == false)
                            {
                                bar_code = "'" + item.barcode.EscapeStr() + "'";
                            }
                            String ikpu = "NULL";
                            if (String.IsNullOrWhiteSpace(item.icps) == false)
                            {
                                ikpu = "'" + item.icps.EscapeStr() + "'";
                            }
                            // Deleted items are kept with is_del 1 instead of being removed.
                            Int32 is_del = 0;
                            if (item.deleted == true)
                            {
                                is_del = 1;
                            }
                            // Each row's ict_date is the server clock at the moment that row is
                            // built.
                            DateTime local_date = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);
                            String date_time = local_date.ToString(Setting.t_date_format);
                            // INSERT OR REPLACE overwrites a row that conflicts on a unique key,
                            // so downloading a record again updates it. A null label formats as
                            // nothing for measure.
                            conn.SQL += "INSERT OR REPLACE INTO " + WelvobexProductPersistent.tbl_item + " (id, name_ru, name_uz, barcode, icps, is_del, measure, ict_date) VALUES (" +
                                String.Format("{0}, {1}, {2}, {3}, {4}, {5}, '{6}', '{7}');",
                                item.id, name_ru, name_uz, bar_code, ikpu, is_del, String.Format("{0}", item.label).EscapeStr(), date_time);
                        }
                        // The whole page runs as one batch in one transaction, so it is stored
                        // completely or not at all.
                        Boolean page_ok = false;
                        Boolean t = conn.StartTransact();
                        if (t == true)
                        {
                            conn.Execute();
                            if (conn.ErrorNo == 0)
                            {
                                Boolean cm = conn.Commit();
                                page_ok = cm;
                                if (cm == false)
                                {
                                    conn.RollBack();
                                }
                            }
                        }
                        if (page_ok == false)
                        {
                            all_ok = false;
                        }
                        // Next iteration
                        offset += limit;
                        if (offset > total)
                        {
                            can_break = true;
                        }
                    }
                    else
                    {
                        can_break = true;
                    }
                }
                else
                {
                    can_break = true;
                    all_ok = false;
                }
            } while (can_break == false);

            // Ma'lumot bo'lsa oxirgi yuklash vaqti saqlanadi
            if (total > 0 && all_ok == true)
            {
                // Saved only when the server reported at least one record, so an empty sync leaves
                // the previous mark in place.
                SetSysConfig("LAST_ITEM_DATE", critical_date.ToString(Setting.t_date_format));
            }

            return;
        }

        /// <summary>
        /// Same flow as ItemSync but for packages, with LAST_PACKAGE_DATE as its mark.
        /// </summary>
        public void PackageSync()
        {
            //Oxirgi yuklanilgan ma'lumot vaqtini bilib olamiz!
            String ict_date = "0001-01-01 00:00:00";
            String check_ict_date = GetSysConfig("LAST_PACKAGE_DATE");
            if (String.IsNullOrWhiteSpace(check_ict_date) == false)
            {
                ict_date = check_ict_date;
            }

            Int64 datetime = StringExtension.TryToDate(ict_date).ConvertToUnixTimestamp();
            // Taken before the first request for the same reason as in ItemSync.
            DateTime critical_date = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);

            Int64 limit = 1000;
            Int64 offset = 0;
            Int64 total = 0;
            Boolean can_break = false;
            Boolean all_ok = true;

            WelvobexProductPersistent persistent = new WelvobexProductPersistent();
            do
            {
                PackageSyncResponse response = persistent.SyncPackage(new PackageSyncGet()
                {
                    datetime = datetime,
                    limit = limit,
                    offset = offset
                });
                if (response != null)
                {
                    total = response.total;
                    //Request data
                    if (response.data != null)
                    {
                        // A new connection per page keeps conn.SQL limited to this page's
                        // statements.
                        DBConnect conn = new DBConnect(Setting.db_name_icps);
                        foreach (PackageSync item in response.data)
                        {
                            String name_ru = "NULL";
                            if (String.IsNullOrWhiteSpace(item.name_ru) == false)
                            {
                                name_ru = "'" + item.name_ru.EscapeStr() + "'";
                            }
                            String name_uz = "NULL";
                            if (String.IsNullOrWhiteSpace(item.name_uz) == false)
                            {
                                name_uz = "'" + item.name_uz.EscapeStr() + "'";
                            }
                            DateTime local_date = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);
                            String date_time = local_date.ToString(Setting.t_date_format);
                            conn.SQL += "INSERT OR REPLACE INTO " + WelvobexProductPersistent.tbl_package + " (id, name_ru, name_uz, item_id, ict_date) VALUES (" +
                                String.Format("{0}, {1}, {2}, {3}, '{4}');",
                                item.id, name_ru, name_uz, item.item_id, date_time);
                        }
                        // One batch and one transaction per page, so a page is stored completely
                        // or not at all.
                        Boolean page_ok = false;
                        Boolean t = conn.StartTransact();
                        if (t == true)
                        {
                            conn.Execute();
                            if (conn.ErrorNo == 0)
                            {
                                Boolean cm = conn.Commit();
                                page_ok = cm;
                                if (cm == false)
                                {
                                    conn.RollBack();
                                }
                            }
                        }
                        if (page_ok == false)
                        {
                            all_ok = false;
                        }
                        // Next iteration
                        offset += limit;
                        if (offset > total)
                        {
                            can_break = true;
                        }
                    }
                    else
                    {
                        can_break = true;
                    }
                }
                else
                {
                    can_break = true;
                    all_ok = false;
                }
            } while (can_break == false);

            // Ma'lumot bo'lsa oxirgi yuklash vaqti saqlanadi
            if (total > 0 && all_ok == true)
            {
                SetSysConfig("LAST_PACKAGE_DATE", critical_date.ToString(Setting.t_date_format));
            }

            return;
        }
    }
}
