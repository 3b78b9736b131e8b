using System;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using Newtonsoft.Json;
using ZenviLor.Global.Settings;
using ZenviLor.Interfaces;
using ZenviLor.Models;
using static ZenviLor.Models.VCR;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Connector for ClickPass. It signs each request with the merchant_user_id, service_id and
    /// secret_key system config values and maps the replies onto PaymentSystemPayment. Every public
    /// call reports failure through ErrorNo and ErrorDescription and returns null or false.
    /// </summary>
    public class ClickPassPersistent : PaymentSystemsBasePersistent, IPaymentSystemsInterface
    {
        private string act_create { get; set; } = "/api/v1/external/payment/create";
        private string act_confirm { get; set; } = "/api/v1/external/payment/confirm";
        private string act_cancel { get; set; } = "/api/fiscal/v1/external/payment/{0}/{1}/cancel";
        private string act_status_get { get; set; } = "/api/fiscal/v1/external/payment/{0}/{1}/status/get";
        private string act_set_fiscal { get; set; } = "/api/v1/external/set_fiscal_data";
        public ClickPassPersistent() {
            ofd_id = "0202000100";
        }
        private ClickPassResponse SendRequest(string method, object data, ClickPassActionEnum action)
        {
            // Clearing the error first means a non-zero ErrorNo after the call always comes from
            // this request. Callers test ErrorNo rather than the returned object.
            ClearErrorInfo();

            // A new client is made for each call, so the Authorization header added to
            // DefaultRequestHeaders below never builds up across requests.
            HttpClient client = new HttpClient();
            // This is a process-wide setting, so it also applies to every other
            // ServicePointManager connection in the app.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            client.BaseAddress = new Uri("https://app.clickpass.uz");

            var merchant_id = Setting.GetSysConfig("merchant_id");
            var merchant_user_id = Setting.GetSysConfig("merchant_user_id").ToInt();
            var service_id = Setting.GetSysConfig("service_id").ToInt();
            var secret_key = Setting.GetSysConfig("secret_key");

            // The timestamp is set 10 seconds ahead of the clock. The same string is both signed
            // and sent in the header, so the two must come from this one value. Example: a clock
            // at 1000 s gives "1010".
            var timestamp = (new CurrentTimeStampPersistent().GetCurrentUnixTime() + 10).ToString();
            var sign = timestamp.SHA1Hash(secret_key); 
            // The header format is merchant_user_id:sign:timestamp.
            var authorization_header_value = $"{merchant_user_id}:{sign}:{timestamp}";

            client.Timeout = new TimeSpan(0, 0, 30);

            var is_test = Directory.Exists(Setting.app_dir + @"\Debug");
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                // Every action sends Authorization on the client's default headers. Cancel and
                // Status have no body.
                if (action == ClickPassActionEnum.Create || action == ClickPassActionEnum.Confirm || action == ClickPassActionEnum.SetFiscalData)
                {
                    StringContent data_json = new StringContent(JsonConvert.SerializeObject(data) ?? "");
                    data_json.Headers.Clear();
                    data_json.Headers.Add("Content-Type", "application/json");
                    client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", authorization_header_value);

                    // .Result blocks until the reply arrives or the 30-second timeout passes. A
                    // timeout or network failure ends up in the catch below.
                    response = client.PostAsync(method, data_json).Result;
                }
                else
                {
                    // Add an Accept header for JSON format
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", authorization_header_value);
                    if (action == ClickPassActionEnum.Cancel)
                    {
                        response = client.DeleteAsync(method).Result;
                    }
                    else if (action == ClickPassActionEnum.Status)
                    {
                        response = client.GetAsync(method).Result;
                    }
                }
            }
            catch (Exception er)
            {
                ErrorNo = 705720;
                ErrorDescription = er.Message;

                return null;
            }

            // Only 200 counts as success. Any other status, including other 2xx codes, is reported
            // as 705720 and the body is not read.
            if (response.StatusCode != HttpStatusCode.OK)
            {
                ErrorNo = 705720;
                ErrorDescription = $"Error code : {response.StatusCode}";
                return null;
            }

            string responseString;
            
            responseString = "";
            try
            {
                responseString = response.Content.ReadAsStringAsync().Result;
            }
            catch (Exception er)
            {
                ErrorNo = 705720;
                ErrorDescription = er.Message;

                return null;
            }

            try
            {
                // An empty body deserializes to null, and the error_code access then throws into
                // the catch, so it is also reported as 705720. Only a reply with a non-success
                // error_code gets 705721.
                var result = JsonConvert.DeserializeObject<ClickPassResponse>(responseString);
                if (result.error_code != (int)ClickPassResponseCodeEnum.Success)
                {                   
                    ErrorNo = 705721;
                    ErrorDescription = $"Error: {result.error_code}, {result.error_note}";
                    
                    return null;
                }

                return result;
            }
            catch (Exception er)
            {
                ErrorNo = 705720;
                ErrorDescription = er.Message;

                return null;
            }

        }

        public string GetId()
        {
            return ofd_id;
        }

        public PaymentSystemPayment PaymentAdd(PaymentSystemPaymentAdd model)
        {
            ClearErrorInfo();

            // model.amount is divided by 100 and rounded to two decimals, e.g. 1250050 becomes
            // 12500.50.
            var payment = new ClickPassPaymentAdd() {
                amount = Math.Round((decimal)model.amount / 100,2), 
                otp_data = model.token,
                service_id = Setting.GetSysConfig("service_id").ToInt(),
                transaction_id = ""
            };
            var response = SendRequest(act_create, payment, ClickPassActionEnum.Create);
            // SendRequest returns null on every failure, so ErrorNo must be checked before
            // response is used.
            if (ErrorNo != 0)
                return null;

            PaymentSystemPayment result = null;
            // This stays 0 when no confirmation runs, and the mapping below then sets the status
            // from that 0. A value that matches none of the three states leaves status at its
            // default.
            int payment_status = 0;
            if (!response.confirm_mode)
            {
                result = new PaymentSystemPayment() {
                    id = response.payment_id.ToString(),
                    payment_system_id = (int)PaymentSystemsEnum.ClickPass,
                    phone = response.phone_number
                };
            }
            else
            {
                // The create reply must contain payment_id here. Calling .Value on an empty
                // nullable throws instead of setting ErrorNo.
                var payment_confirm = new ClickPassPaymentConfrim() {
                    service_id = Setting.GetSysConfig("service_id").ToInt(),
                    payment_id = response.payment_id.Value, 
                };
                var result_confirm = SendRequest(act_confirm, payment_confirm, ClickPassActionEnum.Confirm);
                if (ErrorNo != 0)
                    return null;
                payment_status = result_confirm.payment_status.Value;

                // The id comes from the confirm reply, but the phone is still taken from the
                // create reply.
                result = new PaymentSystemPayment()
                {
                    id = result_confirm.payment_id.ToString(),
                    payment_system_id = (int)PaymentSystemsEnum.ClickPass,
                    phone = response.phone_number
                };
            }
            if (result != null)
            {
                if(payment_status == (int)ClickPassPaymentStatus.NoNeed)
                {
                    result.status = (int)PaymentSystemPaymentStatus.Success;
                }
                else if (payment_status == (int)ClickPassPaymentStatus.PerformPreAuthorization)
                {
                    result.status = (int)PaymentSystemPaymentStatus.InProgress;
                }
                else if (payment_status == (int)ClickPassPaymentStatus.PerformRefund)
                {
                    result.status = (int)PaymentSystemPaymentStatus.Canceled;                   
                }
            }
            return result;
        }

        public PaymentSystemPayment PaymentCancel(string id)
        {
            ClearErrorInfo();

            var merchant_user_id = Setting.GetSysConfig("service_id").ToInt();
            SendRequest(string.Format(act_cancel, merchant_user_id, id), null, ClickPassActionEnum.Cancel);
            if (ErrorNo != 0)
                return null;

            // Only SendRequest's error_code check applies here. The reply body is not read
            // otherwise, and a successful cancel is always reported as CanceledByTimeout.
            return new PaymentSystemPayment() {
                id = id,
                status = (int)PaymentSystemPaymentStatus.CanceledByTimeout
            };
        }

        public PaymentSystemPayment PaymentStatusGet(string id)
        {
            ClearErrorInfo();

            var merchant_user_id = Setting.GetSysConfig("service_id").ToInt();
            var response = SendRequest(string.Format(act_status_get, merchant_user_id, id), null, ClickPassActionEnum.Status);
            if (ErrorNo != 0)
                return null;

            var result = new PaymentSystemPayment() {
                id = id,
                payment_system_id = (int)PaymentSystemsEnum.ClickPass,
                phone = response.phone_number
            };
            int payment_status = response.payment_status.Value;
            if (payment_status == (int)ClickPassPaymentStatus.NoNeed)
            {
                result.status = (int)PaymentSystemPaymentStatus.Success;
            }
            else if (payment_status == (int)ClickPassPaymentStatus.PerformPreAuthorization)
            {
                result.status = (int)PaymentSystemPaymentStatus.InProgress;
            }
            else if (payment_status == (int)ClickPassPaymentStatus.PerformRefund)
            {
                result.status = (int)PaymentSystemPaymentStatus.Canceled;
            }

            return result;
        }
        public bool SetFicalData(string id, long rec_id, string date, string fs,string url)
        {
            var fd = new ClickPassFiscalData() { 
                service_id = Setting.GetSysConfig("service_id").ToInt(),
                payment_id = id.ToInt64(),
                qrcode = url
            };
            SendRequest(act_set_fiscal, fd, ClickPassActionEnum.SetFiscalData);
            if (ErrorNo != 0)
                return false;

            return true;
        }

        public bool CheckEnabled() {
            // Any is_enabled value other than 0 keeps the connector on.
            if (Setting.GetSysConfig("is_enabled").ToInt() == 0)
                return false;

            return true;
        }

    }

}
