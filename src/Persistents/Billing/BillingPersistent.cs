using Newtonsoft.Json;
using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Models.Billing;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows.Forms;

namespace ZenviLor.Persistents.Billing
{
    public class BillingPersistent : BasePersistent
    {
        private string act_get_token { get; set; } = "get_token";
        private string act_add_receipt { get; set; } = "add_receipt";
        private string act_get_error_icps { get; set; } = "get_error_icps";
        /// <summary>
        /// Posts the object as JSON to the billing URL plus the action name. It returns the
        /// response's result member, or null. On an API error or a parse failure, ErrorNo is set to
        /// 705600 and the details go to ErrorDescription.
        /// </summary>
        private object SendRequest(object reuqest, string action)
        {
            // Cleared first because callers such as SendNotSyncedReceipts check ErrorNo right
            // after this call.
            ClearErrorInfo();

            string request_api = $"{Setting.billing_api_url}{action}";
            HttpClient client = new HttpClient { BaseAddress = new Uri(request_api), Timeout = new TimeSpan(0, 0, 60) };
            // This is process-wide: it applies to every later connection in the process, not just
            // this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;

            client.DefaultRequestHeaders.Accept.Clear();



            string str_body = JsonConvert.SerializeObject(reuqest);

            // Clearing the headers drops the default Content-Type. The vendor media type then goes
            // out under a header named Content.
            var result0 = new StringContent($"{str_body}", UnicodeEncoding.UTF8);

            result0.Headers.Clear();
            result0.Headers.Add("Content", "application/vnd.welvobex.v1+json");
            HttpResponseMessage response = new HttpResponseMessage();
            BillingResponse ret = null;
            {
                var task = client.PostAsync(string.Empty, result0);
                // Blocks on the task; the client's 60-second timeout bounds the wait.
                response = task.Result;

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        ret = JsonConvert.DeserializeObject<BillingResponse>(response.Content.ReadAsStringAsync().Result);

                        // A null error means success, though result may still be null.
                        if (ret.error == null)
                        {

                            return ret.result;


                        }
                        else
                        {
                            // Error code 60222 counts as success: its result is returned and
                            // ErrorNo stays 0.
                            if (ret.error.code == 60222)
                                return ret.result;

                            ErrorNo = 705600;

                            ErrorDescription = ret.error.ToString();
                            // Logging happens only if the log folder already exists; it is never
                            // created here.
                            if (System.IO.Directory.Exists($"{Setting.app_dir}\\log"))
                            {
                                System.IO.File.AppendAllText($"{Setting.app_dir}\\log\\err_billing.txt", $"\r\n{ret.error} >>URL>>{request_api}>>");
                            }
                           
                        }

                    }
                    catch (Exception ex)
                    {
                        ErrorNo = 705600;
                        ErrorDescription = ex.Message;
                        if (System.IO.Directory.Exists($"{Setting.app_dir}\\log"))
                        {
                            System.IO.File.AppendAllText($"{Setting.app_dir}\\log\\err_billing.txt", $"\r\n{ex.Message} URL>>{request_api}>>");
                        }
                    }

                }
            }
            // Reached when the status is not 200 or an error was recorded; callers get null.
            return default;


        }

        /// <summary>
        /// Returns the token value, or an empty string if the request or parsing fails. An empty
        /// token makes SendNotSyncedReceipts stop at once.
        /// </summary>
        private string GetToken()
        {
            string token = string.Empty;
            var billing_token_request = new BillingTokenRequest();

            object ret_token_f = SendRequest(billing_token_request, act_get_token);
            if (ret_token_f != null)
            {
                try
                {
                    // The result arrives as an untyped object, so it is turned back into JSON text
                    // and parsed again.
                    BillingTokenResponse ret_token = Newtonsoft.Json.JsonConvert.DeserializeObject<BillingTokenResponse>(ret_token_f.ToString());
                    token = ret_token.value;
                }
                catch (Exception ex)
                {
                    ErrorDescription = ex.Message;
                }
            }
            return token;
        }

        /// <summary>
        /// Builds up to limit receipts with is_sync = 0, in id order, from the stored JSON columns.
        /// Every receipt carries the given token.
        /// </summary>
        private BillingReceipt[] GetReceipts(string token, int limit = 10)
        {
            var receipts = new List<BillingReceipt>();

            string _sql = $@"SELECT * from {this.tbl_receipt} where `is_sync`=0 order by id limit {limit}";
            DataTable tbl_receipt = new DBConnect { SQL = _sql }.Select();
            if (tbl_receipt != null && tbl_receipt.Rows.Count > 0)
            {
                foreach (DataRow r in tbl_receipt.Rows)
                {
                    Models.FM_Print.Receipt receipt_print = JsonConvert.DeserializeObject<Models.FM_Print.Receipt>(r.Field<string>("receipt_json"));
                    Models.FM.ReceiptJSON receipt_resend = JsonConvert.DeserializeObject<Models.FM.ReceiptJSON>(r.Field<string>("receipt_resend"));

                    var rcp = new BillingReceipt
                    {
                        id = r.Field<string>("guid"),
                        zReportId = r.Field<long>("zreport_seq"),
                        fiscalSign = receipt_print.fiscal_sign.ToInt64(),
                        receiptNo = receipt_print.seq.ToInt64(),
                        isRefund = receipt_print.is_return,
                        dateTime = receipt_print.time,
                        tokenValue = token
                    };
                    if (rcp.isRefund == true)
                    {
                        Models.FM_Client.ReceiptRefund receipt_refund = JsonConvert.DeserializeObject<Models.FM_Client.ReceiptRefund>(r.Field<string>("receipt_return"));
                        if (receipt_refund.refund_info != null)
                        {
                            rcp.refundInfo = new Models.FM_Client.RefundInfo()
                            {
                                FiscalSign = receipt_refund.refund_info.FiscalSign,
                                DateTime = receipt_refund.refund_info.DateTime,
                                TerminalID = receipt_refund.refund_info.TerminalID,
                                ReceiptNo = receipt_refund.refund_info.ReceiptNo
                            };
                        }
                    }

                    var lst_pos = new List<BillingReceiptPosition>();
                    foreach (var i in receipt_resend.Items)
                    {
                        var bi = new BillingReceiptPosition()
                        {
                            name = i.Name,
                            barcode = i.Barcode,
                            icps = string.IsNullOrWhiteSpace(i.SPIC) ? "-" : i.SPIC,
                            label = string.IsNullOrWhiteSpace(i.Label) ? null : i.Label,
                            quantity = i.Amount,
                            amount = i.Price - i.Discount - i.Other,
                            vatAmount = i.VAT,
                            unit = i.Units
                        };
                        if (i.CommissionInfo != null)
                        {

                            bi.commissionTIN = i.CommissionInfo.TIN;
                            bi.commissionPINFL = i.CommissionInfo.PINFL;
                        }
                        if (!string.IsNullOrWhiteSpace(i.PackageCode))
                        {
                            bi.packageCode = i.PackageCode;
                        }
                        lst_pos.Add(bi);
                    }
                    rcp.items = lst_pos.ToArray();

                    var lst_pays = new List<BillingReceiptPayment>();
                    // Zero amounts are left out, so a receipt may carry card, cash, both or no
                    // payments. Card is type 2 and cash is type 1.
                    if (receipt_resend.ReceivedCard != 0)
                    {
                        var bi = new BillingReceiptPayment()
                        {
                            type = 2,
                            amount = receipt_resend.ReceivedCard
                        };
                        lst_pays.Add(bi);
                    }
                    if (receipt_resend.ReceivedCash != 0)
                    {
                        var bi = new BillingReceiptPayment()
                        {
                            type = 1,
                            amount = receipt_resend.ReceivedCash
                        };
                        lst_pays.Add(bi);
                    }
                    rcp.payments = lst_pays.ToArray();
                    receipts.Add(rcp);
                }
            }

            return receipts.ToArray();
        }
        /// <summary>
        /// Sends unsynced receipts in batches of 10 until none remain or one send fails. Each
        /// success is marked synced so the next query skips it.
        /// </summary>
        public void SendNotSyncedReceipts()
        {
            var token = GetToken();
            if (string.IsNullOrWhiteSpace(token)) return;

            bool isContinue = true;
            ReceiptPersistent rp = new ReceiptPersistent();
            while (isContinue)
            {




                var rcps = GetReceipts(token, 10);
                // The loop ends only on an empty batch or a failed send. Sent receipts must be
                // marked synced, or the same batch would be fetched again.
                if (rcps.Length == 0) { isContinue = false; break; }
                foreach (var rcp in rcps)
                {

                    var ret_receipt_f = SendRequest(rcp, act_add_receipt);

                    // Success is judged only by ErrorNo; the returned value is not used.
                    if (ErrorNo == 0)
                    {
                        rp.SetSync(rcp.id);
                    }
                    else
                    {
                        isContinue = false;
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Fetches the error ICPS list and adds the codes to bad_icps in one transaction. The
        /// last-fetch time is recorded on success.
        /// </summary>
        public void UpdateErrorICPS()
        {


            // Taken before the request, so the stored time marks when this fetch began.
            DateTime periodStart = DateTime.Now;


            BillingErrorICPSRequest request_billing = new BillingErrorICPSRequest();

            var ret_err_icps = SendRequest(request_billing, act_get_error_icps);
            if (ErrorNo == 0)
            {
                // Recorded only when the request succeeded.
                ZenviLor.Global.Settings.Setting.SetSysConfig("lasterroricps", periodStart.ToString(Setting.t_date_format));


            }

            if (ret_err_icps != null)
            {
                try
                {
                    BillingErrorICPSResponse[] ret_err_icps_result = Newtonsoft.Json.JsonConvert.DeserializeObject<BillingErrorICPSResponse[]>(ret_err_icps.ToString());
                    string str_load = string.Empty;
                    foreach (BillingErrorICPSResponse item in ret_err_icps_result)
                    {
                        // Single quotes are doubled so each code stays one SQL string literal. All
                        // inserts run as one batch and add rows; nothing is deleted here.
                        str_load += $"\r\nINSERT INTO {tbl_bad_icps} (icps) VALUES ('{item.icps?.Replace("'", "''")}'); \t";
                    }
                    if (!string.IsNullOrWhiteSpace(str_load))
                    {
                        DBConnect conn_local;
                        conn_local = new DBConnect();
                        conn_local.SQL = str_load;
                        conn_local.StartTransact();
                        conn_local.Execute();

                        conn_local.Commit();
                    }
                }
                catch (Exception ex)
                {
                    ErrorDescription = ex.Message;
                }


            }
        }
    }
}
