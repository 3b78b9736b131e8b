using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using ZenviLor.Global.Settings;
using ZenviLor.Interfaces;
using ZenviLor.Models;
using static ZenviLor.Models.VCR;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Connector for Uzum Pay. Every action, including status lookup and cancel, is sent as a POST
    /// through SendRequest and signed from the api_key and merchant_id system config values.
    /// </summary>
    public class UzumPayPersistent : PaymentSystemsBasePersistent, IPaymentSystemsInterface
    {
        public string url { get; } = "https://checkout-api.uzumbank.uz";
        private string act_payment { get; set; } = "/payment";
        private string act_cancel { get; set; } = "/payment/cancel";
        private string act_status_get { get; set; } = "/payment";
        private string act_set_fiscal { get; set; } = "/payment/fiscalize";
        public UzumPayPersistent()
        {
            ofd_id = "102202001";
        }
        /// <summary>
        /// Returns an UzumPayPaymentResponse for act_payment and act_status_get, an
        /// UzumPayBaseResponse for the other actions, or null. The caller must cast the dynamic
        /// result to the type that matches the action it passed.
        /// </summary>
        private dynamic SendRequest(object data, string action)
        {
            var is_test = Directory.Exists(Setting.app_dir + @"\Debug");
            HttpClient client = new HttpClient();

            // The full endpoint path goes into BaseAddress and the post is sent to "", so each
            // action needs its own client.
            client.BaseAddress = new Uri(url + action);
            client.Timeout = new TimeSpan(0, 0, 60);

            // This is a process-wide setting. It affects every ServicePointManager connection in
            // the app, not just this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            client.DefaultRequestHeaders.Accept.Clear();
            var api_key = Setting.GetSysConfig("api_key");
            var merchant_user_id = Setting.GetSysConfig("merchant_user_id");
            var merchant_id = Setting.GetSysConfig("merchant_id");

            // A millisecond timestamp taken 3 seconds behind the clock, e.g. 1000 s gives
            // "997000". The same string is hashed together with api_key and repeated in the
            // header, so both must come from this one value.
            var timestamp = ((new CurrentTimeStampPersistent().GetCurrentUnixTime() - 3)*1000).ToString();
            var data_for_secret_key = timestamp + api_key;
            // api_key enters the hash only as part of the hashed text, not as the key argument.
            data_for_secret_key = data_for_secret_key.SHA1Hash("");

            // The header format is merchant_id:hash:timestamp.
            var authorization_value = merchant_id + ":" + data_for_secret_key + ":" + timestamp;

            client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", authorization_value);
            client.DefaultRequestHeaders.TryAddWithoutValidation("Accept", "application/json");

            var data_string = JsonConvert.SerializeObject(data) ?? "";
            
            var data_json = new StringContent(data_string, Encoding.UTF8);
            data_json.Headers.Clear();
            data_json.Headers.ContentType = new MediaTypeHeaderValue("application/json") { CharSet = "utf-8" };

            HttpResponseMessage response = new HttpResponseMessage();
            // Debug logging turns on whenever a Debug folder exists under app_dir. Each request
            // and each failure is then appended to UzumPayPaymentRequest.txt, including the
            // payload.
            if (is_test)
            {
                File.AppendAllText(Setting.app_dir + @"\Debug\UzumPayPaymentRequest.txt"
                    , "\r\n" + merchant_id + "\r\n\r\n" + url + "\r\n\r\n" + data_string
                     + "\r\n----------------------------------------------------------------------------\r\n"
                );
            }
            var responseString = "";
            try
            {
                // .Result blocks until the reply arrives or the 60-second timeout passes. A
                // timeout or connection failure ends up in the outer catch as 705730.
                response = client.PostAsync("", data_json).Result;
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    try
                    {
                        responseString = response.Content.ReadAsStringAsync().Result;
                    }
                    catch (Exception er)
                    {
                        // A body that cannot be read is reported as 705731. HTTP and parse
                        // failures use 705730.
                        ErrorNo = 705731;
                        ErrorDescription = er.Message;

                        if (is_test)
                        {
                            File.AppendAllText(Setting.app_dir + @"\Debug\UzumPayPaymentRequest.txt"
                                    , "\r\n ReadResponseStreamError \r\n" + er.Message + "\r\n\r\n" + url + "\r\n\r\n" + data_string
                                     + "\r\n----------------------------------------------------------------------------\r\n"
                                );
                        }

                        return null;
                    }

                    try
                    {
                        // act_payment and act_status_get are the same "/payment" path, so either
                        // comparison selects the payment reply type.
                        if (action == act_payment || action == act_status_get)
                        {
                            // An empty body deserializes to null and is returned as null without
                            // setting ErrorNo. This is why callers check for null separately.
                            return JsonConvert.DeserializeObject<UzumPayPaymentResponse>(responseString);
                        }
                        else
                        {
                            return JsonConvert.DeserializeObject<UzumPayBaseResponse>(responseString);
                        }
                    }
                    catch (Exception er)
                    {
                        ErrorNo = 705730;
                        ErrorDescription = er.Message;

                        if (is_test)
                        {
                            File.AppendAllText(Setting.app_dir + @"\Debug\UzumPayPaymentRequest.txt"
                                    , "\r\n --- JsonConvertError \r\n" + er.Message + "\r\n\r\n" + url + "\r\n\r\n" + data_string
                                     + "\r\n----------------------------------------------------------------------------\r\n"
                                );
                        }
                        return null;
                    }
                }
                else
                {
                    // A non-200 reply sets the error and then falls through to the final return
                    // null.
                    ErrorNo = 705730;
                    ErrorDescription = $"Ошибка: {response.StatusCode}";
                    if (is_test)
                    {
                        File.AppendAllText(Setting.app_dir + @"\Debug\UzumPayPaymentRequest.txt"
                        , "\r\n --- HttpError \r\n" + new Error(ErrorNo, ErrorDescription).errdescription + "\r\n\r\n" + url + "\r\n\r\n" + data_string
                         + "\r\n----------------------------------------------------------------------------\r\n"
                    );
                    }
                }
            }
            catch (Exception er)
            {
                ErrorNo = 705730;
                ErrorDescription = er.Message;
                if (is_test)
                {
                    File.AppendAllText(Setting.app_dir + @"\Debug\UzumPayPaymentRequest.txt"
                    ,
                    $"\r\n --- ConnectionError \r\n {new Error(ErrorNo, ErrorDescription)} \r\n\r\n {url} \r\n\r\n {data_string}"
                         + "\r\n----------------------------------------------------------------------------\r\n"
                );
                }
            }

            return null;
        }

        public string GetId()
        {
            return ofd_id;
        }

        public PaymentSystemPayment PaymentAdd(PaymentSystemPaymentAdd model)
        {
            ClearErrorInfo();

            // The amount is sent unchanged, in the same units as model.amount. A new
            // transaction_id is generated on every call, so a repeated attempt is sent as a
            // different transaction.
            var payment = new UzumPayPaymentAdd() { 
                amount = model.amount, 
                otp_data = model.token, 
                service_id = Setting.GetSysConfig("service_id").ToInt(),
                transaction_id = Guid.NewGuid().ToString(),
                cashbox_code = "CASHBOX_CODE_PLACEHOLDER"
            };

            var result_request = SendRequest(payment, act_payment);
            if (ErrorNo != 0)
                return null;

            // A 200 reply with an empty body comes back as null while ErrorNo is still 0, so that
            // case is caught here.
            if (result_request == null)
            {
                ErrorNo = 705731;
                ErrorDescription = "Ошибка в структуре ответа UzumPay";
                return null;
            }

            // With act_payment, SendRequest only ever returns an UzumPayPaymentResponse, which is
            // what this cast expects.
            var result = (UzumPayPaymentResponse)result_request;
            if (result.error_code != 0)
            {
                ErrorNo = 705731;
                ErrorDescription = $"Ошибка UzumPay: {result.error_code}, {result.error_message}";

                return null;
            }

            var ModelResult = new PaymentSystemPayment();

            ModelResult.id = result.payment_id.ToString();
            ModelResult.payment_system_id = (int)PaymentSystemsEnum.UzumPay;
            // A missing phone number becomes an empty string.
            ModelResult.phone = result.client_phone_number ?? "";
            // payment_status is compared with the enum member names as exact, case-sensitive
            // strings. An unmatched or missing value leaves status at its default.
            if (result.payment_status == UzumPayPaymentStatusEnum.Authenticated.ToString())
            {
                ModelResult.status = (int)PaymentSystemPaymentStatus.Success;
            }
            else if (result.payment_status == UzumPayPaymentStatusEnum.Pending.ToString())
            {
                ModelResult.status = (int)PaymentSystemPaymentStatus.InProgress;
            }
            else if (result.payment_status == UzumPayPaymentStatusEnum.Requested.ToString())
            {
                ModelResult.status = (int)PaymentSystemPaymentStatus.InProgress;
            }
            else if (result.payment_status == UzumPayPaymentStatusEnum.Cancelled.ToString())
            {
                ModelResult.status = (int)PaymentSystemPaymentStatus.Canceled;
            }
            else if (result.payment_status == UzumPayPaymentStatusEnum.Error.ToString())
            {
                ModelResult.status = (int)PaymentSystemPaymentStatus.CanceledConfirm;
            }
            else if (result.payment_status == UzumPayPaymentStatusEnum.Refunded.ToString())
            {
                ModelResult.status = (int)PaymentSystemPaymentStatus.CanceledByTimeout;
            }

            return ModelResult;
        }

        public PaymentSystemPayment PaymentCancel(string id)
        {
            ClearErrorInfo();

            var payment = new UzumPayPaymentCancel()
            {
                payment_id = id,
                service_id = Setting.GetSysConfig("service_id").ToInt()
            };

            var result_request = SendRequest(payment, act_cancel);
            if (ErrorNo != 0)
                return null;

            if (result_request == null)
            {
                ErrorNo = 705731;
                ErrorDescription = "Ошибка в структуре ответа UzumPay";
                return null;
            }

            // Cancel replies are deserialized as UzumPayBaseResponse, so only error_code and
            // error_message are available here.
            var result = (UzumPayBaseResponse)result_request;
            if (result.error_code != 0)
            {
                ErrorNo = 705731;
                ErrorDescription = $"Ошибка UzumPay: {result.error_code}, {result.error_message}";

                return null;
            }

            // The cancel reply carries no payment state, so success is always reported as
            // CanceledByTimeout.
            return new PaymentSystemPayment() {
                id = id,
                status = (int)PaymentSystemPaymentStatus.CanceledByTimeout
            };
        }

        public PaymentSystemPayment PaymentStatusGet(string id)
        {
            ClearErrorInfo();

            var payment = new UzumPayPaymentStatusGet()
            {
                service_id = Setting.GetSysConfig("service_id").ToInt(),
                payment_id = id
            };

            var result_request = SendRequest(payment, act_payment);
            if (ErrorNo != 0)
                return null;

            if (result_request == null)
            {
                ErrorNo = 705731;
                ErrorDescription = "Ошибка в структуре ответа UzumPay";
                return null;
            }

            // With act_payment, SendRequest returns an UzumPayPaymentResponse, which matches this
            // cast.
            var result = (UzumPayPaymentResponse)result_request;
            if (result.error_code != 0)
            {
                ErrorNo = 705731;
                ErrorDescription = $"Ошибка UzumPay: {result.error_code}, {result.error_message}";

                return null;
            }

            var ModelResult = new PaymentSystemPayment();
            ModelResult.id = id;
            ModelResult.payment_system_id = (int)PaymentSystemsEnum.UzumPay;
            ModelResult.phone = result.client_phone_number;
            // The status strings are matched the same way as in PaymentAdd. An unmatched value
            // leaves status at its default.
            if (result.payment_status == UzumPayPaymentStatusEnum.Authenticated.ToString())
            {
                ModelResult.status = (int)PaymentSystemPaymentStatus.Success;
            }
            else if (result.payment_status == UzumPayPaymentStatusEnum.Pending.ToString())
            {
                ModelResult.status = (int)PaymentSystemPaymentStatus.InProgress;
            }
            else if (result.payment_status == UzumPayPaymentStatusEnum.Requested.ToString())
            {
                ModelResult.status = (int)PaymentSystemPaymentStatus.InProgress;
            }
            else if (result.payment_status == UzumPayPaymentStatusEnum.Cancelled.ToString())
            {
                ModelResult.status = (int)PaymentSystemPaymentStatus.Canceled;
            }
            else if (result.payment_status == UzumPayPaymentStatusEnum.Error.ToString())
            {
                ModelResult.status = (int)PaymentSystemPaymentStatus.CanceledConfirm;
            }
            else if (result.payment_status == UzumPayPaymentStatusEnum.Refunded.ToString())
            {
                ModelResult.status = (int)PaymentSystemPaymentStatus.CanceledByTimeout;
            }

            return ModelResult;
        }

        public bool SetFicalData(string id, long rec_id, string date, string fs,string url)
        {
            ClearErrorInfo();

            var payment = new UzumPaySetFiscalData()
            {
                payment_id = id,
                fiscal_url = url
            };
            var result_request = SendRequest(payment, act_set_fiscal);
            if (ErrorNo != 0)
                return false;

            if (result_request == null)
            {
                ErrorNo = 705731;
                ErrorDescription = "Ошибка в структуре ответа UzumPay";
                return false;
            }

            var result = (UzumPayBaseResponse)result_request;
            if (result.error_code != 0)
            {
                ErrorNo = 705731;
                ErrorDescription = $"Ошибка UzumPay: {result.error_code}, {result.error_message}";
                return false;
            }

            return true;
        }

        public bool CheckEnabled()
        {
            // Any is_enabled value other than 0 keeps the connector on.
            if (Setting.GetSysConfig("is_enabled").ToInt() == 0)
                return false;

            return true;
        }


    }
}
