using ZenviLor.Global.Settings;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using ZenviLor.Interfaces;
using ZenviLor.Models;
using Newtonsoft.Json;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Every handler must derive from this class. The dispatcher casts IPaymentSystemsInterface to
    /// it to read ErrorNo and ErrorDescription after each call, and that cast throws for any other
    /// type.
    /// </summary>
    public class PaymentSystemsBasePersistent : BasePersistent
    {
        /// <summary>
        /// Each handler's constructor sets this value and its GetId returns it.
        /// </summary>
        protected string ofd_id { get; set; }
    }

    /// <summary>
    /// Front for the payment handlers. It picks a handler by payment system code (1 PaymeGo, 2
    /// ClickPass, 3 UzumPay, 4 AnorCheck), calls it, and mirrors the outcome in
    /// tbl_payment_system_payments. Public methods clear errors first and report failure through
    /// ErrorNo and ErrorDescription, with 0 meaning success. A new handler is created for each
    /// operation, so none carries errors from an earlier call. GetId falls back to
    /// ClickPassPersistent for every code other than 1 and 3, including 4.
    /// </summary>
    public class PaymentSystemsPersistent : PaymentSystemsBasePersistent
    {
        //экранируем строку для sql
        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps a value inside its SQL string literal, e.g. a'b becomes
            // a''b. A null value is written as an empty string, never as SQL NULL.
            return (value ?? string.Empty).Replace("'", "''");
        }
        //получить отчет по платежам
        public DataTable GetReport()
        {
            //сообщение
            DataTable msgTable = new DataTable();

            //столбцы
            msgTable.Columns.Add("id", typeof(string));
            // Dates are preformatted with Setting.t_date_format_report, so this column holds text
            // rather than DateTime values.
            msgTable.Columns.Add("datetime", typeof(string));
            msgTable.Columns.Add("payment_system", typeof(string));
            msgTable.Columns.Add("payment_id", typeof(string));
            // amount is stored in the smallest currency unit and shown divided by 100, e.g. a
            // stored 150050 becomes 1500.50.
            msgTable.Columns.Add("amount", typeof(decimal));
            msgTable.Columns.Add("status", typeof(string));
            msgTable.Columns.Add("phone", typeof(string));

            //sql запрос
            string sql = " select * from " + tbl_payment_system_payments;

            //таблица
            DataTable table = new Global.DBConnect { SQL = sql }.Select();

            //если таблица не пустая
            if (table != null && table.Rows.Count > 0)
            {
                //по всем строкам
                foreach (DataRow row in table.Rows)
                {
                    //тип платежной системы
                    int payment_system = Convert.ToInt32(row.Field<object>("payment_system"));
                    // Codes 1 to 4 must stay in step with the handler choice in PaymentAdd,
                    // PaymentCancel and PaymentSetFiscalData. An unknown code gives an empty name
                    // rather than an error.
                    string payment_system_name;
                    //определим имя
                    if (payment_system == 2)
                        payment_system_name = "ClickPass";
                    else if (payment_system == 1)
                        payment_system_name = "PaymeGo";
                    else if (payment_system == 3)
                        payment_system_name = "UzumPay";
                    else if (payment_system == 4)
                        payment_system_name = "AnorCheck";
                    else
                        payment_system_name = "";
                    //статус оплаты
                    int status = Convert.ToInt32(row.Field<object>("status"));
                    // Only status codes 3 and 5 get their own label. Every other code, including
                    // unknown ones, is reported as NEW.
                    string status_name = "NEW";
                    if (status == 3)
                        status_name = "APPROVED";
                    else if (status == 5)
                        status_name = "DECLINED";

                    //накладная
                    decimal amount = Math.Round(Convert.ToDecimal(row.Field<object>("amount")) / 100, 2);
                    //добавим строку
                    msgTable.Rows.Add(
                        row.Field<string>("id"),
                        row.Field<DateTime>("datetime").ToString(Setting.t_date_format_report),
                        payment_system_name,
                        row.Field<string>("payment_id"),
                        amount,
                        status_name,
                        row.Field<string>("phone")
                    );
                }
            }

            //вернем сообщение
            return msgTable;
        }
        //получить по id из бд
        public PaymentSystemPayment GetById(string id)
        {
            //sql запрос
            string sql = "SELECT * FROM " + tbl_payment_system_payments + " WHERE id = '" + EscapeSql(id) + "'";

            //таблица
            DataTable table = new Global.DBConnect { SQL = sql }.Select();

            //если таблица не пустая
            if (table != null && table.Rows.Count > 0)
                return new PaymentSystemPayment
                {
                    id = table.Rows[0].Field<string>("id"),
                    datetime = table.Rows[0].Field<DateTime>("datetime").ToString(Setting.t_date_format),
                    payment_system_id = Convert.ToInt32(table.Rows[0].Field<object>("payment_system")),
                    payment_id = table.Rows[0].Field<string>("payment_id"),
                    status = Convert.ToInt32(table.Rows[0].Field<object>("status")),
                    receipt_id = table.Rows[0].Field<string>("receipt_id"),
                    phone = table.Rows[0].Field<string>("phone"),
                    amount = Convert.ToInt64(table.Rows[0].Field<object>("amount"))
                };

            //вернем
            return null;
        }
        /// <summary>
        /// Writes one payment row in its own transaction and returns its id. On failure it returns
        /// null, with ErrorNo and ErrorDescription taken from the connection. The id is
        /// transaction_id when that is not blank, otherwise a new GUID. The stored time is
        /// ServerTime's last millisecond count from 1900-01-01 UTC plus the milliseconds elapsed
        /// since that count was taken, so it follows that server time rather than the local clock.
        /// </summary>
        private string PaymentAddToDataBase(string pay_id, int payment_system, long amount, string phone, PaymentSystemsPaymentStatusEnum status = PaymentSystemsPaymentStatusEnum.Paid, string transaction_id = "")
        {
            //сбросим ошибки
            ClearErrorInfo();

            //создадим соединение
            Global.DBConnect db_connect = new Global.DBConnect();

            //начало транзакции
            if (db_connect.StartTransact())
            {
                //id платежа
                string id;

                //если id транзакции не определен
                if (String.IsNullOrWhiteSpace(transaction_id))
                {
                    // A fresh GUID gives each row a unique key without reading the table first.
                    id = Guid.NewGuid().ToString();
                }
                else
                {
                    // AnorCheck payments reuse the GUID that PaymentAdd also sent to the service.
                    // Later cancel and fiscal calls can then pass the local id (paym.id) for code
                    // 4, where the other systems pass the service's payment_id.
                    id = transaction_id;
                }

                //дата и время платежа
                DateTime now = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);

                //sql запрос
                db_connect.SQL = "INSERT INTO " + tbl_payment_system_payments + " (id, datetime, payment_system, payment_id, amount, status, phone) "
                    + " VALUES ('" + string.Format(
                        "{0}', CAST('{1}' AS DATETIME), {2}, '{3}', {4}, {5}, '{6}')",
                        // id, 
                        EscapeSql(id),
                        // datetime, 
                        now.ToString(Setting.t_date_format),
                        // payment_system, 
                        payment_system,
                        // payment_id, 
                        EscapeSql(pay_id),
                        // amount
                        amount,
                        // status
                        (long)status,
                        // telefon
                        EscapeSql(phone)
                    );

                //отправим
                db_connect.Execute();

                //если сохранено
                if (db_connect.ErrorNo == 0)
                {
                    //сохраним транзакцию
                    if (db_connect.Commit())
                    {
                        //вернем
                        return id;
                    }
                }

                //запомним ошибку
                ErrorNo = db_connect.ErrorNo;
                // Reached when the insert reported an error or Commit returned false. The error is
                // kept, the transaction is rolled back and null is returned.
                ErrorDescription = db_connect.ErrorDescription;

                //откатим транзакцию
                db_connect.RollBack();

                //вернем
                return null;
            }

            //запомним ошибку
            ErrorNo = db_connect.ErrorNo;
            // StartTransact failed, so nothing was written.
            ErrorDescription = db_connect.ErrorDescription;

            //вернем
            return null;
        }
        //установим чек для платежа
        private void SetReceiptId(string id, string receipt_id)
        {
            //сбросим ошибки
            ClearErrorInfo();

            //создадим соединение
            Global.DBConnect db_connect = new Global.DBConnect();

            //начало транзакции
            if (db_connect.StartTransact())
            {
                //sql запрос
                db_connect.SQL = "UPDATE " + tbl_payment_system_payments + " SET receipt_id = '" + EscapeSql(receipt_id)
                    + "' WHERE id = '" + EscapeSql(id) + "'";

                //отправим
                db_connect.Execute();

                //если сохранено
                if (db_connect.ErrorNo == 0)
                {
                    //сохраним транзакцию
                    if (db_connect.Commit())
                    {
                        //вернем
                        return;
                    }
                }

                //запомним ошибку
                ErrorNo = db_connect.ErrorNo != 0 ? db_connect.ErrorNo : -1;
                ErrorDescription = db_connect.ErrorDescription;

                //откатим транзакцию
                db_connect.RollBack();

                //вернем
                return;
            }

            //вернем
            return;
        }
        //установим статус платежа в бд
        private void SetPaymentStatus(string id, PaymentSystemsPaymentStatusEnum status)
        {
            //сбросим ошибки
            ClearErrorInfo();

            //создадим соединение
            Global.DBConnect db_connect = new Global.DBConnect();

            //начало транзакции
            if (db_connect.StartTransact())
            {
                //sql запрос
                db_connect.SQL = string.Format("UPDATE {0} SET status = {1} WHERE id = '{2}'", tbl_payment_system_payments, (long)status, EscapeSql(id));

                //отправим
                db_connect.Execute();

                //если сохранено
                if (db_connect.ErrorNo == 0)
                {
                    //сохраним транзакцию
                    if (db_connect.Commit())
                    {
                        //вернем
                        return;
                    }
                }

                //запомним ошибку
                ErrorNo = db_connect.ErrorNo != 0 ? db_connect.ErrorNo : -1;
                ErrorDescription = db_connect.ErrorDescription;

                //откатим транзакцию
                db_connect.RollBack();

                //вернем
                return;
            }

            //вернем
            return;
        }
        //добавить платеж
        public PaymentSystemPaymentResponse PaymentAdd(PaymentSystemPaymentAdd model)
        {
            //сбросим ошибки
            ClearErrorInfo();

            //логируем запрос
            if (Directory.Exists(Setting.app_dir + "Logs\\"))
            {
                //токен в лог не пишем
                string token = model.token;
                // The token is blanked only for the log line and put back right after, because the
                // handler below still needs it to pay.
                model.token = null;
                File.AppendAllText(Setting.app_dir + "Logs\\PaymentSystemRequest.log", "\nAdd Payment Request: " + JsonConvert.SerializeObject(model) + "\n");
                model.token = token;
            }


            // payment_system fills payment_system_id only while the latter is 0, so an explicit
            // payment_system_id always wins. In both fields, 0 means not set.
            if ((int)model.payment_system != 0 && (int)model.payment_system_id == 0)
                model.payment_system_id = model.payment_system;


            //если не определена платежная система
            if ((int)model.payment_system_id == 0)
            {
                //укажем ошибку
                ErrorNo = 704034;
                //вернем
                return null;
            }

            //если не определен токен
            if (string.IsNullOrWhiteSpace(model.token))
            {
                //укажем ошибку
                ErrorNo = 706000;
                // A blank token and a non-positive amount share code 706000 and differ only in
                // ErrorDescription.
                ErrorDescription = "Токен не указан";
                //вернем
                return null;
            }

            //если не определена сумма
            if (model.amount <= 0)
            {
                //укажем ошибку
                ErrorNo = 706000;
                // Zero and negative amounts are rejected alike.
                ErrorDescription = "Сумма не указана";
                //вернем
                return null;
            }

            //обработчик платежной системы
            IPaymentSystemsInterface pay_sys;
            //определим платежную систему
            if (model.payment_system_id == PaymentSystemsEnum.PaymeGo)
            {
                //используем PaymeGo
                pay_sys = new PaymeGoPersistent();
            }
            else if (model.payment_system_id == PaymentSystemsEnum.UzumPay)
            {
                //используем UzumPay
                pay_sys = new UzumPayPersistent();
            }
            else if (model.payment_system_id == PaymentSystemsEnum.ClickPass)
            {
                //используем ClickPass
                pay_sys = new ClickPassPersistent();
            }
            else if (model.payment_system_id == PaymentSystemsEnum.AnorCheck)
            {
                //используем AnorCheck
                pay_sys = new AnorCheckPersistent();

                //добавим id транзакции
                model.transaction_id = Guid.NewGuid().ToString();
            }
            else
            {
                //укажем ошибку
                ErrorNo = 704034;
                //вернем
                return null;
            }

            //если платежная система не определена
            if (!pay_sys.CheckEnabled())
            {
                //укажем ошибку
                ErrorNo = 704038;
                //вернем
                return null;
            }

            //добавим платеж
            PaymentSystemPaymentResponse res = pay_sys.PaymentAdd(model);

            //ошибки платежной системы
            PaymentSystemsBasePersistent pay_base = (PaymentSystemsBasePersistent)pay_sys;

            //если была ошибка
            if (pay_base.ErrorNo != 0)
            {
                //укажем ошибку
                ErrorNo = pay_base.ErrorNo;
                // A refused payment writes no local row. On success the row is always stored as
                // Paid, whatever res.status the handler mapped. For AnorCheck the caller gets
                // model.transaction_id; for the other systems it gets the local row id, which is
                // null if the insert failed.
                ErrorDescription = pay_base.ErrorDescription;
                //вернем
                return null;
            }

            //если платежная система равна Anor
            if (model.payment_system_id == PaymentSystemsEnum.AnorCheck)
            {
                //добавим платеж в бд
                PaymentAddToDataBase(res.id, res.paymentsystem_id, model.amount, res.phone, PaymentSystemsPaymentStatusEnum.Paid, model.transaction_id);

                //идентификатор транзакции
                res.id = model.transaction_id;
            }
            else
            {
                //добавим платеж в бд
                string pay_id = PaymentAddToDataBase(res.id, res.paymentsystem_id, model.amount, res.phone, PaymentSystemsPaymentStatusEnum.Paid, string.Empty);

                //идентификатор транзакции
                res.id = pay_id;
            }

            //вернем
            return res;
        }
        //отменить платеж
        public void PaymentCancel(PaymentSystemPaymentId model)
        {
            //сбросим ошибки
            ClearErrorInfo();

            //если не определена платежная система
            if (string.IsNullOrWhiteSpace(model.payment_id))
            {
                //укажем ошибку
                ErrorNo = 704035;
                //вернем
                return;
            }

            //определим запись в базе
            PaymentSystemPayment paym = GetById(model.payment_id);
            //если не определен платеж в бд
            if (paym == null)
            {
                //укажем ошибку
                ErrorNo = 704035;
                //вернем
                return;
            }

            //если в бд есть чек
            if (!string.IsNullOrWhiteSpace(paym.receipt_id))
            {
                //укажем ошибку
                ErrorNo = 704036;
                //вернем
                return;
            }

            //обработчик платежной системы
            IPaymentSystemsInterface pay_sys;
            //определим платежную систему
            if (paym.payment_system_id == 1)
            {
                //используем PaymeGo
                pay_sys = new PaymeGoPersistent();
            }
            else if (paym.payment_system_id == 3)
            {
                //используем UzumPay
                pay_sys = new UzumPayPersistent();
            }
            else if (paym.payment_system_id == 2)
            {
                //используем ClickPass
                pay_sys = new ClickPassPersistent();
            }
            else if (paym.payment_system_id == 4)
            {
                //используем AnorCheck
                pay_sys = new AnorCheckPersistent();
            }
            else
            {
                //укажем ошибку
                ErrorNo = 704034;
                //вернем
                return;
            }

            //если платежная система не определена
            if (!pay_sys.CheckEnabled())
            {
                //укажем ошибку
                ErrorNo = 704038;
                //вернем
                return;
            }

            //если платежная система Anor
            if (paym.payment_system_id == 4)
            {
                //отменим платеж
                pay_sys.PaymentCancel(paym.id);
            }
            else
            {
                //отменим платеж
                pay_sys.PaymentCancel(paym.payment_id);

            }

            //ошибки платежной системы
            PaymentSystemsBasePersistent pay_base = (PaymentSystemsBasePersistent)pay_sys;

            //если нет ошибок
            if (pay_base.ErrorNo == 0)
            {
                //установим статус платежа в бд
                SetPaymentStatus(model.payment_id, PaymentSystemsPaymentStatusEnum.Canceled);

                //вернем
                return;
            }

            //укажем ошибку
            ErrorNo = pay_base.ErrorNo;
            // A refused cancel leaves the row's status unchanged. Only a handler ErrorNo of 0
            // marks the row Canceled, whatever state the service reported.
            ErrorDescription = pay_base.ErrorDescription;
            //вернем
            return;
        }
        //установить фискальные данные для платежа
        public void PaymentSetFiscalData(PaymentSystemPaymentSetFiscalData model)
        {
            //сбросим ошибки
            ClearErrorInfo();

            //если не определена платежная система
            if (string.IsNullOrWhiteSpace(model.id))
            {
                //укажем ошибку
                ErrorNo = 704035;
                //вернем
                return;
            }

            //определим запись в базе
            PaymentSystemPayment paym = GetById(model.id);
            //если не определен платеж в бд
            if (paym == null)
            {
                //укажем ошибку
                ErrorNo = 704035;
                //вернем
                return;
            }

            //запись о чеке
            Models.FM_Print.Receipt receipt = new ReceiptPersistent().GetPrintReceiptById(model.receipt);

            //если не найден чек
            if (receipt == null)
            {
                //укажем ошибку
                ErrorNo = 704037;
                //вернем
                return;
            }

            //обработчик платежной системы
            IPaymentSystemsInterface pay_sys;
            //определим платежную систему
            if (paym.payment_system_id == 1)
            {
                //используем PaymeGo
                pay_sys = new PaymeGoPersistent();
            }
            else if (paym.payment_system_id == 3)
            {
                //используем UzumPay
                pay_sys = new UzumPayPersistent();
            }
            else if (paym.payment_system_id == 2)
            {
                //используем ClickPass
                pay_sys = new ClickPassPersistent();
            }
            else if (paym.payment_system_id == 4)
            {
                //используем AnorCheck
                pay_sys = new AnorCheckPersistent();
            }
            else
            {
                //укажем ошибку
                ErrorNo = 704034;
                //вернем
                return;
            }

            //если платежная система не определена
            if (!pay_sys.CheckEnabled())
            {
                //укажем ошибку
                ErrorNo = 704038;
                //вернем
                return;
            }

            //если платежная система Anor
            if (paym.payment_system_id == 4)
            {
                //установим фискальные данные
                pay_sys.SetFicalData(
                    // id
                    paym.id,
                    // receipt_id
                    receipt.seq.ToInt64(),
                    // datetime
                    receipt.time.ToString("yyyy-MM-dd HH:mm:ss"),
                    // fiscal_sign
                    receipt.fiscal_sign,
                    // qr_code_url
                    receipt.qr_code_url
                );
            }
            else
            {
                //установим фискальные данные
                pay_sys.SetFicalData(
                    // id
                    paym.payment_id,
                    // receipt_id
                    receipt.seq.ToInt64(),
                    // datetime
                    receipt.time.ToString("yyyy-MM-dd HH:mm:ss"),
                    // fiscal_sign
                    receipt.fiscal_sign,
                    // qr_code_url
                    receipt.qr_code_url
                );
            }

            //ошибки платежной системы
            PaymentSystemsBasePersistent pay_base = (PaymentSystemsBasePersistent)pay_sys;

            //если нет ошибок
            if (pay_base.ErrorNo == 0)
            {
                //установим чек для платежа
                SetReceiptId(paym.id, model.receipt);

                //вернем
                return;
            }

            //укажем ошибку
            ErrorNo = pay_base.ErrorNo;
            // receipt_id is stored only after the service accepted the fiscal data. Once it is
            // stored, PaymentCancel refuses the payment with 704036, so a failed send leaves the
            // payment cancellable.
            ErrorDescription = pay_base.ErrorDescription;
            //вернем
            return;
        }
        //получить идентификатор для системы платежей
        public string GetId(int payment_system_id)
        {
            //сбросим ошибки
            ClearErrorInfo();

            //обработчик платежной системы
            IPaymentSystemsInterface pay_sys;
            //определим платежную систему
            if (payment_system_id == 1)
            {
                //используем PaymeGo
                pay_sys = new PaymeGoPersistent();
            }
            else if (payment_system_id == 3)
            {
                //используем UzumPay
                pay_sys = new UzumPayPersistent();
            }
            else
            {
                //используем ClickPass
                pay_sys = new ClickPassPersistent();
            }

            //вернем
            return pay_sys.GetId();
        }
    }
}
