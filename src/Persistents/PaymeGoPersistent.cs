using ZenviLor.Global.Settings;
using ZenviLor.Interfaces;
using ZenviLor.Models;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Handler for payment system code 1. Every remote call goes through SendRequest, and callers
    /// check ErrorNo right after it. SendRequest never clears ErrorNo, and only PaymentStatusGet
    /// calls ClearErrorInfo, so the other methods expect a fresh instance, as the dispatcher
    /// provides.
    /// </summary>
    public class PaymeGoPersistent : PaymentSystemsBasePersistent, IPaymentSystemsInterface
    {
        //адрес сервера
        private string url { get; } = "https://v2.payme.uz/api";
        //название приходного документа
        private string act_create_receipt { get; } = "receipts.create";
        //название документа оплаты
        private string act_pay_receipt { get; } = "receipts.pay";
        //передать фискальные данные
        private string act_sent_fiscal_data { get; } = "receipts.set_fiscal_data";
        //отменить документ
        private string act_cancel_receipt { get; } = "receipts.cancel";
        //проверить статус документа
        private string act_get { get; } = "receipts.get";

        public PaymeGoPersistent()
        {
            // GetId returns this unchanged.
            ofd_id = "кодOFDуPaymeGo";
        }

        //отправить запрос
        private PaymeGoResponse SendRequest(object data, string action)
        {
            //настроим соединение
            //создаем объект HttpClient
            HttpClient http = new HttpClient() { BaseAddress = new Uri(url), Timeout = new TimeSpan(0, 0, 60) };

            // ServicePointManager is process-wide. This forces TLS 1.2 for every later connection
            // in the application, not only this client, and it is set again on each request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // This callback is also process-wide. It replaces any callback set elsewhere and
            // accepts a certificate only when there were no policy errors.
            ServicePointManager.ServerCertificateValidationCallback = (object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors) =>
            {
                return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
            };
            //устанавливаем заголовок
            http.DefaultRequestHeaders.Accept.Clear();

            //id POS
            string pos = Setting.GetSysConfig("idTovWarehouse");
            //ключ аторизации для POS
            string key = Setting.GetSysConfig("КодОплатысистWebsite");
            //заголовок X-Auth
            string xauth = pos + ":" + key;

            //неучитывается при ответе - можно указать любое число
            var random = new Random();
            // Random.Next excludes its upper bound, so ids fall in 1..9999. The response id is
            // never compared, so repeated ids do no harm.
            int id = random.Next(1, 10000);

            //строим тело запроса
            PaymeGoRequest request = new PaymeGoRequest();
            // The envelope carries the remote method name (one of the act_* values) and that
            // method's own parameters.
            request.id = id;
            request.method = action;
            request.parameters = data;

            //сериализуем данные в json
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(request) ?? string.Empty;

            //закодируем данные
            StringContent content = new StringContent(json, System.Text.Encoding.UTF8);
            // The StringContent constructor already set Content-Type to text/plain with a UTF-8
            // charset. That header takes a single value, so it is cleared first; otherwise adding
            // application/json would throw.
            content.Headers.Clear();
            content.Headers.Add("Content-Type", "application/json");
            // X-Auth is "pos:key" built from two config values, e.g. pos 12 and key k give "12:k".
            content.Headers.Add("X-Auth", xauth);

            //результат
            HttpResponseMessage res = new HttpResponseMessage();

            //ответ
            string response = string.Empty;

            // Logging happens only when the Logs folder already exists. Setting.app_dir must end
            // with a separator for this path to land inside it.
            bool logAllowed = Directory.Exists(Setting.app_dir + "Logs\\");
            // Transport failures and the 60-second timeout surface here as code 705700. Because
            // .Result wraps them in AggregateException, that wrapper's message becomes
            // ErrorDescription.
            try
            {
                //отправляем запрос
                res = http.PostAsync("", content).Result;

                //если получили ответ
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    //читаем ответ
                    try
                    {
                        // A body that cannot be read gets 705701, the same code as an error
                        // reported by the service.
                        response = res.Content.ReadAsStringAsync().Result;
                    }
                    catch (Exception ex)
                    {
                        ErrorNo = 705701;
                        ErrorDescription = ex.Message;

                        if (logAllowed)
                        {
                            File.AppendAllText(Setting.app_dir + "Logs\\PaymentSystemError.log", "PaymeGo: " + ex.Message + "; url: " + url + ",data: " + json + "\n");
                        }

                        return null;
                    }

                    //если нет ошибки
                    if (!response.Contains(@"""error"""))
                    {
                        // This branch runs only when the raw text contains no quoted "error" token
                        // anywhere, including inside string values. The test is on the text, not
                        // on the parsed JSON.
                        try
                        {
                            //вернем ответ
                            return Newtonsoft.Json.JsonConvert.DeserializeObject<PaymeGoResponse>(response);
                        }
                        catch (Exception ex)
                        {
                            // Malformed JSON in a success body maps to 705700.
                            ErrorNo = 705700;
                            ErrorDescription = ex.Message;

                            if (logAllowed)
                            {
                                File.AppendAllText(Setting.app_dir + "Logs\\PaymentSystemError.log", "PaymeGo: " + ex.Message + "; url: " + url + ",data: " + json + "\n");
                            }

                            return null;
                        }
                    }

                    // If the body has no error object, err.error is null, and the dereference
                    // below lands in the catch as 705700.
                    try
                    {
                        //определим ошибку
                        PaymeGoError err = new PaymeGoError();
                        err = Newtonsoft.Json.JsonConvert.DeserializeObject<PaymeGoError>(response);

                        //укажем ошибку
                        ErrorNo = 705701;
                        // e.g. code 100 with message "bad" gives "100: bad".
                        ErrorDescription = err.error.code + ": " + err.error.message;

                        //если нужно залогировать ошибку
                        if (logAllowed)
                        {
                            File.AppendAllText(Setting.app_dir + "Logs\\PaymentSystemError.log", "PaymeGo: " + new Error(ErrorNo, ErrorDescription).errdescription + "; url: ");
                        }
                        //вернем
                        return null;
                    }
                    catch (Exception ex)
                    {
                        ErrorNo = 705700;
                        ErrorDescription = ex.Message;

                        //если нужно залогировать ошибку
                        if (logAllowed)
                        {
                            File.AppendAllText(Setting.app_dir + "Logs\\PaymentSystemError.log", "PaymeGo: " + ex.Message + "; url: " + url + ",data: " + json + "\n");
                        }

                        //вернем
                        return null;
                    }
                }
                else
                {
                    //укажем ошибку
                    ErrorNo = 705700;
                    // Only 200 counts as an answer. Any other status, other 2xx codes included, is
                    // a failure whose body is not read. The status name is appended, e.g.
                    // "InternalServerError".
                    ErrorDescription = "Не удалось выполнить запрос: " + res.StatusCode;

                    if (logAllowed)
                    {
                        File.AppendAllText(Setting.app_dir + "Logs\\PaymentSystemError.log", string.Format("PaymeGo: {0}; url: {1},data: {2}\n",
                            new Error(ErrorNo, ErrorDescription), url, json));
                    }
                }
            }
            //отловим ошибку
            catch (Exception ex)
            {
                //укажем ошибку
                ErrorNo = 705700;
                ErrorDescription = ex.Message;


                if (logAllowed)
                {
                    File.AppendAllText(Setting.app_dir + "Logs\\PaymentSystemError.log", string.Format("PaymeGo: {0}; url: {1},data: {2}\n",
                        new Error(ErrorNo, ErrorDescription), url, json));
                }
            }

            //вернем
            return null;
        }

        //получить идентификатор для системы платежей
        public string GetId()
        {
            // No request is made; the value comes from the constructor.
            return ofd_id;
        }
        //добавить платеж
        public PaymentSystemPaymentResponse PaymentAdd(PaymentSystemPaymentAdd model)
        {
            //данные документа
            PaymeGoReceiptsCreate PaymeGoModel = new PaymeGoReceiptsCreate();
            //номер устройства самообслуживания
            PaymeGoModel.account = new PaymeGoAccount();
            ((PaymeGoAccount)PaymeGoModel.account).document = "33";
            //сумма платежа в тийинах
            PaymeGoModel.amount = model.amount;
            //детализация платежа OFD
            PaymeGoModel.detail = null;
            //описание платежа
            PaymeGoModel.description = model.description;

            //данные запроса
            PaymeGoResponse response = SendRequest(PaymeGoModel, act_create_receipt);
            //определим id платежа из ответа
            if (ErrorNo != 0)
                return null;
            //результет создания чека
            PaymeGoReceiptResult receiptRes;

            //обработаем ответ
            try
            {
                // result is untyped, so its JSON text is parsed again into the typed receipt. If
                // the service sent no result, the empty string yields null rather than an
                // exception.
                receiptRes = Newtonsoft.Json.JsonConvert.DeserializeObject<PaymeGoReceiptResult>(response.result?.ToString() ?? string.Empty);
            }
            //отловим ошибку
            catch (Exception ex)
            {
                //укажем ошибку
                ErrorNo = 705700;
                ErrorDescription = ex.Message;
                //вернем
                return null;
            }

            //метод PaymeGo
            PaymeGoReceiptsPay payModel = new PaymeGoReceiptsPay();
            //данные платежа
            payModel.id = receiptRes.receipt._id;
            // The pay step needs the _id from the create step, so the two requests must run in
            // this order. If the pay step fails, the created receipt is left as it is, and with
            // ErrorNo set the dispatcher writes no local row.
            payModel.token = model.token;

            //оплатим чек
            PaymeGoResponse payResponse = SendRequest(payModel, act_pay_receipt);
            //определим id платежа из ответа
            if (ErrorNo != 0)
                return null;
            //результет оплаты чека
            PaymeGoReceiptResult payRes;

            //обработаем ответ
            try
            {
                payRes = Newtonsoft.Json.JsonConvert.DeserializeObject<PaymeGoReceiptResult>(payResponse.result?.ToString() ?? string.Empty);
            }
            //отловим ошибку
            catch (Exception ex)
            {
                //укажем ошибку
                ErrorNo = 705700;
                ErrorDescription = ex.Message;
                //вернем
                return null;
            }

            //обработчик ответа
            PaymentSystemPaymentResponse res = new PaymentSystemPaymentResponse();
            //результат
            res.id = payRes.receipt._id;
            // This must stay 1. The dispatcher stores this code in the payment row, and cancel and
            // fiscal calls route back to this class by it.
            res.paymentsystem_id = 1;
            // payer may be absent, and the row then stores an empty phone.
            res.phone = payRes.receipt.payer != null ? payRes.receipt.payer.phone : string.Empty;
            // This state mapping is repeated in PaymentCancel and PaymentStatusGet and must be
            // kept identical: 0 Created; 1, 2, 3 and 30 Processing; 4 Paid; 21 CancelProcessing;
            // 50 Canceled; 20 Error. Any other state leaves res.status as the constructor left it.
            res.system_status = payRes.receipt.state;

            //если статус документа = создан
            if (res.system_status == 0)
                res.status = PaymentSystemsPaymentStatusEnum.Created;
            //если статус документа = в процессе
            if (res.system_status == 1 || res.system_status == 2 || res.system_status == 3 || res.system_status == 30)
                res.status = PaymentSystemsPaymentStatusEnum.Processing;
            //если статус документа = оплачен
            if (res.system_status == 4)
                res.status = PaymentSystemsPaymentStatusEnum.Paid;
            //если статус документа = в процессе отмены
            if (res.system_status == 21)
                res.status = PaymentSystemsPaymentStatusEnum.CancelProcessing;
            //если статус документа = отменен
            if (res.system_status == 50)
                res.status = PaymentSystemsPaymentStatusEnum.Canceled;
            //если статус документа = ошибка
            if (res.system_status == 20)
                res.status = PaymentSystemsPaymentStatusEnum.Error;

            //вернем
            return res;
        }
        //отменить платеж
        public PaymentSystemPaymentResponse PaymentCancel(string id)
        {
            //данные документа
            PaymeGoReceiptId PaymeGoModel = new PaymeGoReceiptId();
            //id чека
            PaymeGoModel.id = id;

            //данные запроса
            PaymeGoResponse response = SendRequest(PaymeGoModel, act_cancel_receipt);
            //определим id платежа из ответа
            if (ErrorNo != 0)
                return null;
            //результет отмены чека
            PaymeGoReceiptResult canclRes;

            //обработаем ответ
            try
            {
                // The dispatcher ignores this method's return value and judges the cancel by
                // ErrorNo alone.
                canclRes = Newtonsoft.Json.JsonConvert.DeserializeObject<PaymeGoReceiptResult>(response.result?.ToString() ?? string.Empty);
            }
            //отловим ошибку
            catch (Exception ex)
            {
                //укажем ошибку
                ErrorNo = 705700;
                ErrorDescription = ex.Message;
                //вернем
                return null;
            }

            //обработчик ответа
            PaymentSystemPaymentResponse res = new PaymentSystemPaymentResponse();
            //результат
            res.id = canclRes.receipt._id;
            // Unlike in PaymentAdd, phone and paymentsystem_id are not filled here.
            res.system_status = canclRes.receipt.state;

            //если статус документа = создан
            if (res.system_status == 0)
                res.status = PaymentSystemsPaymentStatusEnum.Created;
            //если статус документа = в процессе
            if (res.system_status == 1 || res.system_status == 2 || res.system_status == 3 || res.system_status == 30)
                res.status = PaymentSystemsPaymentStatusEnum.Processing;
            //если статус документа = оплачен
            if (res.system_status == 4)
                res.status = PaymentSystemsPaymentStatusEnum.Paid;
            //если статус документа = в процессе отмены
            if (res.system_status == 21)
                res.status = PaymentSystemsPaymentStatusEnum.CancelProcessing;
            //если статус документа = отменен
            if (res.system_status == 50)
                res.status = PaymentSystemsPaymentStatusEnum.Canceled;
            //если статус документа = ошибка
            if (res.system_status == 20)
                res.status = PaymentSystemsPaymentStatusEnum.Error;

            //вернем
            return res;
        }
        //узнать статус платежа
        public PaymentSystemPaymentResponse PaymentStatusGet(string id)
        {
            //сбросим ошибки
            ClearErrorInfo();

            //данные документа
            PaymeGoReceiptId PaymeGoModel = new PaymeGoReceiptId();
            //id чека
            PaymeGoModel.id = id;

            //данные запроса
            PaymeGoResponse response = SendRequest(PaymeGoModel, act_get);
            //определим id платежа из ответа
            if (ErrorNo != 0)
                return null;
            //результет проверки чека
            PaymeGoReceiptResult checkRes;

            //обработаем ответ
            try
            {
                checkRes = Newtonsoft.Json.JsonConvert.DeserializeObject<PaymeGoReceiptResult>(response.result?.ToString() ?? string.Empty);
            }
            //отловим ошибку
            catch (Exception ex)
            {
                //укажем ошибку
                ErrorNo = 705700;
                ErrorDescription = ex.Message;
                //вернем
                return null;
            }

            //обработчик ответа
            PaymentSystemPaymentResponse res = new PaymentSystemPaymentResponse();
            //результат
            res.id = checkRes.receipt._id;
            res.system_status = checkRes.receipt.state;

            //если статус документа = создан
            if (res.system_status == 0)
                res.status = PaymentSystemsPaymentStatusEnum.Created;
            //если статус документа = в процессе
            if (res.system_status == 1 || res.system_status == 2 || res.system_status == 3 || res.system_status == 30)
                res.status = PaymentSystemsPaymentStatusEnum.Processing;
            //если статус документа = оплачен
            if (res.system_status == 4)
                res.status = PaymentSystemsPaymentStatusEnum.Paid;
            //если статус документа = в процессе отмены
            if (res.system_status == 21)
                res.status = PaymentSystemsPaymentStatusEnum.CancelProcessing;
            //если статус документа = отменен
            if (res.system_status == 50)
                res.status = PaymentSystemsPaymentStatusEnum.Canceled;
            //если статус документа = ошибка
            if (res.system_status == 20)
                res.status = PaymentSystemsPaymentStatusEnum.Error;

            //вернем
            return res;
        }
        //установить фискальные данные для чека
        public bool SetFicalData(string id, long rec_id, string date, string fs, string url)
        {
            //параметры фискальных данных
            //метод PaymeGo
            PaymeGoFiscalParams paramsModel = new PaymeGoFiscalParams();
            // id is the service's receipt _id, which the dispatcher passes as payment_id for this
            // system.
            paramsModel.id = id;
            paramsModel.fiscal_data = new PaymeGoFiscalData();
            // rec_id comes from the local receipt's seq. The dispatcher has already formatted date
            // as yyyy-MM-dd HH:mm:ss.
            paramsModel.fiscal_data.receipt_id = rec_id;
            paramsModel.fiscal_data.qr_code_url = url;
            paramsModel.fiscal_data.date = date;
            // The returned bool only mirrors ErrorNo, and the dispatcher reads ErrorNo alone.
            paramsModel.fiscal_data.fiscal_sign = fs;

            //данные запроса
            PaymeGoResponse response = SendRequest(paramsModel, act_sent_fiscal_data);
            //определим id платежа из ответа
            if (ErrorNo != 0)
                return false;

            //нет ошибок
            return true;
        }

        //определим платежная система подключена
        public bool CheckEnabled()
        {
            //если платежная система не активна
            if (Setting.GetSysConfig("idTovPrBase").ToInt() == 0)
            {
                // The handler counts as disabled when config idTovPrBase converts to 0. The
                // dispatcher then reports 704038 without calling the service.
                return false;
            }

            //вернем
            return true;
        }
    }
}
