using System.Collections.Generic;
using System;
using System.Data;

using ZenviLor.Global.Settings;
using ZenviLor.Global;
using ZenviLor.Models;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Единицы измерения
    /// </summary>
    public class UnitsPersistent : BasePersistent
    {
        /// <summary>
        /// A null or empty ids returns every unit. Otherwise the ids are joined into the query.
        /// Never returns null.
        /// </summary>
        public Unit[] Get(long[] ids = null)
        {
            ClearErrorInfo();
            List<Unit> items = new List<Unit>();

            DBConnect dbh =
                new DBConnect();
            dbh.SQL = ua.vf.Qj() + tbl_units + ua.vf.QK();
            if (ArrayOpr.NotNullAndHasLength(ids))
            {
                dbh.SQL += ua.vf.Qk() + string.Join(ua.vf.jf(), ids) + ua.vf.iw();
            }

            DataTable dt = dbh.Select();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    Unit item = new Unit()
                    {
                        id = row.Field<long>(ua.vf.QL()),
                        name = row.Field<string>(ua.vf.DB())
                    };
                    items.Add(item);
                }
            }
            return items.ToArray();
        }
        
        public Unit GetById(long id)
        {
            // Returns the first row, or null when no unit has this id.
            Unit[] items = Get(new long[] { id });
            if (items == null || items.Length==0)
            {
                return null;
            }
            else
            {
                return items[0];
            }
        }

        public long Add(long unit_id, string unit_name)
        {
            ClearErrorInfo();

            // Zero means no unit. Nothing is written and 0 is returned, the same value as a
            // failure.
            if (unit_id == 0)
            {
                return 0;
            }

            DBConnect dbh = new DBConnect();
            if (dbh.StartTransact())
            {
                // The name is trimmed and escaped once, then passed three times into the same
                // format.
                unit_name = unit_name.Trim().EscapeStr();
                dbh.SQL = ua.vf.Qh() + tbl_units + ua.vf.Ql() 
                    + string.Format(ua.vf.QM(),
                    unit_id, unit_name, unit_name, unit_name);
                dbh.Execute();
                if (dbh.ErrorNo == 0 && dbh.Commit())
                {
                    // On success the caller's unit_id is returned; no id is generated.
                    return unit_id;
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
    }
}
