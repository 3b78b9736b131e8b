using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Principal;
using Newtonsoft.Json;
using ZenviLor.Global.Settings;
using ZenviLor.Global.Methods;
using ZenviLor.Models;
using ZenviLor.Models.FM_Client;

namespace ZenviLor.Persistents
{
    public static class HashPersistent
    {
        public static int ErrorNo { get; set; }

        public static string ErrorDescription { get; set; }

        private static string db_program_key => Setting.GetSysConfig("program_key");

        private static string db_license => Setting.GetSysConfig("license");

        private static string db_terminal_id => Setting.GetSysConfig("terminal_id");

        public static string fm_terminal_id { get; private set; }

        public static string fda_version { get; private set; }

        public static string data_table_name { get; } = "`hashes`";

        /// <summary>
        /// The till works with the test fiscal module when the module's address (REV_API_URL, the
        /// one FMPersistent talks to) is the test address the licence gives (app_test_pofm).
        /// </summary>
        public static bool isTestPOFM()
        {
            return Setting.GetSysConfig("REV_API_URL") == Setting.app_test_pofm;
        }

        public static bool isAdmin()
        {
            var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Key mixed into every row hash. It changes whenever the licence or program key changes,
        /// and then every stored hash stops matching. It is the MD5 of license followed by
        /// program_key, with no separator.
        /// </summary>
        public static string data_key
        {
            get
            {
                return (db_license + db_program_key).MD5Hash();
            }
        }

        private static void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        /// <summary>
        /// Main Check
        /// </summary>
        /// <returns></returns>
        public static bool Check()
        {
            var status = true;

            // The checks run in this order and stop at the first failure, so only one failing
            // table is reached per call. Any failure raises block 704018.
            if (!VatPersistent.CheckHashData() ||
                !ItemsPersistent.CheckHashData() ||
                !UsersPersistent.CheckHashData() ||
                !ReceiptPersistent.CheckHashData() ||
                !ReceiptPersistent.CheckDublicateHashData() ||
                !ParametersPersistent.CheckHashData())
            {
                BlockPersistent.AddBlock(704018, "Danger! Wrong Fiscal data! Call Service!");
                status = false;
            }

            return status;
        }

        public static bool CheckMini()
        {
            var status = true;

            if (!UsersPersistent.CheckHashData() ||
                !ParametersPersistent.CheckHashData())
            {
                BlockPersistent.AddBlock(704018, "Danger! Wrong Fiscal data! Call Service!");
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Rebuilds the hashes for the same tables that Check verifies, then closes block 704018.
        /// </summary>
        public static void Repair()
        {
            VatPersistent.MakeHashData();
            ItemsPersistent.MakeHashData();
            UsersPersistent.MakeHashData();
            ReceiptPersistent.MakeHashData();
            ReceiptPersistent.MakeDuplicateHashData();
            ParametersPersistent.MakeHashData();
            BlockPersistent.CloseBlock(704018, "9999");
        }

        /// <summary>
        /// Init application on run
        /// </summary>
        /// <returns></returns>
        public static bool Init()
        {
            // Clears the previous error, so a false return carries only this call's code.
            ClearErrorInfo();

            var debuged = System.IO.Directory.Exists(Setting.app_dir + "\\Debug");

            var fm = new FMPersistent();

            if (debuged)
                LogWriter.WriteError(
                    $"{DateTime.Now.ToString("yyyy-MM-dd HH:mm")} - InitInitInitInitInitInitInitInitInitInitInitInit");

            // Each module failure stops Init and copies the module's error code and text.
            var pingData = fm.Ping();
            if (fm.ErrorNo > 0)
            {
                ErrorNo = fm.ErrorNo;
                ErrorDescription = fm.ErrorDescription;
                return false;
            }

            if (debuged)
                LogWriter.WriteError($"{DateTime.Now.ToString("yyyy-MM-dd HH:mm")} - PING:ERROR_NO:" +
                                  JsonConvert.SerializeObject(pingData));

            fda_version = pingData.ApplicationVersion;

            if (debuged)
                LogWriter.WriteError($"{DateTime.Now.ToString("yyyy-MM-dd HH:mm")} - FDA_VERSION:{fda_version}");

            if (debuged) LogWriter.WriteError($"{DateTime.Now.ToString("yyyy-MM-dd HH:mm")} - FM_GET_INFO");
            var fmGetInfoResult = fm.GetInfo();
            if (fm.ErrorNo > 0)
            {
                ErrorNo = fm.ErrorNo;
                ErrorDescription = fm.ErrorDescription;
                return false;
            }

            // An empty terminal ID from the module is reported as 704013 before it is compared
            // with the configured one.
            if (string.IsNullOrWhiteSpace(fmGetInfoResult.TerminalID))
            {
                ErrorNo = 704013;
                return false;
            }

            fm_terminal_id = fmGetInfoResult.TerminalID;

            if (fmGetInfoResult.TerminalID != db_terminal_id)
            {
                ErrorNo = 704014;
                return false;
            }

            // The licence must equal the MD5 of the module's terminal ID, artikul and program_key
            // joined directly. For example, terminal "T1", artikul "A" and key "K" hash the string
            // "T1AK".
            if (
                db_license !=
                (fm_terminal_id + Setting.GetSysConfig("artikul") + db_program_key).MD5Hash()
            )
            {
                ErrorNo = 705001;
                ErrorDescription = "fm_terminal_id";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns length characters drawn from 0-9 and A-Z. A length of 0 or less gives an empty
        /// string. A new Random is created on every call.
        /// </summary>
        public static string GetRandomString(long length = 3)
        {
            const string chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            var res = "";
            var rnd = new Random();
            for (var i = 0; i < length; i++)
            {
                var the_char = rnd.Next(0, chars.Length);
                res += chars.Substring(the_char, 1);
            }

            return res;
        }

        /// <summary>
        /// Uses the same licence formula as Init, but takes the configured terminal ID, so no
        /// module is needed. Returns null when the licence is valid.
        /// </summary>
        public static Error CheckLicense()
        {
            if (string.IsNullOrWhiteSpace(Setting.GetSysConfig("license")) ||
                string.IsNullOrWhiteSpace(Setting.GetSysConfig("terminal_id")))
            {
                return new Error(705001, "First insert lincense!");
            }

            if (Setting.GetSysConfig("license") !=
                 (Setting.GetSysConfig("terminal_id") +
                  Setting.GetSysConfig("artikul") +
                  Setting.GetSysConfig("program_key")).MD5Hash()
                )
            {
                return new Error(705001, "License data and TerminalID not eguals!");
            }

            return null;
        }
    }
}
