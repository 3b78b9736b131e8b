using Newtonsoft.Json;
using ZenviLor.Global.Settings;
using ZenviLor.Interfaces;
using ZenviLor.Models;
using System;
using System.Dynamic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Client for the provider's merchant receipt API. Each operation is one POST of a JSON object
    /// holding a request id, a method name and parameters.
    /// </summary>
    public class PaymeGoPersistent : PaymentSystemsBasePersistent, IPaymentSystemsInterface
    {
        private string url { get; } = @"https://api.1987121.payme.uz/host/api/merchant/";
        private string act_create_receipt { get; } = "receipts.create";
        private string act_pay_receipt { get; } = "receipts.pay";
        private string act_sent_fiscal_data { get; } = "receipts.sent_fiscal_data";
        private string act_cancel_receipt { get; } = "receipts.cancel";
        private string act_get { get; } = "receipts.get";
        /// <summary>
        /// GetId returns this ofd_id.
        /// </summary>
        public PaymeGoPersistent() { ofd_id = "11011"; }
        /// <summary>
        /// Sends one method call and returns the parsed response, or null with ErrorNo set. It sets
        /// 705701 for an error body or an unreadable 200 body, and 705700 for a non-200 status, a
        /// transport failure or unparsable JSON. ErrorNo is only ever set here, never cleared, so
        /// callers that test it afterwards need it at 0 beforehand.
        /// </summary>
        private PaymeGoResponse SendRequest(object data, string action)
        {
            // A new client per call with a 60-second timeout. BaseAddress is the full endpoint, so
            // posting to "" reaches it.
            HttpClient httpClient = new HttpClient()
            {
                BaseAddress = new Uri(url),
                Timeout = TimeSpan.FromSeconds(60)
            };
            // This is process-wide: it changes the allowed protocols for every HTTPS connection in
            // the application, not just this client.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            httpClient.DefaultRequestHeaders.Accept.Clear();

            string login = Setting.GetSysConfig("ppc_login");
            string password = Setting.GetSysConfig("ppc_password");
            // Credentials are sent as "login:password" in the X-PAYME-APIKEY header, attached to
            // the content rather than to the client.
            string userinfopayme = login + ":" + password;

            // Random request id from 1 to 9999, since the upper bound of Next is exclusive. The
            // response id is never compared with it.
            int rnd_id = new Random().Next(1, 10000);
            PaymeGoRequest m_send = new PaymeGoRequest();
            m_send.id = rnd_id;
            m_send.method = action;
            m_send.parameters = data;

            string str_send = JsonConvert.SerializeObject(m_send) ?? "";
            StringContent content = new StringContent(str_send, Encoding.UTF8);
            // Cleared so the text/plain Content-Type that StringContent sets by default is
            // replaced with JSON.
            content.Headers.Clear();
            content.Headers.Add("Content-Type", "application/json; charset=utf-8");
            content.Headers.Add("X-PAYME-APIKEY", userinfopayme);

            HttpResponseMessage response = new HttpResponseMessage();

            string data0 = "";
            bool logdir_exist = System.IO.Directory.Exists(Setting.app_dir + Lang.logdir);
            try
            {
                // .Result blocks the calling thread until a response arrives or the timeout fires.
                response = httpClient.PostAsync("", content).Result;
                if ((int)response.StatusCode == 200)
                {
                    try
                    {
                        data0 = response.Content.ReadAsStringAsync().Result;
                    }
                    catch (Exception ex)
                    {
                        this.ErrorNo = 705701;
                        this.ErrorDescription = ex.Message;
                        if (logdir_exist)
                        {
                            System.IO.File.AppendAllText(Setting.app_dir + Lang.paymego_logfile, "Exception " + ex.Message + " " + url + ", send " + str_send + Environment.NewLine);
                        }
                        return null;
                    }

                    // This is a substring test: any body containing "result" anywhere goes on to
                    // parse as a success.
                    if (!data0.Contains(@"result"))
                    {
                        try
                        {
                            PaymeGoError paymeGoError = new PaymeGoError();
                            paymeGoError = JsonConvert.DeserializeObject<PaymeGoError>(data0);
                            this.ErrorNo = 705701;
                            this.ErrorDescription = String.Format(Lang.PaymegoMsgError, paymeGoError.error.code, paymeGoError.error.message);
                            if (logdir_exist)
                            {
                                System.IO.File.AppendAllText(Setting.app_dir + Lang.paymego_logfile, "Exception " + new Error(this.ErrorNo, this.ErrorDescription).errdescription + " ");
                            }
                            return null;
                        }
                        catch (Exception ex)
                        {
                            this.ErrorNo = 705700;
                            this.ErrorDescription = ex.Message;
                            if (logdir_exist)
                            {
                                System.IO.File.AppendAllText(Setting.app_dir + Lang.paymego_logfile, "Exception " + ex.Message + " " + url + ", send " + str_send + Environment.NewLine);
                            }
                            return null;
                        }
                    }

                    try
                    {
                        return JsonConvert.DeserializeObject<PaymeGoResponse>(data0);
                    }
                    catch (Exception ex)
                    {
                        this.ErrorNo = 705700;
                        this.ErrorDescription = ex.Message;

                        if (logdir_exist)
                        {
                            System.IO.File.AppendAllText(Setting.app_dir + Lang.paymego_logfile, "Exception " + ex.Message + " " + url + ", send " + str_send + Environment.NewLine);
                        }
                        return null;
                    }
                }
                else
                {
                    // A non-200 status falls through to the final return null.
                    this.ErrorNo = 705700;
                    this.ErrorDescription = String.Format(Lang.PaymegoHTTPError, response.StatusCode);
                    if (logdir_exist)
                    {
                        System.IO.File.AppendAllText(Setting.app_dir + Lang.paymego_logfile, String.Format("Exception {0} {1}, send {2}\r\n", new Error(this.ErrorNo, this.ErrorDescription), url, str_send));
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrorNo = 705700;
                this.ErrorDescription = ex.Message;
                if (logdir_exist)
                {
                    System.IO.File.AppendAllText(Setting.app_dir + Lang.paymego_logfile, String.Format("Exception {0} {1}, send {2}\r\n", new Error(this.ErrorNo, this.ErrorDescription), url, str_send));
                }
            }
            return null;
        }
        public string GetId()
        {
            return ofd_id;
        }
        /// <summary>
        /// Makes two calls: it creates a receipt for the amount, then pays it with the card token.
        /// The amount is passed through unchanged, in the same units stored locally.
        /// </summary>
        public PaymentSystemPayment PaymentAdd(PaymentSystemPaymentAdd model)
        {
            PaymeGoReceiptsCreate c_send = new PaymeGoReceiptsCreate()
            {
                account = new PaymeGoAccount()
                {
                    document = "TD0000000001"
                },
                amount = model.amount,
                detail = null,
                description = model.description
            };
            PaymeGoResponse c_result = SendRequest(c_send, act_create_receipt);
            if (this.ErrorNo != 0)
            {
                return null;
            }

            PaymeGoReceiptResult c_result_data;
            try
            {
                // The raw result is re-serialized and parsed into the typed receipt.
                c_result_data = JsonConvert.DeserializeObject<PaymeGoReceiptResult>(c_result.result?.ToString() ?? "");
            }
            catch (Exception ex)
            {
                this.ErrorNo = 705700;
                this.ErrorDescription = ex.Message;
                return null;
            }

            PaymeGoReceiptsPay p_send = new PaymeGoReceiptsPay()
            {
                id = c_result_data.receipt._id,
                token = model.token
            };
            PaymeGoResponse p_result = SendRequest(p_send, act_pay_receipt);
            if (this.ErrorNo != 0)
            {
                return null;
            }
            PaymeGoReceiptResult p_result_data;
            try
            {
                p_result_data = JsonConvert.DeserializeObject<PaymeGoReceiptResult>(p_result.result?.ToString() ?? "");
            }
            catch (Exception ex)
            {
                this.ErrorNo = 705700;
                this.ErrorDescription = ex.Message;
                return null;
            }

            PaymentSystemPayment result = new PaymentSystemPayment()
            {
                id = p_result_data.receipt._id,
                payment_system_id = (int)PaymentSystemsEnum.PaymeGo,
                phone = p_result_data.receipt.payer != null ? p_result_data.receipt.payer.phone : "",
            };

            // Provider state mapping: 0 becomes NotPaid; 1, 2, 3 and 30 become Paid; 4 becomes
            // Canceled; 21 becomes Refund; 50 becomes ReFundCancel; 20 becomes Error. Any other
            // state leaves status unassigned.
            int status = p_result_data.receipt.state;
            if (status == 0)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.NotPaid;
            }
            else if (status == 1 || status == 2 || status == 3 || status == 30)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Paid;
            }
            else if (status == 4)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Canceled;
            }
            else if (status == 21)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Refund;
            }
            else if (status == 50)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.ReFundCancel;
            }
            else if (status == 20)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Error;
            }
            return result;
        }
        /// <summary>
        /// Cancels by the provider's receipt id and maps the returned state the same way as
        /// PaymentAdd. ErrorNo is not cleared first, so it relies on a fresh instance.
        /// </summary>
        public PaymentSystemPayment PaymentCancel(string id)
        {
            PaymeGoReceiptId c_send = new PaymeGoReceiptId() { id = id };
            PaymeGoResponse c_result = SendRequest(c_send, act_cancel_receipt);
            if (this.ErrorNo != 0)
            {
                return null;
            }

            PaymeGoReceiptResult c_result_data;
            try
            {
                c_result_data = JsonConvert.DeserializeObject<PaymeGoReceiptResult>(c_result.result?.ToString() ?? "");
            }
            catch (Exception ex)
            {
                this.ErrorNo = 705700;
                this.ErrorDescription = ex.Message;
                return null;
            }

            PaymentSystemPayment result = new PaymentSystemPayment()
            {
                id = c_result_data.receipt._id
            };

            int status = c_result_data.receipt.state;
            if (status == 0)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.NotPaid;
            }
            else if (status == 1 || status == 2 || status == 3 || status == 30)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Paid;
            }
            else if (status == 4)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Canceled;
            }
            else if (status == 21)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Refund;
            }
            else if (status == 50)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.ReFundCancel;
            }
            else if (status == 20)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Error;
            }
            return result;
        }
        public PaymentSystemPayment PaymentStatusGet(string id)
        {
            // Cleared first, so the instance can be reused across calls.
            ClearErrorInfo();
            PaymeGoReceiptId c_send = new PaymeGoReceiptId() { id = id };
            PaymeGoResponse c_result = SendRequest(c_send, act_get);
            if (this.ErrorNo != 0)
            {
                return null;
            }

            PaymeGoReceiptResult c_result_data;
            try
            {
                c_result_data = JsonConvert.DeserializeObject<PaymeGoReceiptResult>(c_result.result?.ToString() ?? "");
            }
            catch (Exception ex)
            {
                this.ErrorNo = 705700;
                this.ErrorDescription = ex.Message;
                return null;
            }

            PaymentSystemPayment result = new PaymentSystemPayment()
            {
                id = c_result_data.receipt._id
            };
            int status = c_result_data.receipt.state;
            if (status == 0)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.NotPaid;
            }
            else if (status == 1 || status == 2 || status == 3 || status == 30)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Paid;
            }
            else if (status == 4)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Canceled;
            }
            else if (status == 21)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Refund;
            }
            else if (status == 50)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.ReFundCancel;
            }
            else if (status == 20)
            {
                result.status = (int)PaymentSystemsPaymentStatusEnum.Error;
            }
            return result;
        }
        /// <summary>
        /// Sends the fiscal details for a provider receipt id. The result depends only on ErrorNo;
        /// the response body is not inspected.
        /// </summary>
        public bool SetFicalData(string id, long rec_id, string date, string fs, string url)
        {
            PaymeGoFiscalParams p_send = new PaymeGoFiscalParams()
            {
                id = id,
                fiscal_data = new PaymeGoFiscalData()
                {
                    receipt_id = rec_id,
                    qr_code_url = url,
                    date = date,
                    fiscal_sign = fs
                }
            };
            SendRequest(p_send, act_sent_fiscal_data);

            if (this.ErrorNo != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Enabled unless the ppc_enabled setting reads as 0.
        /// </summary>
        public bool CheckEnabled()
        {
            if (Setting.GetSysConfig("ppc_enabled").ToInt() == 0)
            {
                return false;
            }
            return true;
        }
    }
}
