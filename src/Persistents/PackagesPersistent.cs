using System.Collections.Generic;
using System;
using System.Data;

using ZenviLor.Global.Settings;
using ZenviLor.Global;
using ZenviLor.Models;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Упаковки товаров
    /// </summary>
    public class PackagesPersistent : BasePersistent
    {
        /// <summary>
        /// Returns packages of the item identified by icps from the Setting.db_name_icps database.
        /// A null, empty or whitespace search adds no filter. Never returns null: an empty array
        /// means no rows or a failed select.
        /// </summary>
        public PackageSync[] GetByItemICPSiLocal(string icps, string search = "")
        {
            ClearErrorInfo();
            List<PackageSync> items = new List<PackageSync>();

            // icps is trimmed before escaping, so surrounding spaces do not change the match.
            string sql = ua.vf.pw() + icps.Trim().EscapeStr() + ua.vf.hm();
            if (!string.IsNullOrWhiteSpace(search))
                sql += ua.vf.pX() + search.EscapeStr() + ua.vf.px();
            sql += ua.vf.pY();

            DBConnect dbh =
                new DBConnect(Setting.db_name_icps);
            dbh.SQL = sql;
            DataTable dt = dbh.Select();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    PackageSync item = new PackageSync()
                    {
                        id = row.Field<long>(ua.vf.py()),
                        name_ru = row.Field<string>(ua.vf.pZ()),
                        name_uz = row.Field<string>(ua.vf.pz()),
                        item_id = row.Field<long>(ua.vf.QA())
                    };
                    items.Add(item);
                }
            }
            return items.ToArray();
        }

        /// <summary>
        /// Reads the same database as GetByItemICPSiLocal. item_id is copied from the argument into
        /// each result rather than read from the row.
        /// </summary>
        public PackageSync[] GetByItemIDiLocal(long item_id)
        {
            ClearErrorInfo();
            List<PackageSync> items = new List<PackageSync>();

            string sql = ua.vf.Qa() + 
                string.Format(@" WHERE item_id={0}", item_id);
            sql += ua.vf.Qb();

            DBConnect dbh =
                new DBConnect(Setting.db_name_icps);
            dbh.SQL = sql;
            DataTable dt = dbh.Select();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    PackageSync item = new PackageSync()
                    {
                        id = row.Field<long>(ua.vf.py()),
                        name_ru = row.Field<string>(ua.vf.pZ()),
                        name_uz = row.Field<string>(ua.vf.pz()),
                        item_id = item_id
                    };
                    items.Add(item);
                }
            }
            return items.ToArray();
        }


        /// <summary>
        /// Reads the default database. An id of 0 or an empty code means that field is not
        /// filtered.
        /// </summary>
        public Package[] GetByItemID(long item_id, long id = 0, string code = "")
        {
            ClearErrorInfo();
            List<Package> items = new List<Package>();

            string sql = ua.vf.QC() + 
                tbl_packages + ua.vf.pF() + string.Format(ua.vf.Qc(), item_id);
            if (id != 0)
            {
                sql += string.Format(ua.vf.QD(), id);
            }
            if (!string.IsNullOrWhiteSpace(code))
                sql += ua.vf.Qd() + code.EscapeStr() + ua.vf.Hn();
            sql += ua.vf.QE();

            DBConnect dbh = 
                new DBConnect();
            dbh.SQL = sql;
            DataTable dt = dbh.Select();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    Package item = new Package()
                    {
                        id = row.Field<long>(ua.vf.Qe()),
                        code = row.Field<string>(ua.vf.QF()),
                        name = row.Field<string>(ua.vf.Qf()),
                        unit_id = row.Field<long>(ua.vf.QG()),
                        unit_name = row.Field<string>(ua.vf.Qg()),
                        item_id = row.Field<long>(ua.vf.QH())
                    };
                    items.Add(item);
                }
            }
            return items.ToArray();
        }

        public long Add(string code, string name, long unit_id, string unit_name, long item_id)
        {
            ClearErrorInfo();

            // A zero unit_id is replaced by unit 1 with its fixed name, so a stored package never
            // has unit 0.
            if (unit_id == 0)
            {
                unit_id = 1;
                unit_name = ua.vf.lA();
            }

            DBConnect dbh = new DBConnect();
            if (dbh.StartTransact())
            {
                dbh.SQL = ua.vf.Qh() + tbl_packages + ua.vf.QI() 
                    + string.Format(ua.vf.Qi(),
                    code.EscapeStr(), name.EscapeStr(), unit_id, unit_name.EscapeStr(), item_id);
                dbh.Execute();
                if (dbh.ErrorNo == 0)
                {
                    // The insert id is read inside the transaction, before Commit. It is returned
                    // only if Commit succeeds. Any failure copies the connection error, rolls back
                    // and returns 0.
                    long lastId = dbh.GetLastInsertId();
                    if (dbh.Commit())
                    {
                        return lastId;
                    }
                }
                ErrorNo = dbh.ErrorNo;
                ErrorDescription = dbh.ErrorDescription;
                dbh.RollBack();
            }
            else
            {
                ErrorNo = dbh.ErrorNo;
                ErrorDescription = dbh.ErrorDescription;
            }

            return 0;
        }

        public void Delete(long id)
        {
            ClearErrorInfo();
            DBConnect dbh = new DBConnect();
            if (dbh.StartTransact())
            {
                dbh.SQL = string.Format(ua.vf.QJ(), tbl_packages, id);
                dbh.Execute();
                // Nothing more to do on success. The method returns nothing, so callers see a
                // failed execute or commit only through ErrorNo and ErrorDescription.
                if (dbh.ErrorNo == 0 && dbh.Commit())
                {
                }
                else
                {
                    ErrorNo = dbh.ErrorNo;
                    ErrorDescription = dbh.ErrorDescription;
                    dbh.RollBack();
                }
            }
            else
            {
                ErrorNo = dbh.ErrorNo;
                ErrorDescription = dbh.ErrorDescription;
            }
        }
    }
}
