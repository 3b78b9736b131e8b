using Newtonsoft.Json;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZenviLor.Persistents
{
    public static class VCRRequestListner
    {
        /// <summary>
        /// One shared listener serves Start, Stop and Restart. Check uses its own temporary
        /// instance so it does not disturb this one.
        /// </summary>
        public static HttpListener listener = new HttpListener();
        public static void Start()
        {
            try
            {
                // If adding the prefix or starting fails, only a message box is shown. No accept
                // is pending, so no requests are served until Restart succeeds.
                VCRRequestListner.listener.Prefixes.Add(Setting.GetSysConfig("vcr_api_url"));
                VCRRequestListner.listener.Start();
                // Only this one accept is issued. RequestCallback issues the next one when it
                // finishes, so a slow handler delays every later request.
                VCRRequestListner.listener.BeginGetContext(new AsyncCallback(RequestCallback), listener);
            }
            catch (Exception ex)
            {
                MessageBox.Show(new Error(705012, ex.Message).errdescription, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public static void Stop()
        {
            try
            {
                // All exceptions are ignored so that Restart always goes on to Start.
                listener.Stop();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Start adds the configured prefix again to the same listener's prefix collection.
        /// </summary>
        public static void Restart()
        {
            Stop();
            Start();
        }

        /// <summary>
        /// The listener is started and stopped at once just to see whether the prefix can be bound.
        /// Failures show a message box and return false.
        /// </summary>
        public static bool Check(string host)
        {
            HttpListener t = new HttpListener();
            try
            {
                t.Prefixes.Add(host);
                t.Start();
                t.Stop();
                return true;
            }
            catch (HttpListenerException exc)
            {
                // Error code 183 counts as success only when host is the configured vcr_api_url,
                // the same prefix Start registers. Any other host with this error is reported and
                // rejected.
                if (exc.ErrorCode == 183)
                {
                    if (Setting.GetSysConfig("vcr_api_url") == host)
                    {
                        return true;
                    }
                }
                MessageBox.Show(new Error(705012, exc.Message).errdescription, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception exc)
            {
                MessageBox.Show(new Error(705012, exc.Message).errdescription, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// A null input is returned unchanged.
        /// </summary>
        private static string MaskAuth(string text)
        {
            if (text == null)
            {
                return text;
            }
            // Every string-valued "auth" field is blanked, and the spacing around its colon is
            // normalised. For example, {"auth" : "abc"} becomes {"auth":"***"}. Non-string auth
            // values are left as they are.
            return Regex.Replace(text, "\"auth\"\\s*:\\s*\"[^\"]*\"", "\"auth\":\"***\"");
        }

        public static void RequestCallback(IAsyncResult ar) 
        {
            // The listener comes from AsyncState rather than the static field, so the re-arm at
            // the end targets the same instance that accepted this request.
            HttpListener listener_current = (HttpListener)ar.AsyncState;
            HttpListenerContext context;
            try
            {
                // EndGetContext throws once the listener has been stopped. Returning here without
                // re-arming is how the accept loop ends after Stop.
                context = listener_current.EndGetContext(ar);
            }
            catch (Exception)
            {
                return;
            }
            try
            {
            // Upper-casing makes the method comparison case-insensitive.
            string HttpMethod = context.Request.HttpMethod.ToUpper();
            string access_control_allow_origin;
            if (context.Request.Headers.AllKeys.Contains("Origin"))
            {
                access_control_allow_origin = context.Request.Headers["Origin"];
            }
            else
            {
                access_control_allow_origin = context.Request.UrlReferrer?.ToString();
            }
            if (access_control_allow_origin?.Substring(access_control_allow_origin.Length - 1) == "/")
            {
                access_control_allow_origin = access_control_allow_origin.Substring(0, access_control_allow_origin.Length - 1);
            }
            if (String.IsNullOrWhiteSpace(access_control_allow_origin))
            {
                // After this line the origin is never null or blank, so the ?? "" below never
                // applies.
                access_control_allow_origin = "https://webclient.example";
            }
            // A preflight gets only headers and an empty body. Authorization is the only custom
            // request header allowed.
            if (HttpMethod == "OPTIONS")
            {
                context.Response.AddHeader("Content-Type", "text/plain");
                context.Response.AddHeader("Access-Control-Allow-Methods", "GET, POST, PUT, DELETE, OPTIONS");
                context.Response.AddHeader("Access-Control-Allow-Headers", "Authorization");
                context.Response.AddHeader("Access-Control-Allow-Origin", access_control_allow_origin??"");
                context.Response.OutputStream.Close();
            }
            else if (HttpMethod == "POST")
            {
                String responseString = "";
                // The license check runs before the body is read. A non-null result is sent back
                // as the error result with ok false, and nothing else in the request is evaluated.
                var BlockPersistent_result = HashPersistent.CheckLicense();
                if (BlockPersistent_result == null)
                {
                    var app_log_is_exist = Directory.Exists(Setting.app_dir + @"\Logs");
                    // While system_work is set, every POST is refused with 704028 and the body is
                    // never read.
                    if (Setting.system_work)
                    {
                        Error error = new Error(704028, "");
                        responseString = JsonConvert.SerializeObject(new BaseResponseModel()
                        {
                            ok = false,
                            result = error
                        });
                    }
                    else
                    {
                        string indatastring;
                        // The request's declared ContentEncoding decodes the body, so a client
                        // that mislabels its charset produces a garbled body and likely a parse
                        // failure.
                        using (StreamReader reader = new StreamReader(context.Request.InputStream,
                                                     context.Request.ContentEncoding))
                        {
                            indatastring = reader.ReadToEnd();
                        }
                        if (app_log_is_exist)
                        {
                            // The raw body is logged only after MaskAuth, so credentials never
                            // reach json.txt in clear text. Logging happens only if the Logs
                            // folder already exists; it is never created here.
                            File.AppendAllText(Setting.app_dir + @"\Logs\" + "json" + ".txt", "\n========INPUT========\n" + MaskAuth(indatastring) + "\n");
                        }
                        try
                        {
                            // An empty body deserializes to null. Reading json.id then throws, and
                            // the catch at the end answers 703000 without an id.
                            BaseRequestModel json = JsonConvert.DeserializeObject<BaseRequestModel>(indatastring);
                            // A missing id also deserializes to 0, so requests must send a
                            // non-zero id. Rejections before authentication leave id out of the
                            // response.
                            if (json.id == 0)
                            {
                                Error error = new Error(703000, "");
                                if (app_log_is_exist)
                                {
                                    File.AppendAllText(Setting.app_dir + @"\Logs\" + "json" + ".txt", "ID ne mozhe byt null \n");
                                }
                                responseString = JsonConvert.SerializeObject(new BaseResponseModel()
                                {
                                    ok = false,
                                    result = error
                                });
                            }
                            else
                            {
                                if (json.jsonrpc != "2.0")
                                {
                                    Error error = new Error(703000, "");
                                    if (app_log_is_exist)
                                    {
                                        File.AppendAllText(Setting.app_dir + @"\Logs\" + "json" + ".txt", "jsonrpc dolzhen byt 2.0 \n");
                                    }
                                    responseString = JsonConvert.SerializeObject(new BaseResponseModel()
                                    {
                                        ok = false,
                                        result = error
                                    });
                                }
                                else if (json.auth != null && json.method != null)
                                {
                                    // The decoded auth must split on ':' into exactly two parts,
                                    // login and password. A value with no colon, or with a colon
                                    // inside the password, falls through to the 703000 branch
                                    // below.
                                    var authstring = json.auth.Base64Decode().Split(':');
                                    if (authstring.Length == 2)
                                    {

                                        Object error = null;
                                        Object res = null;

                                        var presist_user = new UsersPersistent();
                                        // Login returns 0 on failure. ErrorNo 0 then means there
                                        // is no specific reason, and generic 705000 is used.
                                        var user_id = presist_user.Login(authstring[0], authstring[1]);
                                        if (user_id == 0)
                                        {
                                            if (presist_user.ErrorNo == 0)
                                            {
                                                error = new Error(705000, "");
                                            }
                                            else
                                            {
                                                error = new Error(presist_user.ErrorNo, presist_user.ErrorDescription);
                                            }
                                        }
                                        else
                                        {
                                            User user = presist_user.GetById(user_id);
                                            if (user == null)
                                            {
                                                error = new Error(705000, "");
                                            }
                                            else
                                            {
                                                // Only the user with id 3 may call methods. Any
                                                // other authenticated user gets 705401, but the
                                                // CanWork check below can still overwrite that
                                                // error.
                                                if (user.id != 3)
                                                {
                                                    error = new Error(705401, "");
                                                }
                                            }

                                            int nError = 0;
                                            string sDesc = "";
                                            // CanWork runs even when the user check above has
                                            // already failed. If it fails, its error replaces the
                                            // user error, so the work-block reason takes
                                            // precedence in the response.
                                            if (!BlockPersistent.CanWork(ref nError, ref sDesc))
                                            {
                                                error = new Error(nError, sDesc);
                                            }


                                        }

                                        // Dispatch happens only when login, the user id check and
                                        // CanWork all passed. When an error is set, the response
                                        // below carries it instead of res.
                                        if (error == null)
                                        {
                                            // The method name is trimmed and lower-cased, so "
                                            // FM_Info" matches fm_info.
                                            var method_name = json.method.Trim().ToLower();
                                            FMPersistent FM_Persistent = null;
                                            ZReportPersistent ZReport_Persistent = null;
                                            switch (method_name)
                                            {
                                                case "fm_info":
                                                    FM_Persistent = new FMPersistent();
                                                    res = FM_Persistent.GetInfo();
                                                    if (FM_Persistent.ErrorNo != 0)
                                                    {
                                                        error = new Error(FM_Persistent.ErrorNo, FM_Persistent.ErrorDescription);
                                                    }
                                                    break;
                                                case "fm_check_status":
                                                    FM_Persistent = new FMPersistent();
                                                    res = FM_Persistent.GetInfo();
                                                    if (FM_Persistent.ErrorNo != 0)
                                                    {
                                                        error = new Error(FM_Persistent.ErrorNo, FM_Persistent.ErrorDescription);
                                                    }
                                                    else
                                                    {
                                                        Models.FM_Client.FM_GetInfo res1 = (Models.FM_Client.FM_GetInfo)res;

                                                        // Reaching the receipt limit is an error. Reaching
                                                        // the Z-report limit is an error only when no
                                                        // current Z-report is open, because an open one can
                                                        // still take receipts. On success, the raw info is
                                                        // returned.
                                                        if (res1.ReceiptCount == res1.ReceiptMaxCount)
                                                        {
                                                            error = new Error(704031, String.Format(ConstantsHelper.F_FISCAL_MEMORY_CLOSE_RECEIPT_COUNT, res1.ReceiptCount, res1.ReceiptMaxCount));
                                                        }
                                                        else if (res1.ZReportCount == res1.ZReportMaxCount)
                                                        {
                                                            ZReport_Persistent = new ZReportPersistent();
                                                            var current_z_report = ZReport_Persistent.GetCurrent();
                                                            if (current_z_report == null)
                                                            {
                                                                error = new Error(704032, String.Format(ConstantsHelper.F_FISCAL_MEMORY_CLOSE_RECEIPT_COUNT, res1.ZReportCount, res1.ZReportMaxCount));
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case "fm_get_overflow_info":
                                                    FM_Persistent = new FMPersistent();
                                                    res = FM_Persistent.GetInfo();
                                                    if (FM_Persistent.ErrorNo != 0)
                                                    {
                                                        error = new Error(FM_Persistent.ErrorNo, FM_Persistent.ErrorDescription);
                                                    }
                                                    else
                                                    {
                                                        var res1 = (Models.FM_Client.FM_GetInfo)res;


                                                        // The remaining receipt room is max minus count. For
                                                        // example, ReceiptMaxCount 1000 and ReceiptCount 940
                                                        // gives 60.
                                                        var result = new Models.FM_Client.GetOverflowInfo()
                                                        {
                                                            AvaialableUnsendReceiptCount = res1.ReceiptMaxCount - res1.ReceiptCount,

                                                        };

                                                        // With the Z-report limit reached, the one open
                                                        // report is the only room left. For example, max 10
                                                        // and count 10 gives 1 if a current report exists
                                                        // and 0 otherwise. Below the limit it is the plain
                                                        // difference: max 10 and count 7 gives 3.
                                                        if (res1.ZReportCount == res1.ZReportMaxCount)
                                                        {
                                                            ZReport_Persistent = new ZReportPersistent();
                                                            var current_z_report = ZReport_Persistent.GetCurrent();
                                                            if (current_z_report == null)
                                                            {
                                                                result.AvaialableZReportCount = 0;
                                                            }
                                                            else
                                                            {
                                                                result.AvaialableZReportCount = 1;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            result.AvaialableZReportCount = res1.ZReportMaxCount - res1.ZReportCount;
                                                        }

                                                        res = result;
                                                    }

                                                    break;
                                                // No Z-report check is made here, so this works even
                                                // when a receipt could not be added.
                                                case "receipt_qrcode_url_check":
                                                    if (json.parameters != null)
                                                    {
                                                        var object_take = JsonConvert.DeserializeObject<Models.FM_Client.QRCodeURLCheck>(json.parameters.ToString());
                                                        var presist_receipt = new ReceiptPersistent();
                                                        res = presist_receipt.CheckQRCodeUrl(object_take.QRCodeURL);
                                                        if (presist_receipt.ErrorNo != 0)
                                                        {
                                                            error = new Error(presist_receipt.ErrorNo, presist_receipt.ErrorDescription);
                                                        }
                                                        //Проверили статус чека, дабы не пробить потом второй раз.
                                                    }
                                                    else
                                                    {
                                                        // A missing parameters object is reported as 701003
                                                        // without calling the persistent layer.
                                                        error = new Error(701003, "parameters is empty");
                                                    }
                                                    break;
                                                case "receipt_add_sale":
                                                    ZReport_Persistent = new ZReportPersistent();
                                                    // Receipt-writing methods run only when
                                                    // ZReport_Persistent.Check passes. Otherwise its own
                                                    // error number and text are returned unchanged.
                                                    if (ZReport_Persistent.Check())
                                                    {

                                                        FM_Persistent = new FMPersistent();
                                                        if (json.parameters != null)
                                                        {
                                                            var object_take = JsonConvert.DeserializeObject<Models.FM_Client.Receipt>(json.parameters.ToString());
                                                            res = FM_Persistent.AddReceiptSale(object_take);
                                                            if (FM_Persistent.ErrorNo != 0)
                                                            {
                                                                error = new Error(FM_Persistent.ErrorNo, FM_Persistent.ErrorDescription);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            error = new Error(701003, "parameters is empty");
                                                        }
                                                    }
                                                    else
                                                        error = new Error(ZReport_Persistent.ErrorNo, ZReport_Persistent.ErrorDescription);
                                                    break;
                                                case "receipt_add_refund":
                                                    ZReport_Persistent = new ZReportPersistent();
                                                    if (ZReport_Persistent.Check())
                                                    {
                                                        FM_Persistent = new FMPersistent();
                                                        if (json.parameters != null)
                                                        {
                                                            var object_take = JsonConvert.DeserializeObject<Models.FM_Client.ReceiptRefund>(json.parameters.ToString());
                                                            res = FM_Persistent.AddReceiptRefund(object_take);
                                                            if (FM_Persistent.ErrorNo != 0)
                                                            {
                                                                error = new Error(FM_Persistent.ErrorNo, FM_Persistent.ErrorDescription);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            error = new Error(701003, "parameters is empty");
                                                        }
                                                    }
                                                    else
                                                        error = new Error(ZReport_Persistent.ErrorNo, ZReport_Persistent.ErrorDescription);
                                                    break;
                                                case "receipt_advance_add":
                                                    ZReport_Persistent = new ZReportPersistent();
                                                    if (ZReport_Persistent.Check())
                                                    {

                                                        FM_Persistent = new FMPersistent();
                                                        if (json.parameters != null)
                                                        {
                                                            var object_take = JsonConvert.DeserializeObject<Models.FM_Client.Receipt>(json.parameters.ToString());
                                                            res = FM_Persistent.AddAdvanceReceipt(object_take);
                                                            if (FM_Persistent.ErrorNo != 0)
                                                            {
                                                                error = new Error(FM_Persistent.ErrorNo, FM_Persistent.ErrorDescription);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            error = new Error(701003, "parameters is empty");
                                                        }
                                                    }
                                                    else
                                                        error = new Error(ZReport_Persistent.ErrorNo, ZReport_Persistent.ErrorDescription);
                                                    break;
                                                case "receipt_credit_add":
                                                    ZReport_Persistent = new ZReportPersistent();
                                                    if (ZReport_Persistent.Check())
                                                    {

                                                        FM_Persistent = new FMPersistent();
                                                        if (json.parameters != null)
                                                        {
                                                            var object_take = JsonConvert.DeserializeObject<Models.FM_Client.Receipt>(json.parameters.ToString());
                                                            res = FM_Persistent.AddCreditReceipt(object_take);
                                                            if (FM_Persistent.ErrorNo != 0)
                                                            {
                                                                error = new Error(FM_Persistent.ErrorNo, FM_Persistent.ErrorDescription);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            error = new Error(701003, "parameters is empty");
                                                        }
                                                    }
                                                    else
                                                        error = new Error(ZReport_Persistent.ErrorNo, ZReport_Persistent.ErrorDescription);
                                                    break;
                                                case "receipt_duplicate":
                                                    ZReport_Persistent = new ZReportPersistent();
                                                    if (ZReport_Persistent.Check())
                                                    {

                                                        if (json.parameters != null)
                                                        {
                                                            var presist_r = new ReceiptPersistent();
                                                            var object_take = JsonConvert.DeserializeObject<Models.FM_Client.ReceiptId>(json.parameters.ToString());
                                                            // Duplicate returns nothing, so a successful call
                                                            // answers ok true with a null result.
                                                            presist_r.Duplicate(object_take.id);
                                                            if (presist_r.ErrorNo != 0)
                                                            {
                                                                error = new Error(presist_r.ErrorNo, presist_r.ErrorDescription);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            error = new Error(701003, "parameters is empty");
                                                        }
                                                    }
                                                    else
                                                        error = new Error(ZReport_Persistent.ErrorNo, ZReport_Persistent.ErrorDescription);
                                                    break;
                                                case "receipt_get_info":
                                                    ZReport_Persistent = new ZReportPersistent();
                                                    if (ZReport_Persistent.Check())
                                                    {
                                                        if (json.parameters != null)
                                                        {
                                                            var obj_receipt = new ReceiptPersistent();
                                                            var object_take = JsonConvert.DeserializeObject<Models.FM_Client.ReceiptInfoGet>(json.parameters.ToString());
                                                            res = obj_receipt.GetInfoAPI(object_take);
                                                            if (obj_receipt.ErrorNo != 0)
                                                            {
                                                                error = new Error(obj_receipt.ErrorNo, obj_receipt.ErrorDescription);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            error = new Error(701003, "parameters is empty");
                                                        }
                                                    }
                                                    else
                                                        error = new Error(ZReport_Persistent.ErrorNo, ZReport_Persistent.ErrorDescription);
                                                    break;
                                                case "zreport_info_get":
                                                    PrinterStatusEnum printer_check = PrinterPersistent.IsPrinterOnline("");
                                                    // A status of 0 and OffLine are both refused with
                                                    // 704016. The break leaves the switch before any
                                                    // Z-report work or printing starts.
                                                    if ((int)printer_check == 0)
                                                    {
                                                        //Принтер выключен.
                                                        error = new Error(704016, "");
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        if(printer_check == PrinterStatusEnum.OffLine)
                                                        {
                                                            error = new Error(704016, "");
                                                            break;
                                                        }
                                                    }
                                                    
                                                    ZReport_Persistent = new ZReportPersistent();
                                                    if (ZReport_Persistent.Check())
                                                    {

                                                        FM_Persistent = new FMPersistent();

                                                        if (json.parameters != null)
                                                        {
                                                            var object_take = JsonConvert.DeserializeObject<Models.FM_Client.FM_ZReport_Info_Get>(json.parameters.ToString());
                                                            res = FM_Persistent.GetZReportById(object_take.id);
                                                        }
                                                        else
                                                        {
                                                            // Without parameters, id 0 is requested.
                                                            res = FM_Persistent.GetZReportById(0);
                                                        }

                                                        if (FM_Persistent.ErrorNo != 0)
                                                        {
                                                            error = new Error(FM_Persistent.ErrorNo, FM_Persistent.ErrorDescription);
                                                        }
                                                        else
                                                        {
                                                            // The report is printed only when it was fetched
                                                            // without error. The same object is also returned as
                                                            // the result.
                                                            var ph = new PrintPresistent();
                                                            ph.PrintZReportClose((Models.FM_Client.FM_ReportInfo)res);
                                                        }
                                                    }
                                                    else
                                                        error = new Error(ZReport_Persistent.ErrorNo, ZReport_Persistent.ErrorDescription);
                                                    break;
                                                case "zreport_close":
                                                    ZReport_Persistent = new ZReportPersistent();
                                                    if (ZReport_Persistent.Check())
                                                    {
                                                        FM_Persistent = new FMPersistent();
                                                        res = FM_Persistent.CloseZReport();
                                                        if (FM_Persistent.ErrorNo != 0)
                                                        {
                                                            error = new Error(FM_Persistent.ErrorNo, FM_Persistent.ErrorDescription);
                                                        }
                                                    }
                                                    else
                                                        error = new Error(ZReport_Persistent.ErrorNo, ZReport_Persistent.ErrorDescription);
                                                    break;
                                                case "zreport_open":
                                                    ZReport_Persistent = new ZReportPersistent();
                                                    if (ZReport_Persistent.Check())
                                                    {

                                                        FM_Persistent = new FMPersistent();
                                                        res = FM_Persistent.OpenZReport();
                                                        if (FM_Persistent.ErrorNo != 0)
                                                        {
                                                            error = new Error(FM_Persistent.ErrorNo, FM_Persistent.ErrorDescription);
                                                        }
                                                    }
                                                    else
                                                        error = new Error(ZReport_Persistent.ErrorNo, ZReport_Persistent.ErrorDescription);
                                                    break;
                                                case "payment_add":
                                                    // Payment methods skip both the Z-report check and
                                                    // the printer check.
                                                    if (json.parameters != null)
                                                    {
                                                        var presist_r = new PaymentSystemsPersistent();
                                                        var object_take = JsonConvert.DeserializeObject<Models.PaymentSystemPaymentAdd>(json.parameters.ToString());
                                                        res = presist_r.PaymentAdd(object_take);
                                                        if (presist_r.ErrorNo != 0)
                                                        {
                                                            error = new Error(presist_r.ErrorNo, presist_r.ErrorDescription);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        error = new Error(701003, "parameters is empty");
                                                    }
                                                    break;
                                                case "payment_cancel":
                                                    if (json.parameters != null)
                                                    {
                                                        var presist_r = new PaymentSystemsPersistent();
                                                        var object_take = JsonConvert.DeserializeObject<Models.PaymentSystemPaymentId>(json.parameters.ToString());
                                                        // Cancel returns nothing, so success answers ok true
                                                        // with a null result.
                                                        presist_r.PaymentCancel(object_take);
                                                        if (presist_r.ErrorNo != 0)
                                                        {
                                                            error = new Error(presist_r.ErrorNo, presist_r.ErrorDescription);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        error = new Error(701003, "parameters is empty");
                                                    }
                                                    break;
                                                case "payment_check":
                                                    if (json.parameters != null)
                                                    {
                                                        var presist_r = new PaymentSystemsPersistent();
                                                        var object_take = JsonConvert.DeserializeObject<Models.PaymentSystemPaymentId>(json.parameters.ToString());
                                                        res = presist_r.GetById(object_take.payment_id);
                                                        if (presist_r.ErrorNo != 0)
                                                        {
                                                            error = new Error(presist_r.ErrorNo, presist_r.ErrorDescription);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        error = new Error(701003, "parameters is empty");
                                                    }
                                                    break;
                                                default:
                                                    error = new Error(703000, "");
                                                    if (app_log_is_exist)
                                                    {
                                                        // This entry has no trailing newline, so the next
                                                        // log entry continues on the same line.
                                                        File.AppendAllText(Setting.app_dir + @"\Logs\" + "json" + ".txt", $"Metod neopredelen");
                                                    }
                                                    break;
                                            }

                                        }
                                        // Both outcomes echo the request id. Only responses from
                                        // this point on include it.
                                        if (error == null)
                                        {
                                            responseString = JsonConvert.SerializeObject(new BaseResponseModel()
                                            {
                                                id = json.id,
                                                ok = true,
                                                result = res
                                            });
                                        }
                                        else
                                        {
                                            responseString = JsonConvert.SerializeObject(new BaseResponseModel()
                                            {
                                                id = json.id,
                                                ok = false,
                                                result = error
                                            });
                                        }
                                    }
                                    else
                                    {
                                        // Reached when the decoded auth does not split into
                                        // exactly two parts. The masked body is logged alongside
                                        // the error text.
                                        var error = new Error(703000, "");
                                        if (app_log_is_exist)
                                        {
                                            File.AppendAllText(Setting.app_dir + @"\Logs\" + "json" + ".txt", $"{error.errdescription}\t" + MaskAuth(indatastring) + "\n");
                                        }
                                        responseString = JsonConvert.SerializeObject(new BaseResponseModel()
                                        {
                                            id = json.id,
                                            ok = false,
                                            result = error
                                        });
                                    }
                                }
                                else
                                {
                                    // Reached when auth or method is missing. No id is echoed in
                                    // this response.
                                    var error = new Error(703000, "");
                                    if (app_log_is_exist)
                                    {
                                        File.AppendAllText(Setting.app_dir + @"\Logs\" + "json" + ".txt", $"{error.errdescription}" + "\n");
                                    }
                                    responseString = JsonConvert.SerializeObject(new BaseResponseModel()
                                    {
                                        ok = false,
                                        result = error
                                    });
                                }
                            }

                        }
                        catch (Exception exc)
                        {
                            Error error = new Error(703000, "");
                            var errmsg = exc.Message;
                            if (exc.InnerException != null)
                            {
                                errmsg += "\ninner msg: " + exc.InnerException.Message+"\n";
                            }
                            if (app_log_is_exist)
                            {
                                File.AppendAllText(Setting.app_dir + @"\Logs\" + "json" + ".txt", errmsg + "\n");
                            }
                            responseString = JsonConvert.SerializeObject(new BaseResponseModel()
                            {
                                ok = false,
                                result = error
                            });
                        }
                    }
                }
                else
                {
                    responseString = JsonConvert.SerializeObject(new BaseResponseModel()
                    {
                        ok = false,
                        result = BlockPersistent_result
                    });
                }


                // ContentLength64 must be the byte count, not the character count. For example,
                // "é" is one character but two UTF-8 bytes.
                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(responseString);
                // A client that disconnects makes these writes throw. That is ignored so the
                // accept loop still re-arms.
                try
                {
                    context.Response.AddHeader("Content-Type", "text/plain");
                    context.Response.AddHeader("Access-Control-Allow-Methods", "GET, POST, PUT, DELETE, OPTIONS");
                    context.Response.AddHeader("Access-Control-Allow-Headers", "Authorization");
                    context.Response.AddHeader("Access-Control-Allow-Origin", access_control_allow_origin??"");
                    context.Response.ContentLength64 = buffer.Length;
                    context.Response.OutputStream.Write(buffer, 0, buffer.Length);
                    context.Response.OutputStream.Close();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Every method other than OPTIONS and POST gets a plain-text version string. This
                // also skips the license and login checks.
                string responseString = "Bravavio POS ZenviLor version: "+Setting.app_date_version;

                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(responseString);
                try
                {
                    context.Response.AddHeader("Content-Type", "text/plain");
                    context.Response.AddHeader("Access-Control-Allow-Methods", "GET, POST, PUT, DELETE, OPTIONS");
                    context.Response.AddHeader("Access-Control-Allow-Headers", "Authorization");
                    context.Response.AddHeader("Access-Control-Allow-Origin", access_control_allow_origin??"");
                    context.Response.ContentLength64 = buffer.Length;
                    context.Response.OutputStream.Write(buffer, 0, buffer.Length);
                    context.Response.OutputStream.Close();
                }
                catch (Exception)
                {
                }
            }

            }
            catch (Exception)
            {
            }

            try
            {
                // Re-arming here, after the response is written, is what keeps the server running.
                // Only one BeginGetContext is ever pending, so requests are handled strictly one
                // at a time. If the listener was stopped, this throws and the loop ends quietly
                // until Start is called again.
                listener_current.BeginGetContext(new AsyncCallback(RequestCallback), listener_current);
            }
            catch (Exception)
            {
            }
        }
    }
}
