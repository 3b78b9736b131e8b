using System.Collections.Generic;
using System;
using System.Data;

using ZenviLor.Models;
using ZenviLor.Global.Settings;
using ZenviLor.Global;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// VAT rates. Edit stores an MD5 of the row data plus HashPersistent.data_key, and
    /// CheckHashData relies on those hashes.
    /// </summary>
    public class VatPersistent : BasePersistent
    {
        public Vat GetById(long id)
        {
            DBConnect dbh = new DBConnect();
            dbh.SQL = ua.vf.pe() + tbl_vats + ua.vf.pF() + string.Format(ua.vf.pf(), id);
            DataTable dt = dbh.Select();
            // A failed query returns null with the error copied. No matching row also returns
            // null, so only ErrorNo tells the two apart.
            if (dbh.ErrorNo != 0)
            {
                ErrorNo = dbh.ErrorNo;
                ErrorDescription = dbh.ErrorDescription;
                return null;
            }
            else if (dt != null && dt.Rows.Count > 0)
                return new Vat()
                {
                    id = dt.Rows[0].Field<long>(ua.vf.aY()),
                    value = dt.Rows[0].Field<long>(ua.vf.aZ())
                };
            return null;
        }

        public Vat GetByValue(long value)
        {
            DBConnect dbh = new DBConnect();
            dbh.SQL = ua.vf.pe() + tbl_vats + ua.vf.pF() + string.Format(ua.vf.pG(), value);
            DataTable dt = dbh.Select();
            if (dbh.ErrorNo != 0)
            {
                ErrorNo = dbh.ErrorNo;
                ErrorDescription = dbh.ErrorDescription;
                return null;
            }
            else if (dt != null && dt.Rows.Count > 0)
                return new Vat()
                {
                    id = dt.Rows[0].Field<long>(ua.vf.aY()),
                    value = dt.Rows[0].Field<long>(ua.vf.aZ())
                };
            return null;
        }

        /// <summary>
        /// Returns null, not an empty list, when the table has no rows or the query fails.
        /// </summary>
        public List<long> GetValues()
        {
            DBConnect dbh = new DBConnect();
            dbh.SQL = ua.vf.pe() + tbl_vats + ua.vf.pg();
            DataTable dt = dbh.Select();
            if (dbh.ErrorNo != 0)
            {
                ErrorNo = dbh.ErrorNo;
                ErrorDescription = dbh.ErrorDescription;
                return null;
            }
            else if (dt != null && dt.Rows.Count > 0)
            {
                List<long> values = new List<long>();
                foreach (DataRow row in dt.Rows)
                {
                    values.Add(row.Field<long>(ua.vf.aZ()));
                }
                return values;
            }
            return null;
        }

        public bool Edit(long id, long value)
        {
            ClearErrorInfo();

            // A value already held by another id is rejected with ErrorNo 701004. Saving the same
            // value on the same id is allowed.
            Vat vat = GetByValue(value);
            if (vat != null && vat.id != id)
            {
                ErrorNo = 701004;
                return false;
            }

            DBConnect dbh = new DBConnect();
            if (dbh.StartTransact())
            {
                string data = string.Format(ua.vf.pH(), id, value, HashPersistent.data_key);
                // The value and its hash are written in one statement, so the row never holds a
                // new value with an old hash.
                dbh.SQL = string.Format(ua.vf.ph(), tbl_vats, value) + ua.vf.pI() + data.MD5Hash() + ua.vf.Hn() + string.Format(ua.vf.pf(), id);
                dbh.Execute();

                if (dbh.ErrorNo == 0)
                {
                    if (dbh.Commit())
                    {
                        return true;
                    }
                    else
                    {
                        dbh.RollBack();
                        ErrorNo = dbh.ErrorNo;
                        ErrorDescription = dbh.ErrorDescription;
                        return false;
                    }
                }
                else
                {
                    dbh.RollBack();
                    ErrorNo = dbh.ErrorNo;
                    ErrorDescription = dbh.ErrorDescription;
                    return false;
                }
            }
            else
            {
                ErrorNo = dbh.ErrorNo;
                ErrorDescription = dbh.ErrorDescription;
                return false;
            }
        }

        public DataTable GetDataTable()
        {
            ClearErrorInfo();
            DBConnect dbh = new DBConnect();
            dbh.SQL = ua.vf.pi() + tbl_vats + ua.vf.pJ();
            return dbh.Select();
        }

        /// <summary>
        /// Хэш-суммирование записей
        /// </summary>
        public static void MakeHashData()
        {
            // Hash-stamps the VAT records with HashPersistent.data_key inside one transaction.
            DBConnect dbh = new DBConnect();
            string secret_key = HashPersistent.data_key;
            dbh.SQL = ua.vf.pj() + secret_key + ua.vf.hm();
            dbh.StartTransact();
            dbh.Execute();
            dbh.Commit();
        }

        /// <summary>
        /// Проверка хэш-сумм
        /// </summary>
        public static bool CheckHashData()
        {
            bool result = false;
            DBConnect dbh = new DBConnect();
            string secret_key = HashPersistent.data_key;

            // Passes only when the query succeeds and returns no rows. Any returned row fails the
            // check and appends a line to a file under Setting.app_dir. A query error returns
            // false and writes nothing.
            dbh.SQL = ua.vf.pK() + secret_key + ua.vf.hm();
            DataTable dt = dbh.Select();
            if (dbh.ErrorNo == 0)
            {
                if (dt != null && dt.Rows.Count == 0)
                {
                    result = true;
                }
                else
                {
                    System.IO.File.AppendAllText(Setting.app_dir + ua.vf.hL(),
                        ua.vf.pk());
                }
            }
            return result;
        }

    } // end vat
}
