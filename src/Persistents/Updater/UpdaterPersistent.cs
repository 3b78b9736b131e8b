using Newtonsoft.Json;
using ZenviLor.Forms;
using ZenviLor.Global;
using ZenviLor.Global.Methods;
using ZenviLor.Global.Settings;
using ZenviLor.Models.Updater;
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
namespace ZenviLor.Persistents.Updater
{
    /// <summary>
    /// Static helpers for checking and downloading updates. Failures come back as null, false or an
    /// empty string rather than as exceptions.
    /// </summary>
    public class UpdaterPersistent
    {
        private static string version_url = "https://updates.example/updates/file_vcr_desktop_updates.json";
        private static string map_url = "https://updates.example/updates/file_vcr_desktop_updates.map.txt";
        private static string data_url = "https://updates.example/updates/";

        /// <summary>
        /// Returns the parsed version file, or null on any network or JSON failure.
        /// </summary>
        private static VCRUpdateInfo GetVersionUpdate()
        {
            try
            {
                string request_api = version_url;
                HttpClient client = null;
                try
                {
                    client = new HttpClient { BaseAddress = new Uri(request_api) };
                }
                catch (Exception ex)
                {
                    return null;
                }
                client.DefaultRequestHeaders.Accept.Clear();
                client.Timeout = new TimeSpan(0, 0, 60);



                HttpResponseMessage response = new HttpResponseMessage();


                var task = client.GetAsync(request_api);

                response = task.Result;


                string result = response.Content.ReadAsStringAsync().Result;


                VCRUpdateInfo ret = JsonConvert.DeserializeObject<VCRUpdateInfo>(result);
                return ret;
            }
            catch (Newtonsoft.Json.JsonException ex)
            {
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the map file's raw text unparsed, or null on failure.
        /// </summary>
        public static string GetMapFile()
        {
            try
            {

                string request_api = map_url;
                HttpClient client = null;
                try
                {
                    client = new HttpClient { BaseAddress = new Uri(request_api) };
                }
                catch (Exception ex)
                {
                    return null;
                }
                client.DefaultRequestHeaders.Accept.Clear();
                client.Timeout = new TimeSpan(0, 0, 60);



                HttpResponseMessage response = new HttpResponseMessage();


                var task = client.GetAsync(request_api);

                response = task.Result;


                string result = response.Content.ReadAsStringAsync().Result;



                return result;
            }
            catch (Newtonsoft.Json.JsonException ex)
            {
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// An update is offered only when fda_min_ver is at least the published minimum and the
        /// published date is later than this build's date. Equal dates do not count as newer.
        /// </summary>
        public static bool CheckUpdate()
        {

            VCRUpdateInfo ver_info = UpdaterPersistent.GetVersionUpdate();
            if (ver_info != null)
            {
                // new Version throws on a malformed string, and CheckUpdate has no catch, so the
                // exception reaches the caller.
                if (Setting.fda_min_ver >= new Version(ver_info.fda_min_version))
                {
                    string str_cur_date = Setting.app_date_version;

                    var date_cur = StringExtension.TryToDate(str_cur_date);

                    var date_nw = StringExtension.TryToDate(ver_info.date);


                    if (date_cur < date_nw)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the SHA-1 as upper-case hex pairs joined by dashes, such as "0A-1B-…". It
        /// returns an empty string if the file cannot be read.
        /// </summary>
        public static string GetLocalFileHash(string local_file_path)
        {
            try
            {
                using (FileStream fs = File.OpenRead(local_file_path))
                {
                    return BitConverter.ToString(SHA1.Create().ComputeHash(fs));
                }
            }
            catch (Exception ex)
            {
                return string.Empty;

            }
        }
        /// <summary>
        /// Message of the last failed download. It is reset at the start of each download.
        /// </summary>
        public static string ErrorMsg = string.Empty;
        /// <summary>
        /// Fetches file_name plus ".bin" into the app directory, replacing any existing file. On
        /// failure it returns false, logs the error and keeps the message in ErrorMsg.
        /// </summary>
        public static bool DownloadFile(string file_name)
        {
            ErrorMsg = string.Empty;
            using (WebClient webClient = new WebClient())
            {
                string remote_file_url = $"{data_url}" + file_name + ".bin";
                string local_file_path = Setting.app_dir + "\\" + file_name + ".bin";
                try
                {
                    webClient.DownloadFile(new Uri(remote_file_url), local_file_path);
                    return true;
                }
                catch (Exception ex)
                {
                    string msg = $"DownloadFile:{ex.Message}:{remote_file_url}:{local_file_path}";
                    LogWriter.WriteIpdateError(msg);
                    ErrorMsg = msg;
                    return false;
                }

            }
        }

        /// <summary>
        /// Downloads the fiscal module's update (FDA.zip) to where the start moves it from
        /// (Setting.app_dir + "FDA.zip").
        /// </summary>
        public static bool DownloadFDA()
        {
            ErrorMsg = string.Empty;
            using (WebClient webClient = new WebClient())
            {
                string remote_file_url = $"{data_url}" + "FDA.zip";
                // The directory and the name are joined with no backslash, unlike in DownloadFile.
                // So app_dir must already end with one for the file to land inside it.
                string local_file_path = Setting.app_dir + "FDA.zip";
                try
                {
                    webClient.DownloadFile(new Uri(remote_file_url), local_file_path);
                    return true;
                }
                catch (Exception ex)
                {
                    string msg = $"DownloadFDA:{ex.Message}:{remote_file_url}:{local_file_path}";
                    LogWriter.WriteIpdateError(msg);
                    ErrorMsg = msg;
                    return false;
                }

            }
        }

    }
}
