using Newtonsoft.Json;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace ZenviLor.Persistents
{
    public class AnorCheckPersistent : PaymentSystemsBasePersistent, Interfaces.IPaymentSystemsInterface
    {
        public string url { get; } = "https://anorcheck.aoa.uz/api-ofd/";
        private string act_create { get; } = "ofdcreatepayment";
        private string act_cancel { get; } = "ofdcancelpayment?payment_id={0}";
        private string act_status_get { get; } = "ofdgetpayment?payment_id={0}";
        private string act_set_fiscal { get; } = "ofdsetfiscaldata";
        //
        public AnorCheckPersistent()
        {
            this.ofd_id = "4";
        }
        //
        private AnorCheckGoResponse SendRequest(object data, AnorCheckActionEnum action)
        {
            // Every exit path either returns a parsed response or sets ErrorNo. Callers test
            // ErrorNo before they look at the result, so this reset must come first.
            ClearErrorInfo();
            HttpClient client = new HttpClient();
            //
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
            client.BaseAddress = new Uri(url);
            //
            string login = Setting.GetSysConfig("system_login");
            string password = Setting.GetSysConfig("system_password");
            string time = new CurrentTimeStampPersistent().GetCurrentUnixTime().ToString();
            // The signature hashes the Unix time with the password, and the same time is also sent
            // in plain text after it. The service can then recompute the hash, so the header is
            // only valid around the moment it is built.
            string auth = login + ":" + (System.StringExtension.SHA256Hash(time, password ?? "")) + ":" + time;
            client.Timeout = new TimeSpan(0, 0, 60);
            // Debug logging is switched on just by the presence of a "Debug" folder under the app
            // directory; both request bodies and raw responses are appended to the same file.
            bool isDebug = Directory.Exists(Setting.app_dir + "Debug");
            //
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                string actionURL;
                // Create and SetFiscalData POST a JSON body. Cancel and Status put the id into
                // the query string. All of them send Authorization as a default client header.
                if (action == AnorCheckActionEnum.Create || action == AnorCheckActionEnum.SetFiscalData)
                {
                    if (action == AnorCheckActionEnum.Create)
                    {
                        actionURL = act_create;
                    }
                    else
                    {
                        actionURL = act_set_fiscal;
                    }
                    // When data is null it serializes to the text "null", so the body is never
                    // empty.
                    string saveData = JsonConvert.SerializeObject(data) ?? "";
                    var content = new StringContent(saveData);
                    // Content-Type is replaced with a bare "application/json" with no charset
                    // parameter, which StringContent would otherwise add.
                    content.Headers.Clear();
                    content.Headers.Add("Content-Type", "application/json");
                    client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", auth);
                    if (isDebug)
                    {
                        File.AppendAllText(Setting.app_dir + "Debug\\OFDSendRequests.txt", "<newquery>=" + saveData + "\n");
                    }
                    response = client.PostAsync(actionURL, content).Result;
                }
                else
                {
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", auth);
                    if (action == AnorCheckActionEnum.Cancel)
                    {
                        // data is the payment id string; it is formatted into "payment_id={0}"
                        // without any URL escaping.
                        actionURL = string.Format(act_cancel, data);
                        response = client.DeleteAsync(actionURL).Result;
                    }
                    else if (action == AnorCheckActionEnum.Status)
                    {
                        actionURL = string.Format(act_status_get, data);
                        response = client.GetAsync(actionURL).Result;
                    }
                }
            }
            catch (Exception error)
            {
                ErrorNo = 705740;
                ErrorDescription = error.Message;
                return null;
            }
            //
            if (response.StatusCode != HttpStatusCode.OK)
            {
                ErrorNo = 705740;
                ErrorDescription = string.Format("StatusCode={0}", response.StatusCode);
                return null;
            }
            //
            string jsonString = "";
            try
            {
                jsonString = response.Content.ReadAsStringAsync().Result;
                if (isDebug)
                {
                    File.AppendAllText(Setting.app_dir + "Debug\\OFDSendRequests.txt", "<newquery>" + jsonString + "\n");
                }
            }
            catch (Exception error)
            {
                ErrorNo = 705740;
                ErrorDescription = error.Message;
                return null;
            }
            //
            try
            {
                AnorCheckGoResponse responseData = JsonConvert.DeserializeObject<AnorCheckGoResponse>(jsonString);
                // A missing or blank error_code is normalised to "" so that ToInt gives 0 for it,
                // and it is treated as success.
                if (string.IsNullOrWhiteSpace(responseData.error_code)) responseData.error_code = "";
                if (System.StringExtension.ToInt(responseData.error_code) != 0)
                {
                    // 705741 marks an error reported by the service in its response body, while
                    // 705740 covers transport, HTTP and parse failures.
                    ErrorNo = 705741;
                    ErrorDescription = responseData.error_code + ": " + responseData.error_note;
                    return null;
                }
                return responseData;
            }
            catch (Exception error)
            {
                ErrorNo = 705740;
                ErrorDescription = error.Message;
                return null;
            }
        }
        //
        public string GetId()
        {
            return this.ofd_id;
        }
        //
        public PaymentSystemPaymentResponse PaymentAdd(PaymentSystemPaymentAdd model)
        {
            ClearErrorInfo();
            AnorCheckPaymentAdd send = new AnorCheckPaymentAdd()
            {
                amount = model.amount,
                otp_data = model.token,
                transaction_id = model.transaction_id
            };
            AnorCheckGoResponse response = SendRequest(send, AnorCheckActionEnum.Create);
            // SendRequest returns null only together with a nonzero ErrorNo, so the null and
            // error_code checks below repeat checks it has already made.
            if (ErrorNo != 0) return null;
            if (response == null)
            {
                ErrorNo = 705741;
                ErrorDescription = "Empty response!";
                return null;
            }
            if (System.StringExtension.ToInt(response.error_code) != 0)
            {
                ErrorNo = 705741;
                ErrorDescription = response.error_code + ": " + response.error_note;
                return null;
            }
            PaymentSystemPaymentResponse payment = new PaymentSystemPaymentResponse();
            //
            payment.id = response.payment_id;
            // 4 matches the ofd_id set in the constructor; both have to change together.
            payment.paymentsystem_id = 4; //AnorCheckPersistent
            payment.phone = (response.phone_number != null) ? response.phone_number : "";
            //-1, 0, 1, 2, 3
            int status = System.StringExtension.ToInt(response.payment_status);
            if (status == 0)
            {
                payment.system_status = 0; //Created          
                payment.status = PaymentSystemsPaymentStatusEnum.Created;
            }
            else if (status == 1)
            {
                payment.system_status = 1; //Processing          
                payment.status = PaymentSystemsPaymentStatusEnum.Processing;
            }
            else if (status == 2)
            {
                payment.system_status = 2; //Paid          
                payment.status = PaymentSystemsPaymentStatusEnum.Paid;
            }
            else if (status == 3)
            {
                payment.system_status = 3; //Canceled
                payment.status = PaymentSystemsPaymentStatusEnum.Canceled;
            }
            else if (status == -1)
            {
                payment.system_status = -1; //Error 
                payment.status = PaymentSystemsPaymentStatusEnum.Error;
            }
            //
            return payment;
        }
        //
        public PaymentSystemPaymentResponse PaymentCancel(string id)
        {
            ClearErrorInfo();
            AnorCheckGoResponse response = SendRequest(id, AnorCheckActionEnum.Cancel);
            if (ErrorNo != 0) return null;
            if (response == null)
            {
                ErrorNo = 705741;
                ErrorDescription = "Empty response!";
                return null;
            }
            if (string.IsNullOrWhiteSpace(response.error_code)) response.error_code = "";
            if (System.StringExtension.ToInt(response.error_code) != 0)
            {
                // Cancel failures use 705731, which differs from the 705741 used by the other
                // calls, so callers can tell a rejected cancel apart.
                ErrorNo = 705731;
                ErrorDescription = response.error_code + ": " + response.error_note;
                return null;
            }
            //
            PaymentSystemPaymentResponse payment = new PaymentSystemPaymentResponse();
            // The cancel response is not read for a status; a successful reply is taken to mean
            // Canceled (3).
            payment.id = id;
            payment.paymentsystem_id = 4; //AnorCheckPersistent
            payment.status = PaymentSystemsPaymentStatusEnum.Canceled;
            payment.system_status = 3; //Canceled
            //
            return payment;
        }
        //
        public PaymentSystemPaymentResponse PaymentStatusGet(string id)
        {
            ClearErrorInfo();
            AnorCheckGoResponse response = SendRequest(id, AnorCheckActionEnum.Status);
            if (ErrorNo != 0) return null;
            if (response == null)
            {
                ErrorNo = 705741;
                ErrorDescription = "Empty response!";
                return null;
            }
            if (string.IsNullOrWhiteSpace(response.error_code)) response.error_code = "";
            if (System.StringExtension.ToInt(response.error_code) != 0)
            {
                ErrorNo = 705741;
                ErrorDescription = response.error_code + ": " + response.error_note;
                return null;
            }
            //
            PaymentSystemPaymentResponse payment = new PaymentSystemPaymentResponse();
            //
            payment.id = id;
            payment.paymentsystem_id = 4; //AnorCheckPersistent
            //-1, 0, 1, 2, 3
            int status = System.StringExtension.ToInt(response.payment_status);
            if (status == 0)
            {
                payment.system_status = 0; //Created          
                payment.status = PaymentSystemsPaymentStatusEnum.Created;
            }
            else if (status == 1)
            {
                payment.system_status = 1; //Processing          
                payment.status = PaymentSystemsPaymentStatusEnum.Processing;
            }
            else if (status == 2)
            {
                payment.system_status = 2; //Paid          
                payment.status = PaymentSystemsPaymentStatusEnum.Paid;
            }
            else if (status == 3)
            {
                payment.system_status = 3; //Canceled
                payment.status = PaymentSystemsPaymentStatusEnum.Canceled;
            }
            else if (status == -1)
            {
                payment.system_status = -1; //Error 
                payment.status = PaymentSystemsPaymentStatusEnum.Error;
            }
            //
            return payment;
        }
        //
        public bool SetFicalData(string id, long rec_id, string date, string fs, string url)
        {
            // Only the transaction id and the receipt link are sent; rec_id, date and fs are
            // accepted for the interface but are not used here.
            AnorCheckSetFiscalData send = new AnorCheckSetFiscalData()
            {
                transaction_id = id,
                qrcode = url
            };
            // The method does not clear errors itself; SendRequest resets ErrorNo, so a failure
            // left over from an earlier call does not make this return false.
            AnorCheckGoResponse response = SendRequest(send, AnorCheckActionEnum.SetFiscalData);
            if (ErrorNo != 0) return false;
            return true;
        }
        //
        public bool CheckEnabled()
        {
            // A missing or non-numeric setting counts as 0 here, which disables the system.
            if (Setting.GetSysConfig("system_enabled").ToInt() == 0)
            {
                return false;
            }
            return true;
        }
    }
}
