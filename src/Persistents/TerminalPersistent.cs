using Newtonsoft.Json;
using Welvobex.Wrappers.Arcus;
using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Card payments through bank terminals, run via ArcusWrapper. Only Ingenico and PAX are
    /// accepted, and each must be enabled in system config.
    /// </summary>
    public class TerminalPersistent : PaymentSystemsBasePersistent
    {
        /// <summary>
        /// Inserts one payment row in its own transaction. Returns the new GUID id, or null with
        /// ErrorNo/ErrorDescription copied from the database.
        /// </summary>
        private string TerminalPaymentAddToDataBase(int payment_system, long amount, string rrn, string slip, int card_type, PaymentSystemsPaymentStatusEnum status = PaymentSystemsPaymentStatusEnum.Paid)
        {
            ClearErrorInfo();
            DBConnect dbConnect = new DBConnect(null);
            if ((dbConnect.StartTransact() == true))
            {
                string id = Guid.NewGuid().ToString();
                // поучить текущее время нормализованное, относительно локального времени
                DateTime time = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);

                // "{terminal_id}" is joined outside String.Format, so its braces reach DBConnect
                // as written. Text values go through EscapeStr; numeric ones are inserted
                // unquoted.
                dbConnect.SQL =
                    "insert into " + tbl_payment_system_payments + " ( " +
                      "terminal_id, " +
                      "id," +
                      "date, " +
                      "payment_system_id, " +
                      "amount, " +
                      "status_id, " +
                      "rrn, " +
                      "slip, "+
                      "card_type_id "+
                    ") values (" +
                        "{terminal_id}, " +
                    String.Format(
                        "'{0}'," +
                        "'{1}', " +
                        "{2}," +
                        "{3}," +
                        "{4}," +
                        "'{5}'," +
                        "'{6}',"+
                        "'{7}'" +
                    ")",
                    id.EscapeStr(),
                    time.ToString(Setting.t_date_format),
                    payment_system,
                    amount,
                    (long)status,
                    rrn.EscapeStr(),
                    slip.EscapeStr(), 
                    card_type
                    );

                dbConnect.Execute();
                if ((dbConnect.ErrorNo == 0) &&
                  (dbConnect.Commit()))
                {
                    return id;
                }
                else
                {
                    ErrorNo = dbConnect.ErrorNo;
                    ErrorDescription = dbConnect.ErrorDescription;
                    // The rollback runs after the error is copied, so the reported error is the
                    // one from Execute or Commit.
                    dbConnect.RollBack();
                    return null;
                }
            }
            else
            {
                ErrorNo = dbConnect.ErrorNo;
                ErrorDescription = dbConnect.ErrorDescription;
                return null;
            }
        }


        public bool CheckEnabled(PaymentSystemsEnum type)
        {
            if ((type != PaymentSystemsEnum.Ingenico)
                && (type != PaymentSystemsEnum.PAX))
                return false;

            if (type == PaymentSystemsEnum.Ingenico)
                return Setting.GetSysConfig("payment_system_ingenico_enabled").ToInt() == 1;

            // Only a config value of exactly 1 enables a terminal type.
            return (type == PaymentSystemsEnum.PAX)
                && (Setting.GetSysConfig("payment_system_pax_enabled").ToInt() == 1);
        }

        public PaymentSystemPayment PaymentAdd(PaymentSystemPaymentAdd model)
        {
            ClearErrorInfo();

            if (!(CheckEnabled(model.payment_system_id)))
            {
                ErrorNo = 704038;
                return null;
            }

            // In test mode no terminal is called. After a 3.5 s delay, a row with a fixed RRN and
            // slip is stored.
            if (HashPersistent.isTestPOFM())
            {
                Thread.Sleep(3500);//также эмуляция задержки

                string id = TerminalPaymentAddToDataBase((int)model.payment_system_id, model.amount, "765866073493", "Welvobex tesing slip RRN: 765866073493", model.card_type, PaymentSystemsPaymentStatusEnum.Paid);
                return new PaymentSystemPayment
                {
                    id = id,
                    payment_system_id = (int)model.payment_system_id,
                    status = (int)PaymentSystemsPaymentStatusEnum.Successful,
                    rrn = "765866073493",
                    slip = "Welvobex tesing slip RRN: 765866073493",
                    card_type_id = model.card_type,
                    amount = model.amount,
                };
            }


            string host_ip = "";
            string currency = "";
            string rrn = "";
            string slip = "";

            if (model.payment_system_id == PaymentSystemsEnum.Ingenico)
                host_ip = Setting.GetSysConfig("payment_system_ingenico_host_ip".escape());
            else if (model.payment_system_id == PaymentSystemsEnum.PAX)
            {
                host_ip = Setting.GetSysConfig("payment_system_pax_host_ip".escape());
                // Only PAX is sent a currency code; Ingenico gets an empty one.
                currency = "944".escape();
            }

            try
            {
                ArcusWrapper pOS = new ArcusWrapper(Setting.GetSysConfig("payment_systems_com".escape()), host_ip);
                // The terminal request takes an int, so the amount must fit in int.
                ArcusRequest request = new ArcusRequest { Amount = (int)model.amount, Currency = currency };
                ArcusResponse response = new ArcusResponse();
                int result = pOS.CallArcusOperAsync(ArcusWrapper.ArcusOps.Pay, request, response).Result;
                if (result == 0)
                {
                    // A null RRN throws here and is reported as 704040 by the catch below.
                    rrn = response.RRN.Trim().Replace(" ".escape(), "".escape());
                    slip = response.Slip;
                    if (String.IsNullOrWhiteSpace(rrn) && (!String.IsNullOrWhiteSpace(slip)))
                    {
                        //Извлечение RRN из слипа для INGENICO.....
                        int indx = slip.IndexOf("RRN".escape());
                        if (indx >= 0)
                        {
                            int indx_end = slip.IndexOf("\n".escape(), indx);
                            if (indx_end < 0) indx_end = slip.Length;
                            rrn = slip.Substring(indx+3, indx_end-indx-3).Trim();
                        }
                    }
                    // Spaces are stripped from the slip only after the RRN search, so the search
                    // sees the original layout.
                    slip = slip.Trim().Replace(" ".escape(), "".escape());
                }
                else
                {
                    string erorText = "";
                    // A negative result means the Arcus service could not be reached. A positive
                    // one carries the terminal's own message.
                    if (result < 0)
                        erorText = "ArcusServ: not found.".escape();
                    else
                        erorText = response.Text_message;
                    ErrorNo = 704040;
                    ErrorDescription = erorText;
                    return null;
                }
            }
            catch (Exception ex)
            {
                ErrorNo = 704040;
                ErrorDescription = "Error pOS.CallArcusOper: ".escape() + ex.Message + "\n";
                return null;
            }

            //Запись в базу
            string id_pos = TerminalPaymentAddToDataBase((int)model.payment_system_id, model.amount, rrn, slip, model.card_type, PaymentSystemsPaymentStatusEnum.Paid);
            return new PaymentSystemPayment
            {
                id = id_pos,
                payment_system_id = (int)model.payment_system_id,
                status = (int)PaymentSystemsPaymentStatusEnum.Successful,
                rrn = rrn,
                slip = slip,
                card_type_id = model.card_type,
                amount= model.amount,
            };
            
        }

        //получить баланс терминала
        public void GetBalance(PaymentSystemsEnum payment_system_id)
        {
            ClearErrorInfo();
            if (!(CheckEnabled(payment_system_id)))
            {
                ErrorNo = 704038;
                return;
            }

            string host_ip = "";
            if (payment_system_id == PaymentSystemsEnum.Ingenico)
                host_ip = Setting.GetSysConfig("payment_system_ingenico_host_ip".escape());
            else if (payment_system_id == PaymentSystemsEnum.PAX)
                host_ip = Setting.GetSysConfig("payment_system_pax_host_ip".escape());

            try
            {
                ArcusWrapper pOS = new ArcusWrapper(Setting.GetSysConfig("payment_systems_com".escape()), host_ip);
                ArcusResponse response = new ArcusResponse();
                int result = pOS.CallArcusOper(ArcusWrapper.ArcusOps.Balance, null, response);
                // The balance slip is printed only when the terminal returns non-blank text.
                if (result == 0)
                {
                    //Обработка "Чека"
                    if (!String.IsNullOrWhiteSpace(response.Slip))
                    {
                        PrintPresistent printPresistent = new PrintPresistent();
                        printPresistent.PrintText(response.Slip);
                    }

                }
                else
                {
                    ErrorNo = 705526; //arsus srv return
                    ErrorDescription = response.Text_message.Trim();
                }
            }
            catch (Exception ex)
            {
                ErrorNo = 705524; //arsus srv error
                // The COM port setting is added so the message shows which port was used.
                ErrorDescription = ex.Message + "\n" + Setting.GetSysConfig("payment_systems_com".escape());
            }
        }

        public void TotalsReconciliation(PaymentSystemsEnum payment_system_id)
        {
            ClearErrorInfo();
            if (!(CheckEnabled(payment_system_id)))
            {
                ErrorNo = 704038;
                return;
            }

            string host_ip = "";
            if (payment_system_id == PaymentSystemsEnum.Ingenico)
                host_ip = Setting.GetSysConfig("payment_system_ingenico_host_ip".escape());
            else if (payment_system_id == PaymentSystemsEnum.PAX)
                host_ip = Setting.GetSysConfig("payment_system_pax_host_ip".escape());

            try
            {
                ArcusWrapper pOS = new ArcusWrapper(Setting.GetSysConfig("payment_systems_com".escape()), host_ip);
                ArcusResponse response = new ArcusResponse();
                // The XReportFull result is handled the same way as Balance: 705526 for a
                // non-zero return, 705524 for an exception.
                int result = pOS.CallArcusOper(ArcusWrapper.ArcusOps.XReportFull, null, response);
                if (result == 0)
                {
                    //Обработка "Чека"
                    if (!String.IsNullOrWhiteSpace(response.Slip))
                    {
                        PrintPresistent printPresistent = new PrintPresistent();
                        printPresistent.PrintText(response.Slip);
                    }

                }
                else
                {
                    ErrorNo = 705526; //arsus srv return
                    ErrorDescription = response.Text_message.Trim();
                }
            }
            catch (Exception ex)
            {
                ErrorNo = 705524; //arsus srv error
                ErrorDescription = ex.Message + "\n" + Setting.GetSysConfig("payment_systems_com".escape());
            }
        }


    }
}
