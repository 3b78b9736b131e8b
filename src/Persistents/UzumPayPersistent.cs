using Newtonsoft.Json;
using ZenviLor.Global.Settings;
using ZenviLor.Interfaces;
using ZenviLor.Models;
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
namespace ZenviLor.Persistents
{
    /// <summary>
    /// Connector for the second service, identified by the ofd_id "uzum". Every request is a POST
    /// with a JSON body to the base url plus an action path. The action string decides whether the
    /// reply is parsed as a payment response or as a base response.
    /// </summary>
    public class UzumPayPersistent : PaymentSystemsBasePersistent, IPaymentSystemsInterface
    {
        public string url { get; } = "https://merchanti-rso.payme.uz/";
        private string act_payment { get; } = "EWeb/api/v1/payment";
        private string act_cancel { get; } = "EWeb/api/v1/cancel";
        private string act_status_get { get; } = "EWeb/api/v1/status";
        private string act_set_fiscal { get; } = "EWeb/api/v1/set_fiscal_data";
        public UzumPayPersistent()
        {
            ofd_id = "uzum";
        }
        /// <summary>
        /// Unlike the other connector, this method does not clear the error state, so each public
        /// caller clears it first. Read failures set ErrorNo to 705731, while HTTP, status and
        /// parse failures set 705730. Any non-200 status or exception returns null. When the Debug
        /// folder exists, the request body and any error are appended to text files under Debug.
        /// </summary>
        private object SendRequest(object data, string action)
        {
            bool isDebug = Directory.Exists(Setting.app_dir + "Debug");
            HttpClient client = new HttpClient
            {
                BaseAddress = new Uri(url + action),
                Timeout = new TimeSpan(0, 0, 60)
            };
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            client.DefaultRequestHeaders.Accept.Clear();
            Setting.GetSysConfig("ps_uzum_merch_id");
            string ps_uzum_secret_key = Setting.GetSysConfig("ps_uzum_secret_key");
            string ps_uzum_login = Setting.GetSysConfig("ps_uzum_login");
            // The timestamp is in milliseconds and shifted three seconds back. For example,
            // 1700000000 seconds becomes "1699999997000". The hash covers that string joined with
            // the secret key, and the same string ends the header "login:hash:timestamp".
            string nowtime = ((new CurrentTimeStampPersistent().GetCurrentUnixTime() - 3) * 1000).ToString();
            string param = nowtime + ps_uzum_secret_key;
            param = param.SHA1Hash(string.Empty);
            string authorization = ps_uzum_login + ":" + param + ":" + nowtime;
            client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", authorization);
            // TryAddWithoutValidation returns false for content headers on request defaults, so
            // this call has no effect. The Content-Type header actually sent is the one set on the
            // content below.
            client.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/json");
            string data_j = JsonConvert.SerializeObject(data) ?? string.Empty;
            HttpContent content = new StringContent(data_j, Encoding.UTF8);
            content.Headers.Clear();
            content.Headers.Add("Content-Type", "application/json");
            HttpResponseMessage response = new HttpResponseMessage();
            string resultJson = string.Empty;
            if (isDebug)
            {
                File.AppendAllText(Setting.app_dir + "Debug\\debug_uzumpay.txt", "\nSendRequest\nUrl: " + url + "\nReq body: " + data_j + "\n");
            }
            try
            {
                response = client.PostAsync(string.Empty, content).Result;
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        resultJson = response.Content.ReadAsStringAsync().Result;
                    }
                    catch (Exception ex)
                    {
                        ErrorNo = 705731;
                        ErrorDescription = ex.Message;
                        if (isDebug)
                        {
                            File.AppendAllText(Setting.app_dir + "Debug\\errors_uzumpay.txt", "Error: " + ex.Message + "\nUrl: " + url + "\nReq body: " + data_j + "\n");
                        }
                        return null;
                    }
                    try
                    {
                        // This comparison only works because callers pass the same act_* property
                        // values. Any other action string is parsed as a base response.
                        if (action == act_payment || action == act_status_get)
                        {
                            return JsonConvert.DeserializeObject<UzumPayPaymentResponse>(resultJson);
                        }
                        return JsonConvert.DeserializeObject<UzumPayBaseResponse>(resultJson);
                    }
                    catch (Exception ex)
                    {
                        ErrorNo = 705730;
                        ErrorDescription = ex.Message;
                        if (isDebug)
                        {
                            File.AppendAllText(Setting.app_dir + "Debug\\errors_uzumpay.txt", "Error: " + ex.Message + "\nUrl: " + url + "\nReq body: " + data_j + "\n");
                        }
                        return null;
                    }
                }
                else
                {
                    ErrorNo = 705730;
                    ErrorDescription = string.Format("Неверный код ответа: {0}", response.StatusCode);
                    if (isDebug)
                    {
                        File.AppendAllText(Setting.app_dir + "Debug\\errors_uzumpay.txt", "Error: " + new Error(ErrorNo, ErrorDescription).errdescription + "\nUrl: " + url + "\nReq body: " + data_j + "\n");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorNo = 705730;
                ErrorDescription = ex.Message;
                if (isDebug)
                {
                    File.AppendAllText(Setting.app_dir + "Debug\\errors_uzumpay.txt", $"Error: {new Error(ErrorNo, ErrorDescription)}\nUrl: {url}\nReq body: {data_j}\n");
                }
            }
            return null;
        }
        public string GetId()
        {
            return ofd_id;
        }
        /// <summary>
        /// Unlike the other connector, the amount is passed through unchanged. Each call generates
        /// a new transaction_id, so retrying the same payment produces a separate transaction.
        /// </summary>
        public PaymentSystemPaymentResponse PaymentAdd(PaymentSystemPaymentAdd model)
        {
            ClearErrorInfo();
            UzumPayPaymentAdd uzumPayPaymentAdd = new UzumPayPaymentAdd
            {
                amount = model.amount,
                otp_data = model.token,
                service_id = Setting.GetSysConfig("ps_uzum_service_id").ToInt(),
                transaction_id = Guid.NewGuid().ToString(),
                cashbox_code = "qwert"
            };
            object uzumPayPaymentResponse = SendRequest(uzumPayPaymentAdd, act_payment);
            if (ErrorNo != 0) { return null; }
            // A null response, or a reply of the wrong type, is reported as 705731 before the
            // service error_code is checked.
            object uzumPayPaymentResponse2 = uzumPayPaymentResponse as UzumPayPaymentResponse;
            if (!(uzumPayPaymentResponse2 is UzumPayPaymentResponse))
            {
                ErrorNo = 705731;
                ErrorDescription = "Неверный тип данных";
                return null;
            }
            if (((UzumPayPaymentResponse)uzumPayPaymentResponse2).error_code != 0)
            {
                ErrorNo = 705731;
                ErrorDescription = string.Format("Код ошибки: {0}, {1}", ((UzumPayPaymentResponse)uzumPayPaymentResponse2).error_code, ((UzumPayPaymentResponse)uzumPayPaymentResponse2).error_message);
                return null;
            }
            PaymentSystemPaymentResponse ps = new PaymentSystemPaymentResponse
            {
                id = ((UzumPayPaymentResponse)uzumPayPaymentResponse2).payment_id.ToString(),
                paymentsystem_id = 3,
                phone = ((UzumPayPaymentResponse)uzumPayPaymentResponse2).client_phone_number ?? string.Empty
            };
            // Provider status strings are mapped to local codes: PAID is 0, ERROR is -1,
            // PROCESSING is 1, CANCELED is 2, PARTIAL_CANCEL is 3 and HOLD is 4. Any other string
            // leaves both status fields at their defaults.
            if (((UzumPayPaymentResponse)uzumPayPaymentResponse2).payment_status == "PAID")
            {
                ps.system_status = 0;
                ps.status = PaymentSystemsPaymentStatusEnum.Paid;
            }
            else if (((UzumPayPaymentResponse)uzumPayPaymentResponse2).payment_status == "ERROR")
            {
                ps.system_status = -1;
                ps.status = PaymentSystemsPaymentStatusEnum.Error;
            }
            else if (((UzumPayPaymentResponse)uzumPayPaymentResponse2).payment_status == "PROCESSING")
            {
                ps.system_status = 1;
                ps.status = PaymentSystemsPaymentStatusEnum.Processing;
            }
            else if (((UzumPayPaymentResponse)uzumPayPaymentResponse2).payment_status == "CANCELED")
            {
                ps.system_status = 2;
                ps.status = PaymentSystemsPaymentStatusEnum.Canceled;
            }
            else if (((UzumPayPaymentResponse)uzumPayPaymentResponse2).payment_status == "PARTIAL_CANCEL")
            {
                ps.system_status = 3;
                ps.status = PaymentSystemsPaymentStatusEnum.PartialCancel;
            }
            else if (((UzumPayPaymentResponse)uzumPayPaymentResponse2).payment_status == "HOLD")
            {
                ps.system_status = 4;
                ps.status = PaymentSystemsPaymentStatusEnum.Hold;
            }
            return ps;
        }

        /// <summary>
        /// Only error_code is checked, and success is always reported as Canceled with
        /// system_status 0.
        /// </summary>
        public PaymentSystemPaymentResponse PaymentCancel(string id)
        {
            ClearErrorInfo();
            UzumPayPaymentCancel uzumPayPaymentCancel = new UzumPayPaymentCancel
            {
                payment_id = id,
                service_id = Setting.GetSysConfig("ps_uzum_service_id").ToInt()
            };
            object uzumPayBaseResponse = SendRequest(uzumPayPaymentCancel, act_cancel);
            if (ErrorNo != 0) { return null; }
            object uzumPayBaseResponse2 = uzumPayBaseResponse as UzumPayBaseResponse;
            if (!(uzumPayBaseResponse2 is UzumPayBaseResponse))
            {
                ErrorNo = 705731;
                ErrorDescription = "Неверный тип данных";
                return null;
            }
            if (((UzumPayBaseResponse)uzumPayBaseResponse2).error_code != 0)
            {
                ErrorNo = 705731;
                ErrorDescription = string.Format("Код ошибки: {0}, {1}", ((UzumPayBaseResponse)uzumPayBaseResponse2).error_code, ((UzumPayBaseResponse)uzumPayBaseResponse2).error_message);
                return null;
            }
            return new PaymentSystemPaymentResponse
            {
                id = id,
                status = PaymentSystemsPaymentStatusEnum.Canceled,
                system_status = 0
            };
        }
        /// <summary>
        /// Uses the same string mapping as PaymentAdd. Here phone may be null, whereas PaymentAdd
        /// substitutes an empty string.
        /// </summary>
        public PaymentSystemPaymentResponse PaymentStatusGet(string id)
        {
            ClearErrorInfo();
            UzumPayPaymentStatusGet uzumPayPaymentStatusGet = new UzumPayPaymentStatusGet
            {
                service_id = Setting.GetSysConfig("ps_uzum_service_id").ToInt(),
                payment_id = id
            };
            object uzumPayPaymentResponse = SendRequest(uzumPayPaymentStatusGet, act_status_get);
            if (ErrorNo != 0) { return null; }
            object uzumPayPaymentResponse2 = uzumPayPaymentResponse as UzumPayPaymentResponse;
            if (!(uzumPayPaymentResponse2 is UzumPayPaymentResponse))
            {
                ErrorNo = 705731;
                ErrorDescription = "Неверный тип данных";
                return null;
            }
            if (((UzumPayPaymentResponse)uzumPayPaymentResponse2).error_code != 0)
            {
                ErrorNo = 705731;
                ErrorDescription = string.Format("Код ошибки: {0}, {1}", ((UzumPayPaymentResponse)uzumPayPaymentResponse2).error_code, ((UzumPayPaymentResponse)uzumPayPaymentResponse2).error_message);
                return null;
            }
            PaymentSystemPaymentResponse ps = new PaymentSystemPaymentResponse
            {
                id = id,
                paymentsystem_id = 3,
                phone = ((UzumPayPaymentResponse)uzumPayPaymentResponse2).client_phone_number
            };
            if (((UzumPayPaymentResponse)uzumPayPaymentResponse2).payment_status == "PAID")
            {
                ps.system_status = 0;
                ps.status = PaymentSystemsPaymentStatusEnum.Paid;
            }
            else if (((UzumPayPaymentResponse)uzumPayPaymentResponse2).payment_status == "ERROR")
            {
                ps.system_status = -1;
                ps.status = PaymentSystemsPaymentStatusEnum.Error;
            }
            else if (((UzumPayPaymentResponse)uzumPayPaymentResponse2).payment_status == "PROCESSING")
            {
                ps.system_status = 1;
                ps.status = PaymentSystemsPaymentStatusEnum.Processing;
            }
            else if (((UzumPayPaymentResponse)uzumPayPaymentResponse2).payment_status == "CANCELED")
            {
                ps.system_status = 2;
                ps.status = PaymentSystemsPaymentStatusEnum.Canceled;
            }
            else if (((UzumPayPaymentResponse)uzumPayPaymentResponse2).payment_status == "PARTIAL_CANCEL")
            {
                ps.system_status = 3;
                ps.status = PaymentSystemsPaymentStatusEnum.PartialCancel;
            }
            else if (((UzumPayPaymentResponse)uzumPayPaymentResponse2).payment_status == "HOLD")
            {
                ps.system_status = 4;
                ps.status = PaymentSystemsPaymentStatusEnum.Hold;
            }
            return ps;
        }
        /// <summary>
        /// Only id and url are sent. A body with a non-zero error_code is reported as 705731 and
        /// returns false.
        /// </summary>
        public bool SetFicalData(string id, long rec_id, string date, string fs, string url)
        {
            ClearErrorInfo();
            UzumPaySetFiscalData uzumPaySetFiscalData = new UzumPaySetFiscalData
            {
                payment_id = id,
                fiscal_url = url
            };
            object uzumPayBaseResponse = SendRequest(uzumPaySetFiscalData, act_set_fiscal);
            if (ErrorNo != 0) { return false; }
            if (uzumPayBaseResponse is UzumPayBaseResponse && ((UzumPayBaseResponse)uzumPayBaseResponse).error_code != 0)
            {
                ErrorNo = 705731;
                ErrorDescription = string.Format("Код ошибки: {0}, {1}", ((UzumPayBaseResponse)uzumPayBaseResponse).error_code, ((UzumPayBaseResponse)uzumPayBaseResponse).error_message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Any setting value that converts to 0 disables the connector, and every other value
        /// enables it.
        /// </summary>
        public bool CheckEnabled()
        {
            int ps_uzum_enabled = Setting.GetSysConfig("ps_uzum_enabled").ToInt();
            if (ps_uzum_enabled == 0)
            {
                return false;
            }
            return true;
        }
    }
}
