using Newtonsoft.Json;
using ZenviLor.Global.Settings;
using ZenviLor.Interfaces;
using ZenviLor.Models;
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Client for the bank's one-time-code payment service. Every call goes through SendRequest,
    /// which sets ErrorNo: 705740 for transport, HTTP or parsing failures, and 705741 when the
    /// service reports a non-zero error_code.
    /// </summary>
    public class AnorCheckPersistent : PaymentSystemsBasePersistent, IPaymentSystemsInterface
    {
        public string url { get; } = "https://atdn.anorbank.az:2425/Integration/vcrtrans/".escape();
        private string act_create { get; } = "create_payment".escape();
        private string act_cancel { get; } = "cancel_payment/{0}".escape();//перевод задачи в статус отмена
        private string act_status_get { get; } = "get_payment/{0}".escape();
        private string act_set_fiscal { get; } = "set_fiscal_data".escape();

        public AnorCheckPersistent()
        {
            ofd_id = "+<= [ TIN 1400619841 , SN CFV03DT00A00AEE002DW20003 , IM 408TRAT17994 , DT      26.02.2021 10:48 , NBL  138,80 , NSM    12440 , NPS   126360 , NMA     9640 ] FM 00431 !!".escape();
        }

        private AnorCheckGoResponse SendRequest(object data, AnorCheckActionEnum action)
        {
            ClearErrorInfo();

            // A new HttpClient is built on each request, so the headers added below never carry
            // over between calls.
            var httpClient = new HttpClient();
            // ServicePointManager settings apply to the whole process, so this also changes the
            // allowed protocols for every other HTTPS call in the application.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            // Also process-wide: a server certificate is accepted only when the chain reports no
            // policy errors.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = (object a, System.Security.Cryptography.X509Certificates.X509Certificate b,
              System.Security.Cryptography.X509Certificates.X509Chain c, System.Net.Security.SslPolicyErrors d) => d == System.Net.Security.SslPolicyErrors.None;
            httpClient.BaseAddress = new Uri(url);

            string cashbox_key_serial = Setting.GetSysConfig("payment_system_anor_cashbox_key_serial".escape());
            string cashbox_key = Setting.GetSysConfig("payment_system_anor_cashbox_key".escape());
            string timestamp = new CurrentTimeStampPersistent().GetCurrentUnixTime().ToString();
            // Format is serial + "+" + keyed hash + "+" + timestamp. For example, serial "S1" at
            // timestamp 1000 gives "S1+<SHA256Hash of "1000">+1000". A null key is hashed as "".
            string cashbox_signature = cashbox_key_serial + "+" + timestamp.SHA256Hash(cashbox_key ?? "") + "+" + timestamp;

            // Calls block on .Result below, so a slow service can hold the caller for up to 60
            // seconds. A timeout arrives as an exception and ends as 705740.
            httpClient.Timeout = new TimeSpan(0, 0, 60);
            // Request and response logging is on only while an "anorcheck" folder exists in the
            // application directory.
            bool debug = Directory.Exists(Setting.app_dir + "\\anorcheck".escape());

            HttpResponseMessage httpResponse = new HttpResponseMessage();
            try
            {
                if (action == AnorCheckActionEnum.Create
                    || action == AnorCheckActionEnum.SetFiscalData)
                {
                    string httpAct = (action == AnorCheckActionEnum.Create) ? act_create : act_set_fiscal;
                    string dataPost = JsonConvert.SerializeObject(data) ?? "";
                    var content = new StringContent(dataPost);
                    // StringContent already carries its own Content-Type. Clearing it first keeps
                    // the explicit Add from failing as a duplicate.
                    content.Headers.Clear();
                    content.Headers.Add("Content-Type".escape(), "application/json".escape());
                    content.Headers.Add("Cashbox-Signature".escape(), cashbox_signature);
                    // The signature is masked in the log, but the request body is written in full.
                    if (debug) File.AppendAllText(Setting.app_dir + "/AnorCheckPayment_SendRequest.POST.txt".escape(), "==== RQ === \n\nCashbox-Signature: ".escape() + "***" + "\n\n ".escape() + dataPost + "\n\n !!!!!!!!!!!!!!!!!!!!\n\n".escape());
                    httpResponse = httpClient.PostAsync(httpAct, content).Result;
                }
                else
                {
                    httpClient.DefaultRequestHeaders.Accept.Clear();
                    httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json".escape()));
                    httpClient.DefaultRequestHeaders.Add("Cashbox-Signature".escape(), cashbox_signature);

                    // Cancel and Status pass the payment id as data. It is formatted into the URL
                    // path.
                    if (action == AnorCheckActionEnum.Cancel)
                    {
                        string httpAct = string.Format(act_cancel,data);
                        httpResponse = httpClient.DeleteAsync(httpAct).Result;
                    }
                    else if (action == AnorCheckActionEnum.Status)
                    {
                        string httpAct = string.Format(act_status_get, data);
                        httpResponse = httpClient.GetAsync(httpAct).Result;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorNo = 705740;
                ErrorDescription = ex.Message;
                return null;
            }

            // Only exactly 200 counts as success. Any other code, including other 2xx codes,
            // returns null with 705740.
            if (httpResponse.StatusCode != System.Net.HttpStatusCode.OK)
            {
                ErrorNo = 705740;
                ErrorDescription = string.Format("A status code other than 200: {0}".escape(), httpResponse.StatusCode);
                return null;
            }

            string resp = "";
            try
            {
                resp = httpResponse.Content.ReadAsStringAsync().Result;
                if (debug) File.AppendAllText(Setting.app_dir + "/AnorCheckPayment_SendRequest.POST.txt".escape(), "==== RS ===\n\n".escape() + resp + "\n\n !!!!!!!!!!!!!!!!!!!!\n\n".escape());
            } 
            catch (Exception ex)
            {
                ErrorNo = 705740;
                ErrorDescription = ex.Message;
                return null;
            }

            try
            {
                // A body of "null" leaves response null. The next line then throws, and the catch
                // turns it into 705740.
                var response = JsonConvert.DeserializeObject<AnorCheckGoResponse>(resp);
                // Blank error codes are normalised to "" so ToInt gets a defined value. Callers
                // rely on this before re-checking error_code.
                if (String.IsNullOrWhiteSpace(response.error_code)) response.error_code = "";
                if (response.error_code.ToInt() != 0)
                {
                    ErrorNo = 705741;
                    ErrorDescription = response.error_code + " --- ".escape() + response.error_note;
                    return null;
                }
                return response;
            }
            catch (Exception ex)
            {
                ErrorNo = 705740;
                ErrorDescription = ex.Message;
                return null;
            }
        }

        public string GetId()
        {
            return ofd_id;
        }

        //создание транзакции платежа
        public PaymentSystemPayment PaymentAdd(PaymentSystemPaymentAdd model)
        {
            ClearErrorInfo();
            AnorCheckPaymentAdd request = new AnorCheckPaymentAdd()
            {
                amount = model.amount,
                otp_data = model.token,
                transaction_id = model.transaction_id
            };
            AnorCheckGoResponse res = SendRequest(request, AnorCheckActionEnum.Create);
            // SendRequest has already filtered service errors. The checks below only guard against
            // a null result.
            if (ErrorNo != 0) return null;
            if (res == null)
            {
                ErrorNo = 705741;
                ErrorDescription = "Anor Check Payment Null response.".escape();
                return null;
            }
            if (res.error_code.ToInt() != 0)
            {
                ErrorNo = 705741;
                ErrorDescription = res.error_code + " --- ".escape() + res.error_note;
                return null;
            }

            PaymentSystemPayment result = new PaymentSystemPayment()
            {
                id = res.payment_id,
                payment_system_id = (int)PaymentSystemsEnum.AnorCheck,
                phone = res.phone_number ?? ""
            };
            // Service codes map as 0 Paid, 1 Undelivered, 2 Successful, 3 Canceled, -1 Error. Any
            // other code leaves status as PaymentSystemPayment initialises it.
            int payment_status = res.payment_status.ToInt();
            if ((payment_status == 0))
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Paid;
            }
            else if ((payment_status == 1))
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Undelivered;
            }
            else if ((payment_status == 2))
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Successful;
            }
            else if ((payment_status == 3))
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Canceled;
            }
            else if ((payment_status == -1))
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Error;
            }
            return result;
        }

        //отмена транзакции платежа
        public PaymentSystemPayment PaymentCancel(string id)
        {
            ClearErrorInfo();

            AnorCheckGoResponse res = SendRequest(id, AnorCheckActionEnum.Cancel);
            if (ErrorNo != 0) return null;
            if (res == null)
            {
                ErrorNo = 705741;
                ErrorDescription = "Anor Check Payment Null response.".escape();
                return null;
            }
            if (String.IsNullOrWhiteSpace(res.error_code)) res.error_code = "";
            if ((res.error_code.ToInt() != 0))
            {
                // Cancel rejections from this check use 705731. Rejections caught inside
                // SendRequest still come back as 705741.
                ErrorNo = 705731;
                ErrorDescription = res.error_code + " --- ".escape() + res.error_note;
                return null;
            }

            // The status is set to Canceled from the request succeeding alone. payment_status in
            // the response is not read.
            PaymentSystemPayment result = new PaymentSystemPayment()
            {
                id = id,
                payment_system_id = (int)PaymentSystemsEnum.AnorCheck,
                status = (int)PaymentSystemsPaymentStatusEnum.Canceled
            };
           
            return result;
        }

        //получить статус транзакции платежа
        public PaymentSystemPayment PaymentStatusGet(string id)
        {
            ClearErrorInfo();

            AnorCheckGoResponse res = SendRequest(id, AnorCheckActionEnum.Status);
            if (ErrorNo != 0) return null;
            if (res == null)
            {
                ErrorNo = 705741;
                ErrorDescription = "Anor Check Payment Null response.".escape();
                return null;
            }
            if (String.IsNullOrWhiteSpace(res.error_code)) res.error_code = "";
            if ((res.error_code.ToInt() != 0))
            {
                ErrorNo = 705741;
                ErrorDescription = res.error_code + " --- ".escape() + res.error_note;
                return null;
            }

            PaymentSystemPayment result = new PaymentSystemPayment()
            {
                id = id,
                payment_system_id = (int)PaymentSystemsEnum.AnorCheck
            };

            int payment_status = res.payment_status.ToInt();
            if ((payment_status == 0))
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Paid;
            }
            else if ((payment_status == 1))
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Undelivered;
            }
            else if ((payment_status == 2))
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Successful;
            }
            else if ((payment_status == 3))
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Canceled;
            }
            else if ((payment_status == -1))
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Error;
            }

            return result;
        }

        /// <summary>
        /// Only the transaction id and the receipt URL are sent. Returns true exactly when
        /// SendRequest recorded no error.
        /// </summary>
        public bool SetFicalData(string id, long rec_id, string date, string fs, string url)
        {
            AnorCheckSetFiscalData request = new AnorCheckSetFiscalData()
            {
                transaction_id = id,
                qrcode = url
            };
            AnorCheckGoResponse res = SendRequest(request, AnorCheckActionEnum.SetFiscalData);
            if (ErrorNo != 0) return false;
            return true;
        }

        public bool CheckEnabled()
        {
            // Any configured value that converts to a non-zero int enables the service.
            if (Setting.GetSysConfig("payment_system_anor_enabled".escape()).ToInt() == 0) return false;
            return true;
        }
    }
}
