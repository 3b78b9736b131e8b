/*
 * Records payments made through external payment systems in the tbl_payment_system_payments table
 * and drives each provider through IPaymentSystemsInterface. PaymentAdd validates a request. It
 * hands terminal payments to TerminalPersistent; for other systems it picks a provider class,
 * calls it, inserts a local row and reads that row back through GetById. PaymentCancel and
 * PaymentSetFiscalData load the local row and choose the provider again from its stored
 * payment_system_id. They call that provider and, on success, update the row's status or
 * receipt_id. Errors travel through ErrorNo and ErrorDescription: each operation clears them
 * first, then copies them from DBConnect or from the provider object.
 */
using Newtonsoft.Json;
using ZenviLor.Global.Settings;
using ZenviLor.Interfaces;
using ZenviLor.Models;
using ZenviLor.Models.FM_Print;
using System;
using System.Data;
using System.Dynamic;
using ZenviLor.Global;
using System.IO;

namespace ZenviLor.Persistents
{
    public class PaymentSystemsPersistent : PaymentSystemsBasePersistent
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside the quoted literals that the SQL
        /// strings below build by concatenation; a null input returns null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Builds a display table of at most the 200 newest payment rows, newest first by rowid,
        /// and turns system ids and statuses into Lang texts. When the query yields null or no
        /// rows, it returns the empty seven-column table.
        /// </summary>
        public DataTable GetReport()
        {
            DataTable table = new DataTable();
            table.Columns.Add("id", typeof(string));
            table.Columns.Add("datetime", typeof(string));
            table.Columns.Add("payment_system", typeof(string));
            table.Columns.Add("payment_id", typeof(string));
            table.Columns.Add("sum", typeof(decimal));
            table.Columns.Add("payment_status", typeof(string));
            table.Columns.Add("receipt_id", typeof(string));

            string get_sql = @"select * from " + tbl_payment_system_payments + @" order by rowid desc limit 0,200";

            DBConnect dbConnect = new DBConnect();
            dbConnect.SQL = get_sql;
            DataTable data = dbConnect.Select();
            if (data != null && data.Rows.Count > 0)
            {
                foreach (DataRow row in data.Rows)
                {
                    
                    // Field<object> followed by Convert accepts whatever numeric type the column
                    // comes back as. An id matching none of the four listed systems is shown as
                    // Lang.noname.
                    int payment_system_id = Convert.ToInt32(row.Field<object>("payment_system_id"));
                    string payment_system;
                    if (payment_system_id == (int)PaymentSystemsEnum.ClickPass)
                    {
                        payment_system = Lang.click;
                    }
                    else if (payment_system_id == (int)PaymentSystemsEnum.PaymeGo)
                    {
                        payment_system = Lang.Paymego;
                    }
                    else if (payment_system_id == (int)PaymentSystemsEnum.UzumPay)
                    {
                        payment_system = Lang.Uzumbank;
                    }
                    else if (payment_system_id == (int)PaymentSystemsEnum.AnorCheck)
                    {
                        payment_system = Lang.AnorBank;
                    }
                    else
                    {
                        payment_system = Lang.noname;
                    }

                    int status = Convert.ToInt32(row.Field<object>("status"));
                    // Only Paid, Canceled and ReFundCancel have their own label. Any other status
                    // keeps this default.
                    string payment_status = Lang.notpaid;
                    if (status == (int)PaymentSystemsPaymentStatusEnum.Paid)
                    {
                        payment_status = Lang.paid;
                    }
                    else if (status == (int)PaymentSystemsPaymentStatusEnum.Canceled)
                    {
                        payment_status = Lang.payment_canceled;
                    }
                    else if (status == (int)PaymentSystemsPaymentStatusEnum.ReFundCancel)
                    {
                        payment_status = Lang.payment_refund_canceled;
                    }

                    // The amount is stored as an integer in hundredths, so dividing by 100 and
                    // rounding to two places turns, for example, 150050 into 1500.50.
                    decimal amount = Math.Round((Convert.ToDecimal(row.Field<object>("amount")) / 100), 2);

                    // The value order must match the seven Columns.Add calls above; the date uses
                    // the report format, unlike GetById.
                    table.Rows.Add(row.Field<string>("id"), row.Field<DateTime>("datetime").ToString(Setting.t_date_format_report), payment_system, row.Field<string>("payment_id"), amount, payment_status, row.Field<string>("receipt_id"));
                }
            }
            return table;
        }

        /// <summary>
        /// Returns the payment whose local id matches, reading only the first row, or null when
        /// nothing matches. datetime becomes a string in Setting.t_date_format, and amount keeps
        /// the raw stored integer, which GetReport divides by 100.
        /// </summary>
        public PaymentSystemPayment GetById(string id)
        {
            string sql = @"select * from " + tbl_payment_system_payments + @" where id = '" + EscapeSql(id) + @"'";

            DBConnect dbConnect = new DBConnect();
            dbConnect.SQL = sql;
            DataTable data = dbConnect.Select();
            if (data != null && data.Rows.Count > 0)
            {
                PaymentSystemPayment row = new PaymentSystemPayment()
                {
                    id = data.Rows[0].Field<string>("id"),
                    datetime = data.Rows[0].Field<DateTime>("datetime").ToString(Setting.t_date_format),
                    payment_system_id = Convert.ToInt32(data.Rows[0].Field<object>("payment_system_id")),
                    payment_id = data.Rows[0].Field<string>("payment_id"),
                    status = Convert.ToInt32(data.Rows[0].Field<object>("status")),
                    receipt_id = data.Rows[0].Field<string>("receipt_id"),
                    phone = data.Rows[0].Field<string>("phone"),
                    amount = Convert.ToInt64(data.Rows[0].Field<object>("amount")),
                    card_type_id = Convert.ToInt32(data.Rows[0].Field<object>("card_type_id")),
                    rrn = data.Rows[0].Field<string>("rrn"),
                    slip = data.Rows[0].Field<string>("slip"),
                };

                return row;
            }

            return null;
        }

        /// <summary>
        /// Inserts one payment row in its own transaction and returns its local id. On failure it
        /// copies DBConnect's error into ErrorNo/ErrorDescription and returns null. receipt_id is
        /// not written here; SetReceiptId fills it later.
        /// </summary>
        private string PaymentAddToDataBase(string pay_id, int payment_system, Int64 amount, string phone, PaymentSystemsPaymentStatusEnum status = PaymentSystemsPaymentStatusEnum.Paid, string transaction_id = "")
        {
            ClearErrorInfo();
            DBConnect dbConnect = new DBConnect();
            if (dbConnect.StartTransact())
            {
                string unique_id;
                // A transaction_id from the caller becomes the row id, as on the AnorCheck path;
                // otherwise a new GUID is used.
                if (string.IsNullOrWhiteSpace(transaction_id))
                {
                    unique_id = Guid.NewGuid().ToString();
                } else
                {
                    unique_id = transaction_id;
                }
                // The timestamp comes from ServerTime, not the local clock: lastMilliseconds plus
                // timeSinceLastValue.ElapsedMilliseconds, counted from 1900-01-01 UTC.
                DateTime dateTime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);
                // String values pass through EscapeSql; payment_system and amount are numbers
                // written as they are, and status is written as its Int64 enum value.
                dbConnect.SQL = @"insert into " + tbl_payment_system_payments + @" (id, datetime, payment_system_id, payment_id, amount, status, phone) values " + String.Format(@"('{0}','{1}','{2}','{3}','{4}', {5}, '{6}')", EscapeSql(unique_id), dateTime.ToString(Setting.t_date_format), payment_system, EscapeSql(pay_id), amount, (Int64)status, EscapeSql(phone));
                dbConnect.Execute();
                // A failed commit falls through to the same error copy and rollback as a failed
                // insert.
                if (dbConnect.ErrorNo == 0)
                {
                    if (dbConnect.Commit())
                    {
                        return unique_id;
                    }
                }
                this.ErrorNo = dbConnect.ErrorNo;
                this.ErrorDescription = dbConnect.ErrorDescription;
                dbConnect.RollBack();
                return null;
            }
            else
            {
                this.ErrorNo = dbConnect.ErrorNo;
                this.ErrorDescription = dbConnect.ErrorDescription;
                return null;
            }
        }
        /// <summary>
        /// Stores a fiscal receipt id on a payment row inside a transaction. Nothing is returned,
        /// so callers learn of a failure only from ErrorNo/ErrorDescription. Once receipt_id is
        /// set, PaymentCancel refuses the payment.
        /// </summary>
        private void SetReceiptId(string id, string receipt_id)
        {
            ClearErrorInfo();
            DBConnect dbConnect = new DBConnect();
            if (dbConnect.StartTransact())
            {
                dbConnect.SQL = @"update " + tbl_payment_system_payments + @" set receipt_id = '" + EscapeSql(receipt_id) + @"' where id = '" + EscapeSql(id) + @"'";
                dbConnect.Execute();
                if (dbConnect.ErrorNo == 0)
                {
                    if (dbConnect.Commit())
                    {
                        return;
                    }
                }
                this.ErrorNo = dbConnect.ErrorNo;
                this.ErrorDescription = dbConnect.ErrorDescription;
                dbConnect.RollBack();
            }
            else
            {
                this.ErrorNo = dbConnect.ErrorNo;
                this.ErrorDescription = dbConnect.ErrorDescription;
            }
        }
        /// <summary>
        /// Follows the same transaction pattern as SetReceiptId and writes the enum's numeric value
        /// into status. Because it starts with ClearErrorInfo, a caller's ErrorNo afterwards
        /// reflects only this update.
        /// </summary>
        private void SetPaymentStatus(string id, PaymentSystemsPaymentStatusEnum status)
        {
            ClearErrorInfo();
            DBConnect dbConnect = new DBConnect();
            if (dbConnect.StartTransact())
            {
                dbConnect.SQL = String.Format(@"update {0} set status = {1} where id = '{2}'", tbl_payment_system_payments, (Int64)status, EscapeSql(id));
                dbConnect.Execute();
                if (dbConnect.ErrorNo == 0)
                {
                    if (dbConnect.Commit())
                    {
                        return;
                    }
                }
                this.ErrorNo = dbConnect.ErrorNo;
                this.ErrorDescription = dbConnect.ErrorDescription;
                dbConnect.RollBack();
            }
            else
            {
                this.ErrorNo = dbConnect.ErrorNo;
                this.ErrorDescription = dbConnect.ErrorDescription;
            }
        }

        /// <summary>
        /// Validates the request, takes the payment through the chosen system, saves it locally and
        /// returns the saved row via GetById; any failure returns null with ErrorNo set. Checks run
        /// in order: system id, amount, token for non-terminal systems, then the enabled flag.
        /// </summary>
        public PaymentSystemPayment PaymentAdd(PaymentSystemPaymentAdd model)
        {
            ClearErrorInfo();

            // Logging happens only when the log directory exists; the serialized request is
            // appended to a text file in app_dir.
            if (Directory.Exists(Setting.app_dir + Lang.logdir))
            {
                File.AppendAllText(Setting.app_dir + @"BankIntagretion_POFM.txt", "Полученные данные " + JsonConvert.SerializeObject(model) + Environment.NewLine);
            }

            // Callers may fill either payment_system or payment_system_id. When only the first is
            // set, it is copied into the second so every later check reads payment_system_id
            // alone.
            if ((int)model.payment_system != 0 && (int)model.payment_system_id == 0)
            {
                model.payment_system_id = model.payment_system;
            }

            if ((int)model.payment_system_id == 0)
            {
                this.ErrorNo = 704034;
                return null;
            }
            if (model.amount <= 0)
            {
                this.ErrorNo = 706000;
                this.ErrorDescription = @"Amount is 0";
                return null;
            }


            IPaymentSystemsInterface paymentSystemsInterface;
            // PAX and Ingenico payments go entirely to TerminalPersistent. Its result or error is
            // passed back as is; no token check, enabled check or local insert happens here.
            if (model.payment_system_id == PaymentSystemsEnum.PAX)
            {
                TerminalPersistent paymentSystemsPersistent = new TerminalPersistent();
                PaymentSystemPayment response = paymentSystemsPersistent.PaymentAdd(model);
                if (paymentSystemsPersistent.ErrorNo != 0)
                {
                    this.ErrorNo = paymentSystemsPersistent.ErrorNo;
                    this.ErrorDescription = paymentSystemsPersistent.ErrorDescription;
                    return null;
                }

                return response;
            }
            else if (model.payment_system_id == PaymentSystemsEnum.Ingenico)
            {
                TerminalPersistent paymentSystemsPersistent = new TerminalPersistent();
                PaymentSystemPayment response = paymentSystemsPersistent.PaymentAdd(model);
                if (paymentSystemsPersistent.ErrorNo != 0)
                {
                    this.ErrorNo = paymentSystemsPersistent.ErrorNo;
                    this.ErrorDescription = paymentSystemsPersistent.ErrorDescription;
                    return null;
                }

                return response;
            }
            else
            {
                // Every remaining system needs a token.
                if (string.IsNullOrWhiteSpace(model.token))
                {
                    this.ErrorNo = 706000;
                    this.ErrorDescription = @"token is empty";
                    return null;
                }
                if (model.payment_system_id == PaymentSystemsEnum.PaymeGo)
                {
                    paymentSystemsInterface = new PaymeGoPersistent();
                }
                else if (model.payment_system_id == PaymentSystemsEnum.UzumPay)
                {
                    paymentSystemsInterface = new UzumPayPersistent();
                }
                else if (model.payment_system_id == PaymentSystemsEnum.ClickPass)
                {
                    paymentSystemsInterface = new ClickPassPersistent();
                }
                else if (model.payment_system_id == PaymentSystemsEnum.AnorCheck)
                {
                    paymentSystemsInterface = new AnorCheckPersistent();
                    // AnorCheck's row id is chosen before the provider call, so the same GUID is
                    // in the model the provider receives and later becomes the local row id.
                    // Cancel and fiscal calls then pass this local id to AnorCheck instead of a
                    // provider payment_id.
                    model.transaction_id = Guid.NewGuid().ToString();
                }
                else
                {
                    this.ErrorNo = 704034;
                    return null;
                }
            }


            // CheckEnabled runs before the test-mode branch, so a disabled system fails even in
            // test mode.
            if (!paymentSystemsInterface.CheckEnabled())
            {
                this.ErrorNo = 704038;
                return null;
            }
            // In test mode the provider is never called: a row is saved as Paid with a placeholder
            // payment id and phone, then returned. For AnorCheck the GUID made here becomes the
            // row id; for the others PaymentAddToDataBase makes its own.
            if (HashPersistent.isTestPOFM())
            {
                string uniqueId = Guid.NewGuid().ToString();
                if (model.payment_system_id == PaymentSystemsEnum.AnorCheck)
                {
                    PaymentAddToDataBase("temp ID", (int)model.payment_system_id, model.amount, "+99812345678", PaymentSystemsPaymentStatusEnum.Paid, uniqueId);
                }
                else
                {
                    uniqueId = PaymentAddToDataBase("temp ID", (int)model.payment_system_id, model.amount, "+99812345678", PaymentSystemsPaymentStatusEnum.Paid, "");
                }
                return GetById(uniqueId);
            }

            PaymentSystemPaymentResponse data = paymentSystemsInterface.PaymentAdd(model);
            // This cast needs the provider object to derive from PaymentSystemsBasePersistent. Its
            // ErrorNo after PaymentAdd decides success.
            PaymentSystemsBasePersistent persistent = (PaymentSystemsBasePersistent)paymentSystemsInterface;
            if (persistent.ErrorNo != 0)
            {
                this.ErrorNo = persistent.ErrorNo;
                this.ErrorDescription = persistent.ErrorDescription;
                return null;
            }
            string unique_id;
            if (model.payment_system_id == PaymentSystemsEnum.AnorCheck)
            {
                // The saved row takes the provider's payment id and phone from the response and
                // the amount from the request; only the AnorCheck branch supplies the row id
                // itself.
                PaymentAddToDataBase(data.id, data.paymentsystem_id, model.amount, data.phone, PaymentSystemsPaymentStatusEnum.Paid, model.transaction_id);
                data.id = model.transaction_id;
            }
            else
            {
                unique_id = PaymentAddToDataBase(data.id, data.paymentsystem_id, model.amount, data.phone, PaymentSystemsPaymentStatusEnum.Paid);
                data.id = unique_id;
            }
            return GetById(data.id);
        }

        /// <summary>
        /// Cancels a saved payment at its provider and, on success, marks the local row Canceled;
        /// any failure sets ErrorNo and leaves the row unchanged. A payment that already has a
        /// receipt_id is refused with 704036.
        /// </summary>
        public void PaymentCancel(PaymentSystemPaymentId model)
        {
            ClearErrorInfo();

            if (string.IsNullOrWhiteSpace(model.payment_id))
            {
                ErrorNo = 704035;
                return;
            }

            // GetById matches the local row id, so payment_id here must be the id that PaymentAdd
            // returned, not the provider's payment id.
            PaymentSystemPayment sys_data = GetById(model.payment_id);
            if (sys_data == null)
            {
                ErrorNo = 704035;
                return;
            }
            if (!string.IsNullOrWhiteSpace(sys_data.receipt_id))
            {
                ErrorNo = 704036;
                return;
            }

            // The provider is chosen from the stored payment_system_id. PAX and Ingenico rows have
            // no branch here and end with 704034.
            IPaymentSystemsInterface paymentSystemsInterface;
            if (sys_data.payment_system_id == (int)PaymentSystemsEnum.PaymeGo)
            {
                paymentSystemsInterface = new PaymeGoPersistent();
            }
            else if (sys_data.payment_system_id == (int)PaymentSystemsEnum.UzumPay)
            {
                paymentSystemsInterface = new UzumPayPersistent();
            }
            else if (sys_data.payment_system_id == (int)PaymentSystemsEnum.ClickPass)
            {
                paymentSystemsInterface = new ClickPassPersistent();
            }
            else if (sys_data.payment_system_id == (int)PaymentSystemsEnum.AnorCheck)
            {
                paymentSystemsInterface = new AnorCheckPersistent();
            }
            else
            {
                ErrorNo = 704034;
                return;
            }

            if (!paymentSystemsInterface.CheckEnabled())
            {
                ErrorNo = 704038;
                return;
            }
            // AnorCheck is addressed by the local id it received at creation; the other systems by
            // the provider payment id.
            if (sys_data.payment_system_id == (int)PaymentSystemsEnum.AnorCheck)
            {
                paymentSystemsInterface.PaymentCancel(sys_data.id);
            }
            else
            {
                paymentSystemsInterface.PaymentCancel(sys_data.payment_id);
            }

            PaymentSystemsBasePersistent persistent = (PaymentSystemsBasePersistent)paymentSystemsInterface;
            // The local status changes only after the provider reports no error, so a failed
            // cancel never shows Canceled.
            if (persistent.ErrorNo == 0)
            {
                SetPaymentStatus(model.payment_id, PaymentSystemsPaymentStatusEnum.Canceled);
            }
            else
            {
                ErrorNo = persistent.ErrorNo;
                ErrorDescription = persistent.ErrorDescription;
            }
        }
        /// <summary>
        /// Sends a printed receipt's fiscal data to the payment's provider, then links the receipt
        /// to the payment row. model.id names the payment and model.receipt the receipt; if either
        /// is missing, an error is set before any provider call.
        /// </summary>
        public void PaymentSetFiscalData(PaymentSystemPaymentSetFiscalData model)
        {
            ClearErrorInfo();

            if (string.IsNullOrWhiteSpace(model.id))
            {
                ErrorNo = 704035;
                return;
            }

            PaymentSystemPayment sys_data = GetById(model.id);
            if (sys_data == null)
            {
                ErrorNo = 704035;
                return;
            }

            ReceiptPersistent receiptPersistent = new ReceiptPersistent();
            Receipt receipt = receiptPersistent.GetPrintReceiptById(model.receipt);

            if (receipt == null)
            {
                ErrorNo = 704037;
                return;
            }

            IPaymentSystemsInterface paymentSystemsInterface;
            if (sys_data.payment_system_id == (int)PaymentSystemsEnum.PaymeGo)
            {
                paymentSystemsInterface = new PaymeGoPersistent();
            }
            else if (sys_data.payment_system_id == (int)PaymentSystemsEnum.UzumPay)
            {
                paymentSystemsInterface = new UzumPayPersistent();
            }
            else if (sys_data.payment_system_id == (int)PaymentSystemsEnum.ClickPass)
            {
                paymentSystemsInterface = new ClickPassPersistent();
            }
            else if (sys_data.payment_system_id == (int)PaymentSystemsEnum.AnorCheck)
            {
                paymentSystemsInterface = new AnorCheckPersistent();
            }
            else
            {
                ErrorNo = 704034;
                return;
            }

            if (!paymentSystemsInterface.CheckEnabled())
            {
                ErrorNo = 704038;
                return;
            }

            if (sys_data.payment_system_id == (int)PaymentSystemsEnum.AnorCheck)
            {
                // Passes the receipt's sequence number, its time formatted with
                // Lang.date_format_next, its fiscal sign and its QR code URL; AnorCheck again gets
                // the local id.
                paymentSystemsInterface.SetFicalData(sys_data.id, receipt.seq.ToInt64(), receipt.time.ToString(Lang.date_format_next), receipt.fiscal_sign, receipt.qr_code_url);
            }
            else
            {
                paymentSystemsInterface.SetFicalData(sys_data.payment_id, receipt.seq.ToInt64(), receipt.time.ToString(Lang.date_format_next), receipt.fiscal_sign, receipt.qr_code_url);

            }

            PaymentSystemsBasePersistent persistent = (PaymentSystemsBasePersistent)paymentSystemsInterface;
            if (persistent.ErrorNo == 0)
            {
                // Saving receipt_id is what later blocks PaymentCancel for this payment, and it
                // happens only after the provider accepted the data.
                SetReceiptId(sys_data.id, model.receipt);
            }
            else
            {
                ErrorNo = persistent.ErrorNo;
                ErrorDescription = persistent.ErrorDescription;
            }
        }
        /// <summary>
        /// Asks a provider for an id through GetId. Any payment_system_id other than PaymeGo or
        /// UzumPay, including unknown ones, goes to ClickPassPersistent, and no enabled check is
        /// made.
        /// </summary>
        public string GetId(Int32 payment_system_id)
        {
            ClearErrorInfo();
            IPaymentSystemsInterface paymentSystemsInterface;
            if (payment_system_id == (int)PaymentSystemsEnum.PaymeGo)
            {
                paymentSystemsInterface = new PaymeGoPersistent();
            }
            else if (payment_system_id == (int)PaymentSystemsEnum.UzumPay)
            {
                paymentSystemsInterface = new UzumPayPersistent();
            }
            else
            {
                paymentSystemsInterface = new ClickPassPersistent();
            }

            return paymentSystemsInterface.GetId();
        }
    }
}
