using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Models.FM;
using ZenviLor.Models.FM_Client;
using System.Net;
using System.IO;
using System.Threading;
using System.Net.Security;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Client for the fiscal module service. Every public call reports failure through
    /// ErrorNo/ErrorDescription from BasePersistent, so callers test ErrorNo != 0 and don't rely on
    /// the return value alone.
    /// </summary>
    class FMPersistent : BasePersistent {
        #region Properties
        private Recv_Error FMError { get; set; }
        #endregion

        #region private
        /// <summary>
        /// Posts one call of the form {method, parameters} to REV_API_URL with a client
        /// certificate. It returns the parsed reply, or null with ErrorNo set. ErrorNo is cleared
        /// first, so a zero ErrorNo afterwards means this request succeeded. Error numbers by
        /// stage: 702300 certificate file absent, 702301 certificate or handler setup failed,
        /// 702350 URL not configured, 702351 URL not parseable, 704000 transport failure or
        /// unmapped server error, 3000 reply not parseable, other 7040xx values for mapped server
        /// errors.
        /// </summary>
        private Recv_Model SendRequest(object _parameters, FM_MethodsEnum _FM_method) {
            this.ClearErrorInfo();
            X509Certificate2 X509Cert = null;
            // app_dir is joined by plain concatenation, so it has to end with a path separator.
            string path = Setting.app_dir + "Rev.pfx";
            if (!File.Exists(path)) {
                this.ErrorNo = 702300;
                // The description carries the full path that was looked for.
                this.ErrorDescription = path;
                return null;
            }
            try {
                // The certificate password is the six characters starting at index 3 of
                // ON_WORK_DATE. A value shorter than 9 characters throws inside this try and ends
                // as 702301.
                string Pass = Setting.GetSysConfig("ON_WORK_DATE").Substring(3, 6);
                X509Cert = new X509Certificate2(path, Pass);
            } catch (Exception ex) {
                string str = ex.Message;
                if (ex.InnerException != null)
                    str = ex.InnerException.Message;
                this.ErrorNo = 702301;
                this.ErrorDescription = str;
                return null;
            }
            WebRequestHandler webReqHandler = null;
            try {
                webReqHandler = new WebRequestHandler();
                // Manual means only the certificate added on the next line is offered to the
                // server.
                webReqHandler.ClientCertificateOptions = ClientCertificateOption.Manual;
                webReqHandler.ClientCertificates.Add(X509Cert);
            } catch (Exception ex) {
                this.ErrorNo = 702301;
                string str = ex.Message;
                if (ex.InnerException != null)
                    str = ex.InnerException.Message;
                this.ErrorDescription = str;
                return null;
            }
            string REV_API_URL = Setting.GetSysConfig("REV_API_URL");
            if (string.IsNullOrWhiteSpace(REV_API_URL)) {
                this.ErrorNo = 702350;
                return null;
            }
            HttpClient _client = null;
            try {
                _client = new HttpClient(webReqHandler){BaseAddress = new Uri(REV_API_URL)};
            } catch (Exception) {
                this.ErrorNo = 702351;
                return null;
            }
            _client.DefaultRequestHeaders.Accept.Clear();
            _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // Closing a Z-report is given 240 seconds and every other method 120 seconds. An
            // expired timeout surfaces as an exception from the send below and ends as 704000.
            if (_FM_method == FM_MethodsEnum.Api_CloseZReport)
                _client.Timeout = new TimeSpan(0, 0, 240);
            else
                _client.Timeout = new TimeSpan(0, 0, 120);
            Send_Model _FM_Data = new Send_Model(){method = FM_Methods.GetMethodStr(_FM_method), parameters = _parameters};
            // Placeholder only: it is either replaced by the send result or the method returns
            // before reading it.
            HttpResponseMessage response = new HttpResponseMessage();
            try {
                HttpContent content = new StringContent(JsonConvert.SerializeObject(_FM_Data), System.Text.Encoding.UTF8, "application/json");
                HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Post, _client.BaseAddress){Content = content};
                // .Result blocks the calling thread until the reply arrives or the timeout
                // expires. Exceptions from the task arrive wrapped in AggregateException, so they
                // reach the general catch.
                response = _client.SendAsync(requestMessage).Result;
            } catch (HttpRequestException ex) {
                this.ErrorNo = 704000;
                this.ErrorDescription = ex.InnerException.Message;
                return null;
            } catch (Exception ex) {
                this.ErrorNo = 704000;
                this.ErrorDescription = ex.Message;
                return null;
            }
            string json = "";
            try {
                // The HTTP status code is not examined. A non-success reply is still read and
                // judged by its body.
                json = response.Content.ReadAsStringAsync().Result;
            } catch (Exception ex) {
                this.ErrorNo = 704000;
                this.ErrorDescription = ex.Message;
                return null;
            }
            Recv_Model recvModel = null;
            try {
                // An empty body or a literal null deserializes to null. The following .error
                // access then throws into the general catch, giving 3000.
                recvModel = JsonConvert.DeserializeObject<Recv_Model>(json);
                // A reply carrying an error object always yields null. Some server codes also
                // record a persistent block through BlockPersistent.AddBlock, and the rest only
                // set ErrorNo. Only the default branch fills ErrorDescription, with the server's
                // code and message.
                if (recvModel.error != null) {
                    switch (recvModel.error.code) {
                        case 36886L:
                            this.ErrorNo = 704001;
                            BlockPersistent.AddBlock(704001L, "");
                            break;
                        case 36889L:
                            this.ErrorNo = 704002;
                            BlockPersistent.AddBlock(704002L, "");
                            break;
                        case 36892L:
                            this.ErrorNo = 704003;
                            BlockPersistent.AddBlock(704003L, "");
                            break;
                        case 36893L:
                            this.ErrorNo = 704004;
                            BlockPersistent.AddBlock(704004L, "");
                            break;
                        case 36894L:
                            this.ErrorNo = 704005;
                            BlockPersistent.AddBlock(704005L, "");
                            break;
                        case 36898L:
                            this.ErrorNo = 704009;
                            break;
                        case 36904L:
                            this.ErrorNo = 704006;
                            BlockPersistent.AddBlock(704012L, "");
                            break;
                        case 36907L:
                            this.ErrorNo = 704020;
                            break;
                        case 36909L:
                            this.ErrorNo = 704010;
                            break;
                        case 36911L:
                            this.ErrorNo = 704012;
                            break;
                        case 36912L:
                            this.ErrorNo = 704011;
                            break;
                        case 36913L:
                            this.ErrorNo = 704021;
                            break;
                        case 36914L:
                            this.ErrorNo = 704022;
                            break;
                        case 36915L:
                            this.ErrorNo = 704023;
                            break;
                        case 36917L:
                            this.ErrorNo = 704007;
                            break;
                        case 65534L:
                            this.ErrorNo = 704017;
                            BlockPersistent.AddBlock(704017L, "");
                            break;
                        default:
                            this.ErrorNo = 704000;
                            this.ErrorDescription = string.Format("Код: {0}\nСообщение: {1}", recvModel.error.code, recvModel.error.message);
                            break;
                    }
                    return null;
                }
                // Any successful reply lifts blocks 704001 and 704002 if they are recorded. Blocks
                // added for other codes are not lifted here.
                if (BlockPersistent.GetByErrCode(704001L) != null)
                    BlockPersistent.CloseBlock(704001L, "ACCESS_WRITE_ON");
                if (BlockPersistent.GetByErrCode(704002L) != null)
                    BlockPersistent.CloseBlock(704002L, "ACCESS_WRITE_ON");
            } catch (JsonException ex) {
                this.ErrorNo = 3000;
                // The inner message is preferred when Json.NET wraps one.
                this.ErrorDescription = ex.InnerException?.Message ?? ex.Message;
                return null;
            } catch (Exception ex) {
                this.ErrorNo = 3000;
                this.ErrorDescription = ex.Message;
                return null;
            }
            return recvModel;
        }
        #endregion

        #region API
        /// <summary>
        /// Null on any error; otherwise the result element is re-read as FM_GetInfo.
        /// </summary>
        public FM_GetInfo GetInfo() {
            Recv_Model response = this.SendRequest(null, FM_MethodsEnum.Api_GetInfo);
            return this.ErrorNo != 0 ? null : JsonConvert.DeserializeObject<FM_GetInfo>(response.result.ToString());
        }

        public FM_FiscalMemoryInfo GetFiscalMemoryInfo() {
            Recv_Model response = this.SendRequest(null, FM_MethodsEnum.Api_GetInfo);
            return this.ErrorNo != 0 ? null : JsonConvert.DeserializeObject<FM_FiscalMemoryInfo>(response.result.ToString());
        }

        /// <summary>
        /// Returns 0 on error, so 0 alone can't tell "no Z-reports" from a failed call; check
        /// ErrorNo.
        /// </summary>
        public long GetZReportCount() {
            Recv_Model response = this.SendRequest(null, FM_MethodsEnum.Api_GetZReportCount);
            return this.ErrorNo != 0 ? 0L : JsonConvert.DeserializeObject<Recv_Result_GetZReportCount>(response.result.ToString()).Count;
        }

        /// <summary>
        /// Opens a Z-report on the module and prints it without touching the local table. The
        /// returned id is the module's count plus one, while OpenZReport uses the count as it is.
        /// </summary>
        public FM_ZReport_Open_Close OpenZReportWithoutSave() {
            this.ClearErrorInfo();
            // Current time is rebuilt from the last server value, in milliseconds since 1900-01-01
            // UTC, plus stopwatch time since that value was taken. Example: lastMilliseconds
            // 3,600,000 with 500 ms elapsed gives 1900-01-01T01:00:00Z.
            DateTime from1899_today = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);
            // Seconds precision with a literal Z suffix.
            string _timestamp = from1899_today.ToString("yyyy-MM-ddTHH:mm:ssZ");
            this.SendRequest(new FM_Parametrs_Session() {
                Time = _timestamp
            }, FM_MethodsEnum.Api_OpenZReport);
            if (this.ErrorNo != 0)
                return null;
            // The module's current report is read back and printed. The open result is returned
            // even if that read sets ErrorNo.
            new PrintPresistent().PrintZReportOpen(this.GetZReport());
            long id = this.GetZReportCount() + 1L;
            return new FM_ZReport_Open_Close(){id = id, open_time = _timestamp, close_time = null};
        }

        /// <summary>
        /// Opens a Z-report on the module and marks the newest local zreport row as open. It
        /// requires a printer that is present and online, and a newest row with is_open 0;
        /// otherwise it sets 704100. is_open values used in this class: 0 not opened, 1 open, 2
        /// closed.
        /// </summary>
        public FM_ZReport_Open_Close OpenZReport() {
            // Printer checks run before the module is contacted, so nothing is opened there when
            // nothing could be printed.
            PrinterStatusEnum printerstatus = PrinterPersistent.IsPrinterOnline("");
            if (printerstatus == PrinterStatusEnum.NoDevice) {
                this.ErrorNo = 704016;
                return null;
            }
            if (printerstatus == PrinterStatusEnum.OffLine) {
                this.ErrorNo = 705020;
                return null;
            }
            DBConnect db = new DBConnect(null) {
                SQL = "SELECT is_open, id FROM " + tbl_zreport + " ORDER BY id DESC LIMIT 1"
            };
            DataTable _zreport = db.Select();
            // Exactly one row is expected; otherwise the database's error is passed on.
            if (_zreport != null && _zreport.Rows.Count == 1) {
                // Field<long> requires is_open to come back as a 64-bit integer; any other type
                // throws InvalidCastException.
                if (_zreport.Rows[0].Field<long>(0) == 0L) {
                    this.ClearErrorInfo();
                    DateTime from1899_today = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);
                    string _timestamp = from1899_today.ToString("yyyy-MM-ddTHH:mm:ssZ");
                    this.SendRequest(new FM_Parametrs_Session() {
                        Time = _timestamp
                    }, FM_MethodsEnum.Api_OpenZReport);
                    if (this.ErrorNo == 0) {
                        // The module's Z-report count after opening is taken as the new report's
                        // number and stored in v1.
                        long id = this.GetZReportCount();
                        // Hash input is number, timestamp and data_key joined with no separator.
                        // Example: number 12 and timestamp T give "12" + T + key.
                        string hash = StringExtension.MD5Hash(string.Format("{0}{1}{2}", id, _timestamp, HashPersistent.data_key));
                        if (db.StartTransact()) {
                            // The row updated is the one read above, matched by its own id, not by
                            // the new number.
                            db.SQL = string.Format("UPDATE {0} SET is_open = 1, v1 = {1}, v2 = '{2}', v3 = '{3}' WHERE id = {4};\r\n\r\n", tbl_zreport, id, _timestamp, hash, _zreport.Rows[0]["id"]);
                            db.Execute();
                            // The module already has the report open at this point. If the commit
                            // fails, the report stays open there while the local row keeps is_open
                            // 0.
                            if (db.Commit()) {
                                new PrintPresistent().PrintZReportOpenById(id);
                                return new FM_ZReport_Open_Close(){id = id, open_time = _timestamp, close_time = null};
                            }
                            this.ErrorNo = db.ErrorNo;
                            this.ErrorDescription = db.ErrorDescription;
                            return null;
                        }
                        this.ErrorNo = db.ErrorNo;
                        this.ErrorDescription = db.ErrorDescription;
                        return null;
                    }
                    return null;
                }
                this.ErrorNo = 704100;
                return null;
            }
            this.ErrorNo = db.ErrorNo;
            this.ErrorDescription = db.ErrorDescription;
            return null;
        }

        /// <summary>
        /// Closes the open Z-report on the module and sets the newest local row to is_open 2.
        /// Requires that row to have is_open 1; otherwise sets 704010.
        /// </summary>
        public FM_ZReport_Open_Close CloseZReport() {
            PrinterStatusEnum printerstatus = PrinterPersistent.IsPrinterOnline("");
            if (printerstatus == PrinterStatusEnum.NoDevice) {
                this.ErrorNo = 704016;
                return null;
            }
            if (printerstatus == PrinterStatusEnum.OffLine) {
                this.ErrorNo = 705020;
                return null;
            }
            DBConnect db = new DBConnect(null) {
                SQL = "SELECT is_open FROM " + tbl_zreport + " ORDER BY id DESC LIMIT 1"
            };
            DataTable _zreport = db.Select();
            if (_zreport != null && _zreport.Rows.Count == 1) {
                if (_zreport.Rows[0].Field<long>(0) == 1L) {
                    this.ClearErrorInfo();
                    // The current report is read before the close so its id and open time are
                    // available for the hash and the result.
                    ZReport currentZReport = new ZReportPersistent().GetCurrent();
                    DateTime from1899_today = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);
                    // Uses Setting.t_date_format, not the fixed layout used when opening, so open
                    // and close times can differ in format.
                    string _timestamp = from1899_today.ToString(Setting.t_date_format);
                    this.SendRequest(new FM_Parametrs_Session() {
                        Time = _timestamp
                    }, FM_MethodsEnum.Api_CloseZReport);
                    if (this.ErrorNo == 0) {
                        // Report info is fetched after the close, so the printout shows the closed
                        // report.
                        FM_ReportInfo zReportById = this.GetZReportById(currentZReport.id);
                        // Hash input is id, open time, close time and data_key joined with no
                        // separators.
                        string hash = StringExtension.MD5Hash(string.Format("{0}{1}{2}{3}", currentZReport.id, currentZReport.date_open, _timestamp, HashPersistent.data_key));
                        if (db.StartTransact()) {
                            db.SQL = string.Format("UPDATE {0} SET is_open = 2, close_time = '{1}', v2 = '{2}' WHERE id = {3};\r\n\r\n", tbl_zreport, _timestamp, hash, currentZReport.id);
                            db.Execute();
                            if (db.Commit()) {
                                new PrintPresistent().PrintZReportClose(zReportById);
                                return new FM_ZReport_Open_Close(){id = currentZReport.id, open_time = currentZReport.date_open, close_time = _timestamp};
                            }
                            this.ErrorNo = db.ErrorNo;
                            this.ErrorDescription = db.ErrorDescription;
                            return null;
                        }
                        this.ErrorNo = db.ErrorNo;
                        this.ErrorDescription = db.ErrorDescription;
                        return null;
                    }
                    return null;
                }
                this.ErrorNo = 704010;
                return null;
            }
            this.ErrorNo = db.ErrorNo;
            this.ErrorDescription = db.ErrorDescription;
            return null;
        }

        /// <summary>
        /// Closes whatever Z-report the module has open, with no local table update. Report info is
        /// read before the close request, so the returned close time is what the module reported
        /// before closing.
        /// </summary>
        public FM_ZReport_Open_Close CloseZReportWithOutSave() {
            DateTime from1899_today = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);
            string _timestamp = from1899_today.ToString(Setting.t_date_format);
            FM_ReportInfo zReport = this.GetZReportById(0L);
            if (this.ErrorNo != 0 || zReport == null)
                return null;
            this.SendRequest(new FM_Parametrs_Session() {
                Time = _timestamp
            }, FM_MethodsEnum.Api_CloseZReport);
            if (this.ErrorNo != 0)
                return null;
            new PrintPresistent().PrintZReportClose(zReport);
            return new FM_ZReport_Open_Close(){id = zReport.Number, open_time = zReport.OpenTime, close_time = zReport.CloseTime};
        }

        /// <summary>
        /// id 0 means the locally current Z-report. When there is none, the module is asked,
        /// without parameters, for its own current report. Any other id is sent as a report number.
        /// A result that can't be parsed gives 706000 and null.
        /// </summary>
        public FM_ReportInfo GetZReportById(long id = 0) {
            FM_MethodsEnum method_name = FM_MethodsEnum.Api_GetZReportInfo;
            FM_Parametrs_Session_Number parameters = null;
            if (id == 0L) {
                ZReport currentZReport = new ZReportPersistent().GetCurrent();
                if (currentZReport != null) {
                    method_name = FM_MethodsEnum.Api_GetZReportInfoByNumber;
                    parameters = new FM_Parametrs_Session_Number(){Number = currentZReport.id};
                }
            } else {
                method_name = FM_MethodsEnum.Api_GetZReportInfoByNumber;
                parameters = new FM_Parametrs_Session_Number(){Number = id};
            }
            Recv_Model response = this.SendRequest(parameters, method_name);
            FM_ReportInfo _zReport;
            if (this.ErrorNo == 0) {
                try {
                    _zReport = JsonConvert.DeserializeObject<FM_ReportInfo>(response.result.ToString());
                } catch (Exception ex) {
                    this.ErrorNo = 706000;
                    this.ErrorDescription = ex.Message + ex.InnerException?.Message;
                    _zReport = null;
                }
            } else
                return null;
            return _zReport;
        }

        /// <summary>
        /// Always asks the module for its current report, with no number.
        /// </summary>
        public FM_ReportInfo GetZReport() {
            FM_MethodsEnum method_name = FM_MethodsEnum.Api_GetZReportInfo;
            Recv_Model response = this.SendRequest(null, method_name);
            return this.ErrorNo != 0 ? null : JsonConvert.DeserializeObject<FM_ReportInfo>(response.result.ToString());
        }

        /// <summary>
        /// Sends the receipt as a sale and prints it. Nothing is stored locally and no Z-report or
        /// printer check is made.
        /// </summary>
        public void AddReceiptCorrection(ZenviLor.Models.FM_Client.Receipt model) {
            ReceiptPersistent objReceipt = new ReceiptPersistent();
            ReceiptModel receiptModel = objReceipt.Check(model);
            if (objReceipt.ErrorNo == 0) {
                Recv_Model response = this.SendRequest(new Send_Parameters_Receipt(){Receipt = receiptModel.fm_receipt}, FM_MethodsEnum.Api_SendSaleReceipt);
                if (this.ErrorNo != 0)
                    return;
                Recv_Result_SaleReceipt result = JsonConvert.DeserializeObject<Recv_Result_SaleReceipt>(response.result.ToString());
                string guid = Guid.NewGuid().ToString();
                receiptModel.print_receipt.terminal_id = result.TerminalID;
                receiptModel.print_receipt.qr_code_url = result.QRCodeURL;
                receiptModel.print_receipt.fiscal_sign = result.FiscalSign;
                string str1 = JsonConvert.SerializeObject(receiptModel.client_receipt);
                string str2 = JsonConvert.SerializeObject(receiptModel.fm_receipt);
                string str3 = JsonConvert.SerializeObject(receiptModel.print_receipt);
                new PrintPresistent().PrintReceipt(receiptModel.print_receipt);
            } else {
                this.ErrorNo = objReceipt.ErrorNo;
                this.ErrorDescription = objReceipt.ErrorDescription;
            }
        }

        /// <summary>
        /// Sale flow, in order: printer checks; current Z-report, auto-opened only when
        /// OPEN_ZREP_AUTO is "1" (else 704101); receipt validation; module call; local insert in a
        /// transaction; print; payment linkage. Each failing step returns null with ErrorNo set,
        /// and no later step runs.
        /// </summary>
        public ReceiptInfoAPI AddReceiptSale(ZenviLor.Models.FM_Client.Receipt model) {
            PrinterStatusEnum printerstatus = PrinterPersistent.IsPrinterOnline("");
            if (printerstatus == PrinterStatusEnum.NoDevice) {
                this.ErrorNo = 704016;
                return null;
            }
            if (printerstatus == PrinterStatusEnum.OffLine) {
                this.ErrorNo = 705020;
                return null;
            }
            // On a COM printer a blank feed is written first. A failing write stops the sale
            // before anything reaches the module.
            if (PrinterPersistent.IsComPrinter) {
                PrintPresistent print = new PrintPresistent();
                print.PrintText(string.Format("\r\n\r\n"));
                if (print.ErrorNo != 0) {
                    this.ErrorNo = print.ErrorNo;
                    this.ErrorDescription = print.ErrorDescription;
                    return null;
                }
            }
            long id = 0L;
            ZReportPersistent objZReport = new ZReportPersistent();
            objZReport.Check();
            if (objZReport.ErrorNo != 0) {
                this.ErrorNo = objZReport.ErrorNo;
                this.ErrorDescription = objZReport.ErrorDescription;
                return null;
            }
            ZReport zReport = objZReport.GetCurrent();
            if (objZReport.ErrorNo != 0) {
                this.ErrorNo = objZReport.ErrorNo;
                this.ErrorDescription = objZReport.ErrorDescription;
                return null;
            }
            if (zReport == null) {
                if (Setting.GetSysConfig("OPEN_ZREP_AUTO") != "1") {
                    this.ErrorNo = 704101;
                    return null;
                }
                FM_ZReport_Open_Close zReportOpenClose = this.OpenZReport();
                if (zReportOpenClose == null)
                    return null;
                id = zReportOpenClose.id;
                // Pauses 1.5 seconds after auto-opening, before the receipt is sent.
                Thread.Sleep(1500);
            } else
                id = zReport.id;
            ReceiptPersistent objReceipt = new ReceiptPersistent();
            // Type codes set before validation: Sale 0, Refund -1, Advance 1, Credit 2.
            model.type_int = 0;
            model.type_str = "Sale";
            ReceiptModel receiptModel = objReceipt.Check(model);
            if (objReceipt.ErrorNo != 0) {
                this.ErrorNo = objReceipt.ErrorNo;
                this.ErrorDescription = objReceipt.ErrorDescription;
                return null;
            }
            // From here the receipt is registered on the module. A failure after this point leaves
            // it registered there with no local row.
            Recv_Model response = this.SendRequest(new Send_Parameters_Receipt(){Receipt = receiptModel.fm_receipt}, FM_MethodsEnum.Api_SendSaleReceipt);
            if (this.ErrorNo != 0)
                return null;
            Recv_Result_SaleReceipt result = JsonConvert.DeserializeObject<Recv_Result_SaleReceipt>(response.result.ToString());
            // The guid is the local receipt key. It is returned to the caller through GetInfoAPI
            // and passed to the payment system.
            string guid = Guid.NewGuid().ToString();
            receiptModel.print_receipt.terminal_id = result.TerminalID;
            receiptModel.print_receipt.qr_code_url = result.QRCodeURL;
            receiptModel.print_receipt.fiscal_sign = result.FiscalSign;
            receiptModel.print_receipt.seq = result.ReceiptSeq;
            DBConnect db = new DBConnect(null);
            string str4 = JsonConvert.SerializeObject(receiptModel.client_receipt);
            string str5 = JsonConvert.SerializeObject(receiptModel.fm_receipt);
            string str6 = JsonConvert.SerializeObject(receiptModel.print_receipt);
            string s = string.Format("{0}{1}{2}{3}{4}", guid, id, str4, str5, str6);
            // Hash input is the plain concatenation, in this order, of: guid, Z-report id, the
            // three serialized receipts, QR URL, fiscal sign, sequence, terminal id, receipt time
            // and data_key. Any change to a serialized model or to the order changes the stored
            // hash.
            string hash = StringExtension.MD5Hash(s + result.QRCodeURL + result.FiscalSign + result.ReceiptSeq + result.TerminalID + receiptModel.fm_receipt.Time + HashPersistent.data_key);
            // Text values go through EscapeStr before being placed between quotes.
            db.SQL = "INSERT INTO " + tbl_receipt + " (guid, zreport, data_receipt, data_receipt_fm, data_receipt_print\r\n               ,v1, v2, v3, v4, v5, tstamp, v6)\r\n            VALUES " + string.Format("('{0}', '{1}', '{2}', '{3}', '{4}'\r\n                ,'{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}');\r\n\r\n", guid, id, receiptModel.print_receipt.type_int, StringExtension.EscapeStr(str4), StringExtension.EscapeStr(str5), StringExtension.EscapeStr(str6), StringExtension.EscapeStr(result.QRCodeURL), StringExtension.EscapeStr(result.FiscalSign), result.ReceiptSeq, StringExtension.EscapeStr(result.TerminalID), receiptModel.fm_receipt.Time, hash);
            if (db.StartTransact()) {
                db.Execute();
                if (db.ErrorNo == 0) {
                    if (db.Commit()) {
                        // Printing happens only after the commit, so every receipt printed here
                        // has its local row.
                        new PrintPresistent().PrintReceipt(receiptModel.print_receipt);
                        // Only the first payment with a non-empty payment_id receives fiscal data.
                        foreach (ReceiptPayment payment in model.payments) {
                            if (!string.IsNullOrWhiteSpace(payment.payment_id)) {
                                new PaymentSystemsPersistent().PaymentSetFiscalData(new PaymentSystemPaymentSetFiscalData(){id = payment.payment_id, receipt = guid});
                                break;
                            }
                        }
                        return new ReceiptPersistent().GetInfoAPI(new ReceiptInfoGet(){Id = guid});
                    }
                    this.ErrorNo = db.ErrorNo;
                    this.ErrorDescription = db.ErrorDescription;
                    return null;
                }
                this.ErrorNo = db.ErrorNo;
                this.ErrorDescription = db.ErrorDescription;
                return null;
            }
            this.ErrorNo = db.ErrorNo;
            this.ErrorDescription = db.ErrorDescription;
            return null;
        }

        /// <summary>
        /// Same flow as AddReceiptSale, but sends a refund receipt with the original receipt's
        /// details attached and does no payment linkage.
        /// </summary>
        public ReceiptInfoAPI AddReceiptRefund(ZenviLor.Models.FM_Client.ReceiptRefund model) {
            PrinterStatusEnum printerstatus = PrinterPersistent.IsPrinterOnline("");
            if (printerstatus == PrinterStatusEnum.NoDevice) {
                this.ErrorNo = 704016;
                return null;
            }
            if (printerstatus == PrinterStatusEnum.OffLine) {
                this.ErrorNo = 705020;
                return null;
            }
            if (PrinterPersistent.IsComPrinter) {
                PrintPresistent print = new PrintPresistent();
                print.PrintText(string.Format("\r\n\r\n"));
                if (print.ErrorNo != 0) {
                    this.ErrorNo = print.ErrorNo;
                    this.ErrorDescription = print.ErrorDescription;
                    return null;
                }
            }
            long id = 0L;
            ZReportPersistent objZReport = new ZReportPersistent();
            objZReport.Check();
            if (objZReport.ErrorNo != 0) {
                this.ErrorNo = objZReport.ErrorNo;
                this.ErrorDescription = objZReport.ErrorDescription;
                return null;
            }
            ZReport zReport = objZReport.GetCurrent();
            if (objZReport.ErrorNo != 0) {
                this.ErrorNo = objZReport.ErrorNo;
                this.ErrorDescription = objZReport.ErrorDescription;
                return null;
            }
            if (zReport == null) {
                if (Setting.GetSysConfig("OPEN_ZREP_AUTO") != "1") {
                    this.ErrorNo = 704101;
                    return null;
                }
                FM_ZReport_Open_Close zReportOpenClose = this.OpenZReport();
                if (zReportOpenClose == null)
                    return null;
                id = zReportOpenClose.id;
                Thread.Sleep(1500);
            } else
                id = zReport.id;
            ReceiptPersistent objReceipt = new ReceiptPersistent();
            model.type_int = -1;
            model.type_str = "Refund";
            ReceiptModel receiptModel = objReceipt.Check(model);
            if (objReceipt.ErrorNo != 0) {
                this.ErrorNo = objReceipt.ErrorNo;
                this.ErrorDescription = objReceipt.ErrorDescription;
                return null;
            }
            ZenviLor.Models.FM.ReceiptRefund receiptFM = new ZenviLor.Models.FM.ReceiptRefund(receiptModel.fm_receipt);
            // Refund details come from the explicit fields when no QR URL is given, otherwise from
            // the parsed QR URL. When refund_info is absent, or the parser returns null, the
            // refund is sent without RefundInfo.
            if (model.refund_info != null) {
                if (string.IsNullOrWhiteSpace(model.refund_info.QRCodeURL)) {
                    // The explicit date is sent formatted as dd.MM.yyyy HH:mm:ss.
                    receiptFM.RefundInfo = new ZenviLor.Models.FM.ReceiptRefundInfo() { FiscalSign = model.refund_info.FiscalSign,
                        ReceiptSeq = model.refund_info.ReceiptNo,
                        TerminalID = model.refund_info.TerminalID,
                        DateTime = model.refund_info.DateTime.ToString("dd.MM.yyyy HH:mm:ss")
                    };
                } else {
                    // The parsed map must hold the keys fiscalSign, fn, i and t; a missing key
                    // throws KeyNotFoundException.
                    Dictionary<string, string> qr_values = new ReceiptPersistent().ParseQRCodeUrl(model.refund_info.QRCodeURL);
                    if (qr_values != null) {
                        receiptFM.RefundInfo = new ZenviLor.Models.FM.ReceiptRefundInfo() {
                            FiscalSign = qr_values["fiscalSign"],
                            ReceiptSeq = qr_values["fn"],
                            TerminalID = qr_values["i"],
                            DateTime = qr_values["t"]
                        };
                    }
                }
            }
            Recv_Model response = this.SendRequest(new Send_Parameters_Receipt(){Receipt = receiptFM}, FM_MethodsEnum.Api_SendRefundReceipt);
            if (this.ErrorNo != 0)
                return null;
            Recv_Result_SaleReceipt result = JsonConvert.DeserializeObject<Recv_Result_SaleReceipt>(response.result.ToString());
            string guid = Guid.NewGuid().ToString();
            receiptModel.print_receipt.terminal_id = result.TerminalID;
            receiptModel.print_receipt.qr_code_url = result.QRCodeURL;
            receiptModel.print_receipt.fiscal_sign = result.FiscalSign;
            receiptModel.print_receipt.seq = result.ReceiptSeq;
            // is_return marks the printout as a refund.
            receiptModel.print_receipt.is_return = true;
            DBConnect db = new DBConnect(null);
            string str1 = JsonConvert.SerializeObject(receiptModel.client_receipt);
            // The stored module receipt is the refund wrapper including RefundInfo. The hash below
            // still takes the time from receiptModel.fm_receipt.
            string str2 = JsonConvert.SerializeObject(receiptFM);
            string str3 = JsonConvert.SerializeObject(receiptModel.print_receipt);
            string s = string.Format("{0}{1}{2}{3}{4}", guid, id, str1, str2, str3);
            string hash = StringExtension.MD5Hash(s + result.QRCodeURL + result.FiscalSign + result.ReceiptSeq + result.TerminalID + receiptModel.fm_receipt.Time + HashPersistent.data_key);
            db.SQL = "INSERT INTO " + tbl_receipt + " (guid, zreport, data_receipt, data_receipt_fm, data_receipt_print\r\n               ,v1, v2, v3, v4, v5, tstamp, v6)\r\n            VALUES " + string.Format("('{0}', '{1}', '{2}', '{3}', '{4}'\r\n                ,'{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}');\r\n\r\n", guid, id, receiptModel.print_receipt.type_int, StringExtension.EscapeStr(str1), StringExtension.EscapeStr(str2), StringExtension.EscapeStr(str3), StringExtension.EscapeStr(result.QRCodeURL), StringExtension.EscapeStr(result.FiscalSign), result.ReceiptSeq, StringExtension.EscapeStr(result.TerminalID), receiptModel.fm_receipt.Time, hash);
            if (db.StartTransact()) {
                db.Execute();
                if (db.ErrorNo == 0) {
                    if (db.Commit()) {
                        new PrintPresistent().PrintReceipt(receiptModel.print_receipt);
                        return new ReceiptPersistent().GetInfoAPI(new ReceiptInfoGet(){Id = guid});
                    }
                    this.ErrorNo = db.ErrorNo;
                    this.ErrorDescription = db.ErrorDescription;
                    return null;
                }
                this.ErrorNo = db.ErrorNo;
                this.ErrorDescription = db.ErrorDescription;
                return null;
            }
            this.ErrorNo = db.ErrorNo;
            this.ErrorDescription = db.ErrorDescription;
            return null;
        }

        /// <summary>
        /// Advance receipt: same flow as a sale, gated by LICENSE_FN_ALLOW_ADVANCE. The module
        /// result is used only for its terminal id, so no QR URL, fiscal sign or sequence is stored
        /// or printed, and only the guid is returned.
        /// </summary>
        public ReceiptId AddAdvanceReceipt(ZenviLor.Models.FM_Client.Receipt model) {
            PrinterStatusEnum printerstatus = PrinterPersistent.IsPrinterOnline("");
            if (printerstatus == PrinterStatusEnum.NoDevice) {
                this.ErrorNo = 704016;
                return null;
            }
            if (printerstatus == PrinterStatusEnum.OffLine) {
                this.ErrorNo = 705020;
                return null;
            }
            if (PrinterPersistent.IsComPrinter) {
                PrintPresistent print = new PrintPresistent();
                print.PrintText(string.Format("\r\n\r\n"));
                if (print.ErrorNo != 0) {
                    this.ErrorNo = print.ErrorNo;
                    this.ErrorDescription = print.ErrorDescription;
                    return null;
                }
            }
            // A setting that converts to 0 gives 704039 before any Z-report is opened.
            if (StringExtension.ToInt(Setting.GetSysConfig("LICENSE_FN_ALLOW_ADVANCE")) == 0) {
                this.ErrorNo = 704039;
                return null;
            }
            long id = 0L;
            ZReportPersistent objZReport = new ZReportPersistent();
            objZReport.Check();
            if (objZReport.ErrorNo != 0) {
                this.ErrorNo = objZReport.ErrorNo;
                this.ErrorDescription = objZReport.ErrorDescription;
                return null;
            }
            ZReport zReport = objZReport.GetCurrent();
            if (objZReport.ErrorNo != 0) {
                this.ErrorNo = objZReport.ErrorNo;
                this.ErrorDescription = objZReport.ErrorDescription;
                return null;
            }
            if (zReport == null) {
                if (Setting.GetSysConfig("OPEN_ZREP_AUTO") != "1") {
                    this.ErrorNo = 704101;
                    return null;
                }
                FM_ZReport_Open_Close zReportOpenClose = this.OpenZReport();
                if (zReportOpenClose == null)
                    return null;
                id = zReportOpenClose.id;
                Thread.Sleep(1500);
            } else
                id = zReport.id;
            ReceiptPersistent objReceipt = new ReceiptPersistent();
            model.type_int = 1;
            model.type_str = "Advance";
            ReceiptModel receiptModel = objReceipt.Check(model);
            if (objReceipt.ErrorNo != 0) {
                this.ErrorNo = objReceipt.ErrorNo;
                this.ErrorDescription = objReceipt.ErrorDescription;
                return null;
            }
            Recv_Model response = this.SendRequest(new Send_Parameters_Receipt(){Receipt = receiptModel.fm_receipt}, FM_MethodsEnum.Api_SendAdvanceReceipt);
            if (this.ErrorNo != 0)
                return null;
            Recv_Result_AdvanceReceipt result = JsonConvert.DeserializeObject<Recv_Result_AdvanceReceipt>(response.result.ToString());
            string guid = Guid.NewGuid().ToString();
            receiptModel.print_receipt.terminal_id = result.TerminalID;
            // type_int is set on the printout after the module call, so the printout and the
            // stored row carry type 1.
            receiptModel.print_receipt.type_int = 1;
            DBConnect db = new DBConnect(null);
            string str1 = JsonConvert.SerializeObject(receiptModel.client_receipt);
            string str2 = JsonConvert.SerializeObject(receiptModel.fm_receipt);
            string str3 = JsonConvert.SerializeObject(receiptModel.print_receipt);
            string s = string.Format("{0}{1}{2}{3}{4}", guid, id, str1, str2, str3);
            // Hash covers fewer fields than for a sale: no QR URL, fiscal sign or sequence.
            string hash = StringExtension.MD5Hash(s + result.TerminalID + receiptModel.fm_receipt.Time + HashPersistent.data_key);
            db.SQL = "INSERT INTO " + tbl_receipt + " (guid, zreport, data_receipt, data_receipt_fm, data_receipt_print\r\n                ,v2, v4, tstamp, v7)\r\n            VALUES " + string.Format("('{0}', '{1}', '{2}', '{3}', '{4}',\r\n                '{5}', '{6}', '{7}', '{8}');\r\n\r\n", guid, id, receiptModel.print_receipt.type_int, StringExtension.EscapeStr(str1), StringExtension.EscapeStr(str2), StringExtension.EscapeStr(str3), StringExtension.EscapeStr(result.TerminalID), receiptModel.fm_receipt.Time, hash);
            if (db.StartTransact()) {
                db.Execute();
                if (db.ErrorNo == 0) {
                    if (db.Commit()) {
                        new PrintPresistent().PrintReceipt(receiptModel.print_receipt);
                        return new ReceiptId() { id = guid };
                    }
                    this.ErrorNo = db.ErrorNo;
                    this.ErrorDescription = db.ErrorDescription;
                    return null;
                }
                this.ErrorNo = db.ErrorNo;
                this.ErrorDescription = db.ErrorDescription;
                return null;
            }
            this.ErrorNo = db.ErrorNo;
            this.ErrorDescription = db.ErrorDescription;
            return null;
        }

        /// <summary>
        /// Credit receipt: same flow as the advance receipt, with type 2, and gated by the same
        /// LICENSE_FN_ALLOW_ADVANCE setting.
        /// </summary>
        public ReceiptId AddCreditReceipt(ZenviLor.Models.FM_Client.Receipt model) {
            PrinterStatusEnum printerstatus = PrinterPersistent.IsPrinterOnline("");
            if (printerstatus == PrinterStatusEnum.NoDevice) {
                this.ErrorNo = 704016;
                return null;
            }
            if (printerstatus == PrinterStatusEnum.OffLine) {
                this.ErrorNo = 705020;
                return null;
            }
            if (PrinterPersistent.IsComPrinter) {
                PrintPresistent print = new PrintPresistent();
                print.PrintText(string.Format("\r\n\r\n"));
                if (print.ErrorNo != 0) {
                    this.ErrorNo = print.ErrorNo;
                    this.ErrorDescription = print.ErrorDescription;
                    return null;
                }
            }
            if (StringExtension.ToInt(Setting.GetSysConfig("LICENSE_FN_ALLOW_ADVANCE")) == 0) {
                this.ErrorNo = 704039;
                return null;
            }
            long id = 0L;
            ZReportPersistent objZReport = new ZReportPersistent();
            objZReport.Check();
            if (objZReport.ErrorNo != 0) {
                this.ErrorNo = objZReport.ErrorNo;
                this.ErrorDescription = objZReport.ErrorDescription;
                return null;
            }
            ZReport zReport = objZReport.GetCurrent();
            if (objZReport.ErrorNo != 0) {
                this.ErrorNo = objZReport.ErrorNo;
                this.ErrorDescription = objZReport.ErrorDescription;
                return null;
            }
            if (zReport == null) {
                if (Setting.GetSysConfig("OPEN_ZREP_AUTO") != "1") {
                    this.ErrorNo = 704101;
                    return null;
                }
                FM_ZReport_Open_Close zReportOpenClose = this.OpenZReport();
                if (zReportOpenClose == null)
                    return null;
                id = zReportOpenClose.id;
                Thread.Sleep(1500);
            } else
                id = zReport.id;
            ReceiptPersistent objReceipt = new ReceiptPersistent();
            model.type_int = 2;
            model.type_str = "Credit";
            ReceiptModel receiptModel = objReceipt.Check(model);
            if (objReceipt.ErrorNo != 0) {
                this.ErrorNo = objReceipt.ErrorNo;
                this.ErrorDescription = objReceipt.ErrorDescription;
                return null;
            }
            Recv_Model response = this.SendRequest(new Send_Parameters_Receipt(){Receipt = receiptModel.fm_receipt}, FM_MethodsEnum.Api_SendCreditReceipt);
            if (this.ErrorNo != 0)
                return null;
            Recv_Result_CreditReceipt result = JsonConvert.DeserializeObject<Recv_Result_CreditReceipt>(response.result.ToString());
            string guid = Guid.NewGuid().ToString();
            receiptModel.print_receipt.terminal_id = result.TerminalID;
            receiptModel.print_receipt.type_int = 2;
            DBConnect db = new DBConnect(null);
            string str1 = JsonConvert.SerializeObject(receiptModel.client_receipt);
            string str2 = JsonConvert.SerializeObject(receiptModel.fm_receipt);
            string str3 = JsonConvert.SerializeObject(receiptModel.print_receipt);
            string s = string.Format("{0}{1}{2}{3}{4}", guid, id, str1, str2, str3);
            string hash = StringExtension.MD5Hash(s + result.TerminalID + receiptModel.fm_receipt.Time + HashPersistent.data_key);
            db.SQL = "INSERT INTO " + tbl_receipt + " (guid, zreport, data_receipt, data_receipt_fm, data_receipt_print\r\n                ,v2, v4, tstamp, v7)\r\n            VALUES " + string.Format("('{0}', '{1}', '{2}', '{3}', '{4}',\r\n                '{5}', '{6}', '{7}', '{8}');\r\n\r\n", guid, id, receiptModel.print_receipt.type_int, StringExtension.EscapeStr(str1), StringExtension.EscapeStr(str2), StringExtension.EscapeStr(str3), StringExtension.EscapeStr(result.TerminalID), receiptModel.fm_receipt.Time, hash);
            if (db.StartTransact()) {
                db.Execute();
                if (db.ErrorNo == 0) {
                    if (db.Commit()) {
                        new PrintPresistent().PrintReceipt(receiptModel.print_receipt);
                        return new ReceiptId() { id = guid };
                    }
                    this.ErrorNo = db.ErrorNo;
                    this.ErrorDescription = db.ErrorDescription;
                    return null;
                }
                this.ErrorNo = db.ErrorNo;
                this.ErrorDescription = db.ErrorDescription;
                return null;
            }
            this.ErrorNo = db.ErrorNo;
            this.ErrorDescription = db.ErrorDescription;
            return null;
        }

        /// <summary>
        /// Returns the error description on failure. Otherwise returns the whole reply, serialized
        /// back to JSON.
        /// </summary>
        public string GetAsk() {
            Recv_Model response = this.SendRequest(null, FM_MethodsEnum.Api_Ack);
            return this.ErrorNo != 0 ? new Error(this.ErrorNo, this.ErrorDescription).errdescription : JsonConvert.SerializeObject(response);
        }

        public string GetAskCount() {
            this.ClearErrorInfo();
            Recv_Model response = this.SendRequest(null, FM_MethodsEnum.Api_GetAckCount);
            return this.ErrorNo != 0 ? new Error(this.ErrorNo, this.ErrorDescription).errdescription : JsonConvert.SerializeObject(response);
        }

        public string SendReceipt() {
            Recv_Model response = this.SendRequest(null, FM_MethodsEnum.Api_SendReceipt);
            return this.ErrorNo != 0 ? new Error(this.ErrorNo, this.ErrorDescription).errdescription : JsonConvert.SerializeObject(response);
        }

        /// <summary>
        /// Null on error; otherwise the result element as FM_Ping.
        /// </summary>
        public FM_Ping Ping() {
            Recv_Model response = this.SendRequest(null, FM_MethodsEnum.Api_Ping);
            return this.ErrorNo != 0 ? null : JsonConvert.DeserializeObject<FM_Ping>(response.result.ToString());
        }
        #endregion
    }
}
