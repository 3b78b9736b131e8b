using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using ZenviLor.Global.Methods;
using ZenviLor.Global.Settings;
using ZenviLor.Models;

namespace ZenviLor.Persistents
{
    public static class ServerLicence
    {
        #region Countdown

        private static Countdown _countdown;

        #endregion

        #region Transact

        private static void GetDataFromServer(string url)
        {
            try
            {
                // An empty or invalid URL throws here, and the outer catch still lets Signal run.
                var client = new HttpClient
                {
                    BaseAddress = new Uri(url),
                    Timeout = new TimeSpan(0, 0, 60),
                };
                // These ServicePointManager settings are process-wide and affect every other
                // connection. The callback accepts a certificate only when there are no SSL policy
                // errors.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                ServicePointManager.ServerCertificateValidationCallback =
                    (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

                client.DefaultRequestHeaders.Accept.Clear();

                var request = new LicneseCheckRequest
                {
                    License = Setting.GetSysConfig("license"),
                    TerminalID = Setting.GetSysConfig("terminal_id")
                };
                var content_v1 = JsonConvert.SerializeObject(request) ?? "";
                try
                {
                    System.IO.File.AppendAllText(Setting.app_dir + "\\ScValLog.txt", url + "|do|" + request.TerminalID + "|do|");
                }
                catch (Exception)
                {
                    // ignored
                }
                var httpContent = new StringContent(content_v1, Encoding.UTF8);
                httpContent.Headers.Clear();
                httpContent.Headers.Add("Content-Type", "application/json");
                var response = new HttpResponseMessage();
                ApiResult result = null;
                response = client.PostAsync("", httpContent).Result;
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    try
                    {
                        result = JsonConvert.DeserializeObject<ApiResult>(response.Content.ReadAsStringAsync().Result);

                        // When ok is true, the status becomes 1 and data is refilled; otherwise
                        // the status becomes 0 and error_data is refilled. Keys are lowercased. A
                        // repeated key makes Add throw, the catch below swallows it, and the
                        // dictionary is left partly filled.
                        if (result.ok)
                        {
                            _status = 1;
                            data.Clear();
                            if (result.result != null)
                            {
                                foreach (var r in
                                    JsonConvert.DeserializeObject<LicenseAdditionalResponseData[]>(
                                        result.result.ToString() ?? string.Empty))
                                {
                                    data.Add(r.key.ToLower(), r.value);
                                }
                            }
                        }
                        else
                        {
                            _status = 0;
                            error_data.Clear();
                            if (result.result != null)
                            {
                                foreach (var r in
                                    JsonConvert.DeserializeObject<LicenseAdditionalResponseData[]>(
                                        result.result.ToString() ?? string.Empty))
                                {
                                    error_data.Add(r.key.ToLower(), r.value);
                                }
                            }
                        }

                        // Restarted on every parsed answer, so it measures the time since the
                        // latest answer.
                        timeSinceLastValue = new Stopwatch();
                        timeSinceLastValue.Start();

                        _countdown.PulseAll();
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            // Reached on every path, so each thread signals once and the Wait in Status returns
            // after all four.
            _countdown.Signal();
        }

        #endregion

        #region Status

        /// <summary>
        /// -1 means no answer, 0 means an answer with ok false, and 1 means ok true.
        /// </summary>
        private static long _status = -1;

        public static Dictionary<string, string> data { get; set; } = new Dictionary<string, string>();

        public static Dictionary<string, string> error_data { get; set; } = new Dictionary<string, string>();

        private static bool _canConnectToServer = true;

        /// <summary>
        /// Reading this property sends a request to all four servers and blocks until each thread
        /// has finished, up to the 60-second timeout.
        /// </summary>
        public static long Status
        {
            get
            {
                // Reset first, so -1 afterwards means no server gave a parsable answer.
                _status = -1;

                // The lock keeps concurrent callers from replacing _countdown while threads are
                // still signalling it.
                lock (Locker)
                {
                    var todo = new[]
                    {
                        ParametersPersistent.GetParametr("license_server_0"),
                        ParametersPersistent.GetParametr("license_server_1"),
                        ParametersPersistent.GetParametr("license_server_2"),
                        ParametersPersistent.GetParametr("license_server_3")
                    };

                    var rnd = new Random();

                    _countdown = new Countdown(4);
                    // All four servers are queried in parallel, in random order. When several
                    // answer, the last one to finish decides _status.
                    foreach (var server in todo.OrderBy(s => rnd.NextDouble()).Take(4))
                    {
                        var server1 = server;
                        var thread = new Thread(o =>
                        {
                            GetDataFromServer(server1);
                        });

                        thread.SetApartmentState(ApartmentState.STA);

                        thread.Start();
                    }

                    _countdown.Wait();

                    // Only a round with no answers marks the server as unreachable, and nothing
                    // here sets it back.
                    if (_status == -1)
                    {
                        _canConnectToServer = false;
                    }
                }

                return _status;
            }
        }

        #endregion

        #region Locker

        private static readonly object Locker = new object();

        #endregion

        #region Timestamp

        public static Stopwatch timeSinceLastValue { get; private set; } = new Stopwatch();

        #endregion
    }
}
