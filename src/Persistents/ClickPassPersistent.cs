using Newtonsoft.Json;
using ZenviLor.Global.Settings;
using ZenviLor.Interfaces;
using ZenviLor.Models;
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
namespace ZenviLor.Persistents
{
    /// <summary>
    /// Connector for one mobile payment service, identified by the ofd_id "click". Every public
    /// call clears the error state first, and callers learn of failure from ErrorNo being non-zero
    /// and a null or false result.
    /// </summary>
    public class ClickPassPersistent : PaymentSystemsBasePersistent, IPaymentSystemsInterface
    {
        private string act_create { get; } = "api/v2/payment/pre_apply";
        private string act_confirm { get; } = "api/v2/payment/apply";
        private string act_cancel { get; } = "api/v2/payment/{0}/reverse/{1}";
        private string act_status_get { get; } = "api/v2/payment/info/{0}/{1}";
        private string act_set_fiscal { get; } = "api/v2/payment/set_fiscal_data";

        public ClickPassPersistent() : base()
        {
            ofd_id = "click";
        }
        /// <summary>
        /// Returns null on any failure, with ErrorNo set to 705720 for transport, status or parse
        /// errors and 705721 when the service reports a non-zero error_code. The action value, not
        /// the method string, picks the HTTP verb: Create, Confirm and SetFiscalData POST a JSON
        /// body, Cancel sends DELETE and Status sends GET.
        /// </summary>
        private ClickPassResponse SendRequest(string method, object data, ClickPassActionEnum action)
        {
            ClearErrorInfo();
            HttpClient client = new HttpClient();
            // Sets the process-wide protocol for every ServicePoint, so this affects other HTTP
            // traffic in the application too.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            client.BaseAddress = new Uri("https://api.click.uz/"); 
            Setting.GetSysConfig("ps_click_merchant_user_id");
            string digest = Setting.GetSysConfig("ps_click_secret_key");
            int service_id = Setting.GetSysConfig("ps_click_service_id").ToInt();
            int merchant_id = Setting.GetSysConfig("ps_click_merchant_id").ToInt();
            // The timestamp is shifted ten seconds ahead of local time. For example, a local time
            // of 1700000000 is sent as "1700000010".
            string timestamp = (new CurrentTimeStampPersistent().GetCurrentUnixTime()+10).ToString();
            // The Auth header has the form "merchant_id:hash:timestamp", where the hash is built
            // from the timestamp with the secret key. The same timestamp string must appear in
            // both places.
            string header_auth = string.Format("{0}:{1}:{2}", merchant_id, timestamp.SHA1Hash(digest), timestamp);
            client.Timeout = new TimeSpan(0, 0, 30);
            bool isDebug = Directory.Exists(Setting.app_dir + "Debug");
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                if (action == ClickPassActionEnum.Create || action == ClickPassActionEnum.Confirm || action == ClickPassActionEnum.SetFiscalData)
                {
                    HttpContent content = new StringContent(JsonConvert.SerializeObject(data) ?? string.Empty);
                    // The default text/plain; charset header is removed so that only
                    // application/json is sent alongside the Auth header.
                    content.Headers.Clear();
                    content.Headers.Add("Content-Type", "application/json");
                    content.Headers.Add("Auth", header_auth);
                    response = client.PostAsync(method, content).Result;
                }
                else
                {
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Add("Auth", header_auth);
                    if (action == ClickPassActionEnum.Cancel) { response = client.DeleteAsync(method).Result; }
                    else if (action == ClickPassActionEnum.Status) { response = client.GetAsync(method).Result; }
                }
            }
            catch (Exception ex)
            {
                ErrorNo = 705720;
                ErrorDescription = ex.Message;
                return null;
            }
            // Any status other than 200 counts as a failure, including other 2xx codes.
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                ErrorNo = 705720;
                ErrorDescription = string.Format("Неверный код ответа: {0}", response.StatusCode);
                return null;
            }
            string resultJson = string.Empty;
            try
            {
                resultJson = response.Content.ReadAsStringAsync().Result;
            }
            catch (Exception ex)
            {
                ErrorNo = 705720;
                ErrorDescription = ex.Message;
                return null;
            }
            try
            {
                ClickPassResponse resp = JsonConvert.DeserializeObject<ClickPassResponse>(resultJson);
                // A JSON body of "null" deserializes to null, so resp.error_code throws here and
                // is reported as 705720 by the catch below.
                if(resp.error_code != 0)
                {
                    ErrorNo = 705721;
                    ErrorDescription = string.Format("Код ошибки: {0}, {1}", resp.error_code, resp.error_note);
                    return null;
                }
                return resp;
            }
            catch (Exception ex)
            {
                ErrorNo = 705720;
                ErrorDescription = ex.Message;
                return null;
            }
        }
        public string GetId()
        {
            return ofd_id;
        }
        /// <summary>
        /// model.amount is in minor units and is converted to the main unit with two decimals, so
        /// 12345 becomes 123.45. When the service answers with confirm_mode set, a second apply
        /// call is required, and the status is taken from that confirmation. The phone number still
        /// comes from the first response.
        /// </summary>
        public PaymentSystemPaymentResponse PaymentAdd(PaymentSystemPaymentAdd model)
        {
            ClearErrorInfo();
            ClickPassPaymentAdd clickPassPaymentAdd = new ClickPassPaymentAdd
            {
                amount = Math.Round(((decimal)model.amount / 100), 2),
                otp_data = model.token,
                service_id = Setting.GetSysConfig("ps_click_service_id").ToInt(),
                transaction_id = string.Empty
            };
            ClickPassResponse clickPassResponse = SendRequest(act_create, clickPassPaymentAdd, ClickPassActionEnum.Create);
            if (ErrorNo != 0) { return null; }
            PaymentSystemPaymentResponse result = null;
            // payment_status.Value and payment_id.Value throw if the service omits these fields.
            if (!clickPassResponse.confirm_mode)
            {
                result = new PaymentSystemPaymentResponse
                {
                    id = clickPassResponse.payment_id.ToString(),
                    paymentsystem_id = 2,
                    phone = clickPassResponse.phone_number,
                    system_status = clickPassResponse.payment_status.Value
                };
            }
            else
            {
                ClickPassPaymentConfrim conf = new ClickPassPaymentConfrim
                {
                    service_id = Setting.GetSysConfig("ps_click_service_id").ToInt(),
                    payment_id = clickPassResponse.payment_id.Value
                };
                ClickPassResponse confRes = SendRequest(act_confirm, conf, ClickPassActionEnum.Confirm);
                if (ErrorNo != 0) { return null; }
                result = new PaymentSystemPaymentResponse
                {
                    id = confRes.payment_id.ToString(),
                    system_status = confRes.payment_status.Value,
                    paymentsystem_id = 2,
                    phone = clickPassResponse.phone_number
                };
            }
            // Only system_status values 0, 1 and 2 are mapped. Any other code leaves status at its
            // default value.
            if(result != null)
            {
                if(result.system_status == 0)
                {
                    result.status = PaymentSystemsPaymentStatusEnum.Created;
                }else if(result.system_status == 1)
                {
                    result.status = PaymentSystemsPaymentStatusEnum.Processing;
                }
                else if (result.system_status == 2)
                {
                    result.status = PaymentSystemsPaymentStatusEnum.Paid;
                }

            }
            return result;
        }
        /// <summary>
        /// On success the result is always reported as Canceled with system_status 0, because
        /// nothing from the reverse response is read. paymentsystem_id and phone are left unset.
        /// </summary>
        public PaymentSystemPaymentResponse PaymentCancel(string id)
        {
            ClearErrorInfo();
            int service_id = Setting.GetSysConfig("ps_click_service_id").ToInt();
            // The route is "api/v2/payment/{service_id}/reverse/{payment_id}".
            SendRequest(String.Format(act_cancel, service_id, id), null, ClickPassActionEnum.Cancel);
            if (ErrorNo != 0) { return null; }
            return new PaymentSystemPaymentResponse
            {
                id = id,
                status = PaymentSystemsPaymentStatusEnum.Canceled,
                system_status = 0
            };
        }
        /// <summary>
        /// Uses the same 0/1/2 to Created/Processing/Paid mapping as PaymentAdd.
        /// </summary>
        public PaymentSystemPaymentResponse PaymentStatusGet(string id)
        {
            ClearErrorInfo();
            int service_id = Setting.GetSysConfig("ps_click_service_id").ToInt();
            ClickPassResponse clickPassResponse = SendRequest(String.Format(act_status_get, service_id, id), null, ClickPassActionEnum.Status);
            if (ErrorNo != 0) { return null; }
            PaymentSystemPaymentResponse ps = new PaymentSystemPaymentResponse
            {
                id = id,
                system_status = clickPassResponse.payment_status.Value,
                paymentsystem_id = 2,
                phone = clickPassResponse.phone_number
            };
            if (ps.system_status == 0)
            {
                ps.status = PaymentSystemsPaymentStatusEnum.Created;
            }
            else if (ps.system_status == 1)
            {
                ps.status = PaymentSystemsPaymentStatusEnum.Processing;
            }
            else if (ps.system_status == 2)
            {
                ps.status = PaymentSystemsPaymentStatusEnum.Paid;
            }
            return ps;
        }
        /// <summary>
        /// Only id and url are sent; rec_id, date and fs are ignored. Unlike the other public
        /// methods, this one does not call ClearErrorInfo itself, and relies on SendRequest doing
        /// so.
        /// </summary>
        public bool SetFicalData(string id, long rec_id, string date, string fs, string url)
        {
            ClickPassFiscalData clickPassFiscalData = new ClickPassFiscalData
            {
                service_id = Setting.GetSysConfig("ps_click_service_id").ToInt(),
                payment_id = id.ToInt64(),
                qrcode = url
            };
            SendRequest(act_set_fiscal, clickPassFiscalData, ClickPassActionEnum.SetFiscalData);
            if(ErrorNo != 0) { return false; }
            return true;
        }
        /// <summary>
        /// Any setting value that converts to 0 disables the connector, and every other value
        /// enables it.
        /// </summary>
        public bool CheckEnabled()
        {
            int ps_click_enabled = Setting.GetSysConfig("ps_click_enabled").ToInt();
            if (ps_click_enabled == 0) { return false; }
            return true;
        }
    }
}
