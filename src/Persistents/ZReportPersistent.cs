using System;
using System.Data;

using ZenviLor.Models;
using ZenviLor.Global.Settings;
using ZenviLor.Global;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Z-report periods in the database, kept in step with the report number and open/close times
    /// read through FMPersistent.
    /// </summary>
    public class ZReportPersistent : BasePersistent
    {
        public ZReport GetById(long id)
        {
            DBConnect dbh = new DBConnect();
            dbh.SQL = ua.vf.pL() + tbl_zreport + ua.vf.pF() + string.Format(ua.vf.pl(), id);
            DataTable dt = dbh.Select();
            // A query error returns null with the error copied. A missing row also returns null
            // with ErrorNo unchanged.
            if (dbh.ErrorNo != 0)
            {
                ErrorNo = dbh.ErrorNo;
                ErrorDescription = dbh.ErrorDescription;
                return null;
            }
            else if (dt != null && dt.Rows.Count > 0)
                return new ZReport()
                {
                    id = dt.Rows[0].Field<long>(ua.vf.pM())
                };
            return null;
        }

        /// <summary>
        /// Gives only id and date_open. date_close is not filled.
        /// </summary>
        public ZReport GetCurrent()
        {
            ClearErrorInfo();
            DBConnect dbh = new DBConnect();
            dbh.SQL = ua.vf.pm() + tbl_zreport + ua.vf.pN();
            DataTable dt = dbh.Select();

            if (dbh.ErrorNo != 0)
            {
                ErrorNo = dbh.ErrorNo;
                ErrorDescription = dbh.ErrorDescription;
                return null;
            }
            else if (dt != null && dt.Rows.Count > 0)
                return new ZReport()
                {
                    id = dt.Rows[0].Field<long>(ua.vf.pM()),
                    date_open = dt.Rows[0].Field<DateTime>(ua.vf.pn()).ToString(Setting.t_date_format),
                };
            return null;
        }

        /// <summary>
        /// date_close stays null while the last report is still open. Both dates use
        /// Setting.t_date_format.
        /// </summary>
        public ZReport GetLast()
        {
            DBConnect dbh = new DBConnect();
            dbh.SQL = ua.vf.pO() + tbl_zreport + ua.vf.po();
            DataTable dt = dbh.Select();

            if (dbh.ErrorNo != 0)
            {
                ErrorNo = dbh.ErrorNo;
                ErrorDescription = dbh.ErrorDescription;
                return null;
            }
            else if (dt != null && dt.Rows.Count > 0)
                return new ZReport()
                {
                    id = dt.Rows[0].Field<long>(ua.vf.pM()),
                    date_open = dt.Rows[0].Field<DateTime>(ua.vf.pn()).ToString(Setting.t_date_format),
                    date_close = dt.Rows[0].Field<DateTime?>(ua.vf.pP()) == null
                        ? null
                        : dt.Rows[0].Field<DateTime>(ua.vf.pP()).ToString(Setting.t_date_format),
                };
            return null;
        }

        public DataTable GetReport(DateTime date_b, DateTime date_e)
        {
            DataTable report = new DataTable();
            report.Columns.Add(ua.vf.dC(), typeof(long));
            report.Columns.Add(ua.vf.dc(), typeof(string));
            report.Columns.Add(ua.vf.dE(), typeof(string));

            // Bounds are formatted with t_date_format_short. Each row's dates use t_date_format,
            // and a missing close date is replaced by a fixed text.
            string sql = ua.vf.pL() + tbl_zreport +
                ua.vf.pp() +
                date_b.ToString(Setting.t_date_format_short) + ua.vf.pQ() + date_e.ToString(Setting.t_date_format_short) +
                ua.vf.pq();
            DBConnect dbh = new DBConnect();
            dbh.SQL = sql;
            DataTable dt = dbh.Select();

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    report.Rows.Add(
                        row.Field<long>(ua.vf.pM()),
                        row.Field<DateTime>(ua.vf.pn()).ToString(Setting.t_date_format),
                        row.Field<DateTime?>(ua.vf.pP()) == null ? ua.vf.pR() : row.Field<DateTime>(ua.vf.pP()).ToString(Setting.t_date_format)
                    );
                }
            }

            return report;
        }

        /// <summary>
        /// Compares the last database report with the current FMPersistent report. Any disagreement
        /// sets ErrorNo 704015, adds a block and returns false. A failed block check or FM read
        /// also returns false.
        /// </summary>
        public bool Check()
        {
            ClearErrorInfo();
            bool result = true;
            int errorNo = 0;
            string errorDesc = ua.vf.A();
            if (!BlockPersistent.CanWork(ref errorNo, ref errorDesc))
            {
                ErrorNo = errorNo;
                ErrorDescription = errorDesc;
                return false;
            }

            ZReport zr = GetLast();
            FMPersistent fm = new FMPersistent();
            ZenviLor.Models.FM_Client.FM_ReportInfo fmZr = fm.GetZReport();
            if (fm.ErrorNo != 0)
            {
                ErrorNo = fm.ErrorNo;
                ErrorDescription = fm.ErrorDescription;
                return false;
            }

            if (zr != null)
            {
                if (zr.id != fmZr.Number)
                {
                    // The only tolerated number mismatch. Example: the database's last report is
                    // 41 and closed, and FM reports 42 with no OpenTime; the next period is simply
                    // not opened yet.
                    if (!string.IsNullOrWhiteSpace(zr.date_close) & 
                        string.IsNullOrWhiteSpace(fmZr.OpenTime) && 
                        zr.id == fmZr.Number - 1)
                    { // последний закрыт, fmr = бд + 1, fmr не открыт
                        return true;
                    }

                    ErrorNo = 704015;
                    // The block text depends on the direction: database ahead of FM, or FM ahead
                    // of the database.
                    if (zr.id > fmZr.Number)
                    {
                        BlockPersistent.AddBlock(ErrorNo, ua.vf.pr());
                    }
                    else
                    {
                        BlockPersistent.AddBlock(ErrorNo, ua.vf.pS());
                    }
                    return false;
                }
                else
                {
                    // With equal numbers, both sides must be open or both closed. Only FM
                    // CloseTime is compared with date_close.
                    if ((string.IsNullOrWhiteSpace(zr.date_close) & string.IsNullOrWhiteSpace(fmZr.CloseTime)) ||
                        (!string.IsNullOrWhiteSpace(zr.date_close) & !string.IsNullOrWhiteSpace(fmZr.CloseTime)))
                    {
                        // бд открыт && fm открыт 
                        // или
                        // бд закрыт && fm закрыт
                    }
                    else
                    {
                        ErrorNo = 704015;
                        if (string.IsNullOrWhiteSpace(zr.date_close) & !string.IsNullOrWhiteSpace(fmZr.CloseTime))
                        {
                            BlockPersistent.AddBlock(ErrorNo, ua.vf.ps());
                        }
                        else
                        {
                            BlockPersistent.AddBlock(ErrorNo, ua.vf.pT());
                        }
                        return false;
                    }
                }
            }
            else // zr = null, за день произошло закрытие до открытия
            {
                // No database reports yet. FM number 0, or number 1 not yet opened, is accepted.
                // Number 1 opened, or any number above 1, means FM holds reports the database
                // lacks.
                if (fmZr.Number != 0)
                {
                    if (fmZr.Number == 1 & !string.IsNullOrWhiteSpace(fmZr.OpenTime))
                    {
                        ErrorNo = 704015;
                        BlockPersistent.AddBlock(ErrorNo, ua.vf.pS());
                        return false;
                    }
                    else if (fmZr.Number > 1)
                    {
                        ErrorNo = 704015;
                        BlockPersistent.AddBlock(ErrorNo, ua.vf.pS());
                        return false;
                    } 
                }
            }

            return result;
        }


        /// <summary>
        /// Проверка периода и его восстановление
        /// </summary>
        public void CheckAndRepair()
        {
            // проверка на состояния ФП
            var status = PrinterPersistent.IsPrinterOnline(ua.vf.A());
            // The printer must be online before FM is touched. Unknown sets 704016 and OffLine
            // sets 705020. Both return before ClearErrorInfo, so those codes stay set.
            if (status == PrinterStatusEnum.Unknown)
            {
                ErrorNo = 704016; return;
            }
            else if (status == PrinterStatusEnum.OffLine)
            {
                ErrorNo = 705020; return; // ФП выключен
            }

            ClearErrorInfo();
            int errorNo = 0;
            string errorDesc = ua.vf.A();
            if (BlockPersistent.CanWork(ref errorNo, ref errorDesc))
            {
                ErrorNo = errorNo;
                ErrorDescription = errorDesc;
                return;
            }

            ZReport zr = GetLast();
            // ErrorNo was cleared above, so a nonzero value here comes from GetLast.
            if (ErrorNo != 0)
                return;
            FMPersistent fm = new FMPersistent();
            ZenviLor.Models.FM_Client.FM_ReportInfo fmZr = fm.GetZReport();
            if (fm.ErrorNo != 0)
            {
                ErrorNo = fm.ErrorNo;
                ErrorDescription = fm.ErrorDescription;
                return;
            }

            if (zr != null)
            {
                if (zr.id != fmZr.Number)
                {
                    #region бд > фп or бд < фп
                    // Database ahead of FM: FM is advanced to the database number. An FM report
                    // that is still open is closed first, with a correction when it has no
                    // receipts (FirstReceiptSeq 0).
                    if (zr.id > fmZr.Number)
                    { // и бд > фп
                        ReceiptPersistent rp = new ReceiptPersistent();

                        if (string.IsNullOrWhiteSpace(fmZr.CloseTime))
                        { // если последний отчет не закрыт, надо закрыть
                            if (fmZr.FirstReceiptSeq == 0)
                            { // провести коррекцию
                                rp.AddCorrection(true);
                            }
                            fm.CloseZReportWithOutSave();
                        }

                        // Each number in between gets an open, correction and close cycle.
                        // Example: FM 5 and database 8 create reports 6 and 7 here, and 8 below.
                        for (long i = fmZr.Number + 1; i < zr.id; i++)
                        {
                            fm.OpenZReportWithoutSave();
                            rp.AddCorrection(true);
                            fm.CloseZReportWithOutSave();
                        }

                        fm.OpenZReportWithoutSave();
                        // The last report follows the database state. If the database report is
                        // open, it gets AddCorrection(false) and CloseZReport. If closed, it gets
                        // AddCorrection(true) and CloseZReportWithOutSave.
                        if (string.IsNullOrWhiteSpace(zr.date_close))
                        {
                            rp.AddCorrection(false);
                            fm.CloseZReport();
                        }
                        else
                        {
                            rp.AddCorrection(true);
                            fm.CloseZReportWithOutSave();
                        }

                        // продолжить работу программы
                        BlockPersistent.CloseBlock(704015, ua.vf.pt());
                    }
                    else if (zr.id < fmZr.Number)
                    { // и бд < фп
                        // Database behind FM: in one transaction, the database's open report is
                        // closed with FM's close time, then FM reports zr.id+1 through Number are
                        // copied.
                        DBConnect dbh = new DBConnect();
                        if (dbh.StartTransact())
                        {
                            // закрыть последний отчет бд по данным фп
                            if (string.IsNullOrWhiteSpace(zr.date_close))
                            {
                                ZenviLor.Models.FM_Client.FM_ReportInfo fmLast = fm.GetZReportById(zr.id);
                                string data = string.Format(ua.vf.hO(),
                                    zr.id, zr.date_open, fmLast.CloseTime, HashPersistent.data_key);
                                dbh.SQL = string.Format(ua.vf.pU(),
                                    tbl_zreport, (fmLast.CloseTime ?? string.Empty).EscapeStr(), data.MD5Hash(), zr.id);
                                dbh.Execute();
                            }

                            // перенести отчеты фп в бд
                            for (long i = zr.id + 1; i <= fmZr.Number; i++)
                            {
                                ZenviLor.Models.FM_Client.FM_ReportInfo fmr = fm.GetZReportById(i);
                                // FM reports with no OpenTime are skipped, so the database can
                                // have gaps in numbering.
                                if (!string.IsNullOrWhiteSpace(fmr.OpenTime))
                                {
                                    string data = string.Format(ua.vf.hO(),
                                        i, fmr.OpenTime, fmr.CloseTime, HashPersistent.data_key);
                                    string sql = string.Format(ua.vf.pu(),
                                        tbl_zreport, i, fmr.OpenTime.EscapeStr());
                                    // A report without CloseTime is inserted as open. Its hash
                                    // still uses fmr.CloseTime as read.
                                    if (string.IsNullOrWhiteSpace(fmr.CloseTime))
                                    {
                                        sql += ua.vf.pV();
                                    }
                                    else
                                    {
                                        sql += ua.vf.av() + fmr.CloseTime.EscapeStr() + ua.vf.pv();
                                    }
                                    sql = sql + ua.vf.av() + data.MD5Hash() + ua.vf.hm();

                                    dbh.SQL = sql;
                                    dbh.Execute();
                                }
                            }

                            // Only after Commit: if the newest database report is open, FM closes
                            // it, with a correction first when it has no receipts. The block is
                            // lifted only if Commit succeeded.
                            if (dbh.Commit())
                            {
                                zr = GetLast();
                                if (string.IsNullOrWhiteSpace(zr.date_close))
                                {
                                    if (fm.GetZReport().FirstReceiptSeq == 0)
                                    { // провести коррекцию
                                        new ReceiptPersistent().AddCorrection(false);
                                    }
                                    new FMPersistent().CloseZReport();
                                }

                                // продолжить работу программы
                                BlockPersistent.CloseBlock(704015, ua.vf.pt());
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    if ((string.IsNullOrWhiteSpace(zr.date_close) & string.IsNullOrWhiteSpace(fmZr.CloseTime)) ||
                        (!string.IsNullOrWhiteSpace(zr.date_close) & !string.IsNullOrWhiteSpace(fmZr.CloseTime)))
                    {
                        // бд открыт && fm открыт 
                        // или
                        // бд закрыт && fm закрыт
                        // значит бд и фп равны, продолжить работу программы
                    }
                    else
                    {
                        // ErrorNo stays 704015 even when the repair below succeeds and the block
                        // is closed.
                        ErrorNo = 704015;
                        // Database open while FM is closed: the database takes FM's CloseTime and
                        // a new hash. Otherwise the database is closed and FM open: FM is closed
                        // without saving, with a correction when it has no receipts.
                        if (string.IsNullOrWhiteSpace(zr.date_close) & !string.IsNullOrWhiteSpace(fmZr.CloseTime))
                        {
                            string data = string.Format(ua.vf.hO(),
                                zr.id, zr.date_open, fmZr.CloseTime, HashPersistent.data_key);
                            DBConnect dbh = new DBConnect();
                            if (dbh.StartTransact())
                            {
                                dbh.SQL = string.Format(ua.vf.pU(),
                                    tbl_zreport, fmZr.CloseTime.EscapeStr(), data.MD5Hash(), zr.id);
                                dbh.Execute();
                                if (dbh.Commit())
                                {
                                    BlockPersistent.CloseBlock(704015, ua.vf.pt());
                                }
                            }
                        }
                        else
                        {
                            if (fmZr.FirstReceiptSeq == 0)
                            {
                                ReceiptPersistent rp = new ReceiptPersistent();
                                rp.AddCorrection(true);
                            }

                            fm.CloseZReportWithOutSave();                            
                            BlockPersistent.CloseBlock(704015, ua.vf.pt());
                        }
                    }
                }
            }
            else // в программе еще нету отчетов, а в фп уже есть
            {
                // No database reports: FM reports 1 through Number are copied. Nothing happens
                // when FM number is 0.
                if (fmZr.Number != 0)
                {
                    DBConnect dbh = new DBConnect();


                    // открыть все отчеты
                    if (dbh.StartTransact())
                    {
                        for (long i = 1; i <= fmZr.Number; i++)
                        {
                            ZenviLor.Models.FM_Client.FM_ReportInfo fmr = fm.GetZReportById(i);
                            if (!string.IsNullOrWhiteSpace(fmr.OpenTime))
                            {
                                string data = string.Format(ua.vf.hO(),
                                    i, fmr.OpenTime, fmr.CloseTime, HashPersistent.data_key);
                                string sql = string.Format(ua.vf.pu(),
                                    tbl_zreport, i, fmr.OpenTime.EscapeStr());
                                if (string.IsNullOrWhiteSpace(fmr.CloseTime))
                                {
                                    sql += ua.vf.pV();
                                }
                                else
                                {
                                    sql += ua.vf.av() + fmr.CloseTime.EscapeStr() + ua.vf.pv();
                                }
                                sql = sql + ua.vf.av() + data.MD5Hash() + ua.vf.hm();

                                dbh.SQL = sql;
                                dbh.Execute();
                            }
                        }

                        if (dbh.Commit())
                        {
                            zr = GetLast();
                            // Null when every FM report lacked OpenTime and nothing was inserted.
                            if (zr != null)
                            {
                                if (string.IsNullOrWhiteSpace(zr.date_close))
                                {
                                    if (fm.GetZReport().FirstReceiptSeq == 0)
                                    { // провести коррекцию
                                        new ReceiptPersistent().AddCorrection(false);
                                    }
                                    new FMPersistent().CloseZReport();
                                }
                            }

                            // продолжить работу программы
                            BlockPersistent.CloseBlock(704015, ua.vf.pt());
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Проверка хэш-сумм
        /// </summary>
        public static bool CheckHashData()
        {
            // True only when the query succeeds and returns no rows. Unlike
            // VatPersistent.CheckHashData, a failure writes nothing to a file.
            bool result = false;
            DBConnect dbh = new DBConnect();
            dbh.SQL = ua.vf.pW() + HashPersistent.data_key + ua.vf.hm();

            DataTable dt = dbh.Select();
            if (dbh.ErrorNo == 0)
            {
                if (dt != null && dt.Rows.Count == 0)
                {
                    result = true;
                }
            }

            return result;
        }

    }


    
}
