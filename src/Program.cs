using System;
using System.IO;
using System.IO.Pipes;
using System.Windows.Forms;

using ZenviLor.Forms;
using ZenviLor.Models;
using ZenviLor.Global;
using ZenviLor.Global.Methods;
using ZenviLor.Global.Settings;
using ZenviLor.Persistents;
using System.Diagnostics;
using System.Linq;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using ZenviLor.Persistents.Updater;
using System.Threading;
using ZenviLor.Persistents.Billing;

namespace ZenviLor
{
    static class Program
    {
        static frmMain MainForm;
        internal static System.Resources.ResourceManager vRm = new System.Resources.ResourceManager("ZenviLor.Properties.Messages", typeof(Program).Assembly);
        
        /// <summary>
        /// Kept in a static field so the Mutex object, and the ownership taken in Main, lasts as
        /// long as the program.
        /// </summary>
        static System.Threading.Mutex mutex=null;

        /// <summary>
        /// Starts the program with the same checks and periodic tasks as Main, plus timestamped
        /// tracing. It has no admin, registration, update or single-instance steps and starts no
        /// client pipe.
        /// </summary>
        static void RunProgramm()
        {
            bool task_first_time = true;

            // A time_debug directory under app_dir turns on timestamped startup trace lines,
            // written through WriteError.
            bool fl_time_debug = Directory.Exists(Setting.app_dir + "time_debug");
            if (fl_time_debug)
                LogWriter.WriteError($"{DateTime.Now} fm_terminal_id loaded");

            // The database is brought to the expected version before LoadSysConfig runs. Any
            // version mismatch, older or newer, ends the start.
            Setting.LoadDbUpdates();

            if (fl_time_debug)
                LogWriter.WriteError($"{DateTime.Now} DB loaded");

            DataBaseUpdater.CheckUpdate();
            if (Setting.app_db_version != DataBaseUpdater.getCurrentVersion())
            {
                MessageBox.Show(new Error(704033, "Неуспішне завантаження таблиць БД.").errdescription, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (fl_time_debug)
                LogWriter.WriteError($"{DateTime.Now} FDA version checked");
            
            Setting.LoadSysConfig();

            if (fl_time_debug)
                LogWriter.WriteError($"{DateTime.Now} settings loaded");

            if (!Setting.IsLoad())
            {
                MessageBox.Show("Завантаження не пройшло внутрішню перевірку", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            PrinterPersistent.InitPrinter("Помилка завантаження Вебпринтера");

            if (fl_time_debug)
                LogWriter.WriteError($"{DateTime.Now} Printer inited");

            Setting.startwork = ServerTime.Now;
            if (fl_time_debug)
                LogWriter.WriteError($"{DateTime.Now} StartWork initiated");
            // DateTime.MinValue is taken as no server time, and the program does not start without
            // it.
            if (Setting.startwork == DateTime.MinValue)
            {
                MessageBox.Show(new Error(705011, "Немає з\"єднання з сервером").errdescription, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // Reaching the server at start closes a time-sync block left from an earlier run.
                var blk = BlockPersistent.GetByErrCode(704019);
                if (blk != null)
                {
                    BlockPersistent.CloseBlock(704019, "Відновлено синхронізацію часу з сервером");
                }
            }
            if (fl_time_debug)
                LogWriter.WriteError($"{DateTime.Now} Server available");

            HashPersistent.Init();
            if (fl_time_debug)
                LogWriter.WriteError($"{DateTime.Now} FM Hash inited");

            // new Version cannot parse an empty string, so the empty case is reported before the
            // comparison below.
            if (string.IsNullOrWhiteSpace(HashPersistent.fda_version))
            {
                MessageBox.Show(new Error(702360, "Невказана версія ФДА збереженої у Хеші. Потрібне її оновлення").errdescription, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Version compares parts as numbers. A minimum of 1.2.0 accepts "1.10.0", and "1.2"
            // counts as lower than 1.2.0 because a missing build part ranks below zero.
            if (Setting.fda_min_ver > new Version(HashPersistent.fda_version))
            {
                MessageBox.Show(new Error(702360,"Версія ФДА застаріла: "+HashPersistent.fda_version+", необхідна версія не нижче: "+Setting.fda_min_ver.ToString()).errdescription, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The registration block is closed once the hash holds a terminal id.
            if (BlockPersistent.GetByErrCode(704017) != null && !string.IsNullOrWhiteSpace(HashPersistent.fm_terminal_id))
            {
                BlockPersistent.CloseBlock(704017, "Робочу станцію зареєстровано на сервері");
            }

            MainForm = new frmMain();

            if (fl_time_debug)
                LogWriter.WriteError($"{DateTime.Now} MainForm inited");

            VCRRequestListner.Start();
            if (fl_time_debug)
                LogWriter.WriteError($"{DateTime.Now} VCR Request Listener Runned");

            Action TimeUpdateTask = () =>
            {
                // DateTime.MinValue is taken as no server answer. SYNС_TIME then keeps its old
                // value, so the gap seen by the check task keeps growing.
                if (ServerTime.Now != DateTime.MinValue)
                {
                    // Stores the estimated server time in milliseconds: the last value read from
                    // the server plus the time measured locally since then. For example, 1,000,000
                    // + 5,000 stores 1,005,000.
                    ParametersPersistent.SetParametr("SYNС_TIME", ($"{ServerTime.lastMilliseconds+ ServerTime.timeSinceLastValue.ElapsedMilliseconds}"));
                    var blk = BlockPersistent.GetByErrCode(704019);
                    if (blk != null)
                    {
                        BlockPersistent.CloseBlock(704019, "Відновлено синхронізацію часу з сервером");
                    }
                }
            };
            PeriodicTaskFactory.Start(TimeUpdateTask, 30 * 1000);

            Action TimeSucUpdateCheckTask = () =>
            {
                // The key must match the one written by the update task character for character.
                long lastupdate = ParametersPersistent.GetParametr("SYNС_TIME").ToInt64();
                // Time since the last successful sync. For example, an estimate of 1,100,000
                // against a stored 1,005,000 gives 95,000 ms; with a limit of 60,000 the 704019
                // block is added, and the next successful sync closes it.
                if (((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds - lastupdate) > Setting.max_sync_time_work_ms)
                {
                    var blk = BlockPersistent.GetByErrCode(704019);
                    if (blk == null)
                        BlockPersistent.AddBlock(704019, "Синхронізація з сервером часу не була виконана більше "+ Setting.max_sync_time_work_ms+" ms");
                }
            };
            PeriodicTaskFactory.Start(TimeSucUpdateCheckTask, 30 * 1000);


            // The licence, config, billing and sync tasks start only for a workstation that has a
            // terminal id.
            if (!string.IsNullOrWhiteSpace(Setting.GetSysConfig("FM_TERMINAL_ID")))
            {
                void checkLic()
                {
                    long srvLicState = ServerLicence.Status;
                    // -1 means the licence server gave no answer. Any other status is an answer,
                    // and only 1 is an accepted licence.
                    if (srvLicState != -1)
                    {
                        if (srvLicState != 1)
                        {
                            if (ServerLicence.error_data.ContainsKey("code"))
                            {
                                switch (ServerLicence.error_data["code"])
                                {
                                    case "1212":
                                    case "1214":
                                        if (BlockPersistent.GetByErrCode(704027) == null)
                                            BlockPersistent.AddBlock(704027, new Error(704027, "Строк дії ліцензії вичерпано. Необхідно звернутися до служби підтримки WelvoBex.").description);
                                        break;
                                    case "1210":
                                        if (BlockPersistent.GetByErrCode(704029) == null)
                                            BlockPersistent.AddBlock(704029, new Error(704029, "Лицензионный сервер отклонил запрос. Данный АРМ заблокирован.").description);
                                        break;
                                }
                            }
                            // Added for every refused answer, whatever the error code, alongside
                            // the code-specific blocks above.
                            if (BlockPersistent.GetByErrCode(704024) == null)
                                BlockPersistent.AddBlock(704024, "Помилка отримання ліцензійних даних");
                        }
                        else
                        {
                            if (BlockPersistent.GetByErrCode(704027) != null)
                                BlockPersistent.CloseBlock(704027, "Отримано ліцензію підприємства");
                            if (BlockPersistent.GetByErrCode(704029) != null)
                                BlockPersistent.CloseBlock(704029, "Ліцензійний сервер підтвердив легітимність даного автоматизованого робочого місця");
                            if (BlockPersistent.GetByErrCode(704024) != null)
                                BlockPersistent.CloseBlock(704024, "Отримано ліцензійні дані");
                            // Only an accepted licence moves this time, so the no-answer check
                            // below measures from the last accepted licence, not the last answer.
                            ParametersPersistent.SetParametr("SYNС_LIC_TIME", ($"{((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds)}"));
                        }
                        // Any answer, refused or accepted, counts as licence status data received.
                        if (BlockPersistent.GetByErrCode(704025) != null)
                            BlockPersistent.CloseBlock(704025, "Отримано дані про стан ліцензії");

                        if (ServerLicence.data.ContainsKey("license_debt_message"))
                        {
                            if (MainForm != null)
                            {
                                MainForm.ShowDebtError(ServerLicence.data["license_debt_message"]);
                            }
                        }
                        else if (MainForm != null)
                        {
                            MainForm.HideDebtError();
                        }

                        // Owner fields are written only when the server sends a non-empty value
                        // that differs from the current one, so an empty value never clears them.
                        if ((ServerLicence.data.ContainsKey("fm_owner_okpo")) && (!string.IsNullOrEmpty($"{ServerLicence.data["fm_owner_okpo"]}")) && $"{Setting.GetSysConfig("FM_OWNER_OKPO")}" != $"{ServerLicence.data["fm_owner_okpo"]}")
                        {
                            // Both the stored setting and the in-memory sys_config entry, keyed in
                            // upper case, are set. Keep the pair together when adding a field.
                            Setting.SetSysConfig("FM_OWNER_OKPO", ServerLicence.data["fm_owner_okpo"]);
                            Setting.sys_config["FM_OWNER_OKPO".ToUpper()] = ServerLicence.data["fm_owner_okpo"];
                        }
                        if ((ServerLicence.data.ContainsKey("fm_owner_name")) && (!string.IsNullOrEmpty($"{ServerLicence.data["fm_owner_name"]}")) && $"{Setting.GetSysConfig("FM_OWNER_NAME")}" != $"{ServerLicence.data["fm_owner_name"]}")
                        {
                            Setting.SetSysConfig("FM_OWNER_NAME", ServerLicence.data["fm_owner_name"]);
                            Setting.sys_config["FM_OWNER_NAME".ToUpper()] = ServerLicence.data["fm_owner_name"];
                        }
                        if ((ServerLicence.data.ContainsKey("fm_owner_street")) && (!string.IsNullOrEmpty($"{ServerLicence.data["fm_owner_street"]}")) && $"{Setting.GetSysConfig("FM_OWNER_STREET")}" != $"{ServerLicence.data["fm_owner_street"]}")
                        {
                            Setting.SetSysConfig("FM_OWNER_STREET", ServerLicence.data["fm_owner_street"]);
                            Setting.sys_config["FM_OWNER_STREET".ToUpper()] = ServerLicence.data["fm_owner_street"];
                        }

                        // Compared after ToInt64 conversion, not as text.
                        if ((ServerLicence.data.ContainsKey("license_local_error_printing")) && ($"{Setting.GetSysConfig("LICENSE_LOCAL_ERROR_PRINTING")}".ToInt64() != $"{ServerLicence.data["license_local_error_printing"]}".ToInt64()))
                        {
                            Setting.SetSysConfig("LICENSE_LOCAL_ERROR_PRINTING", ServerLicence.data["license_local_error_printing"]);
                            Setting.sys_config["LICENSE_LOCAL_ERROR_PRINTING".ToUpper()] = ServerLicence.data["license_local_error_printing"];
                        }

                        // Only the exact values "1" and "0" are taken; anything else leaves the
                        // setting as it is.
                        if ((ServerLicence.data.ContainsKey("debug_en")) && ($"{ServerLicence.data["debug_en"]}" == "1" || $"{ServerLicence.data["debug_en"]}" == "0") && $"{Setting.GetSysConfig("DEBUG_EN")}" != $"{ServerLicence.data["debug_en"]}")
                        {
                            Setting.SetSysConfig("DEBUG_EN", ServerLicence.data["debug_en"]);
                            Setting.sys_config["DEBUG_EN".ToUpper()] = ServerLicence.data["debug_en"];
                        }
                        if ((ServerLicence.data.ContainsKey("debug_en_ip")) && ($"{ServerLicence.data["debug_en_ip"]}" == "1" || $"{ServerLicence.data["debug_en_ip"]}" == "0") && $"{Setting.GetSysConfig("DEBUG_EN_IP")}" != $"{ServerLicence.data["debug_en"]}")
                        {
                            Setting.SetSysConfig("DEBUG_EN_IP", ServerLicence.data["debug_en_ip"]);
                            
                            Setting.sys_config["DEBUG_EN_IP".ToUpper()] = ServerLicence.data["debug_en_ip"];
                        }

                        if ((ServerLicence.data.ContainsKey("fm_signature")) && ($"{ServerLicence.data["fm_signature"]}".ToInt64() != $"{Setting.GetSysConfig("FM_SIGNATURE")}".ToInt64()))
                        {
                            Setting.SetSysConfig("FM_SIGNATURE", ServerLicence.data["fm_signature"]);
                            Setting.sys_config["FM_SIGNATURE".ToUpper()] = ServerLicence.data["fm_signature"];
                        }

                        // Written whenever the key is present, even when unchanged or empty.
                        if (ServerLicence.data.ContainsKey("fm_sys_config_org"))
                        {
                            Setting.SetSysConfig("FM_SYS_CONFIG_ORG", ServerLicence.data["fm_sys_config_org"]);
                            Setting.sys_config["FM_SYS_CONFIG_ORG".ToUpper()] = ServerLicence.data["fm_sys_config_org"];
                        }

                        // The two public keys are applied only together and only when both are
                        // non-empty, so one is never replaced without the other.
                        if ((ServerLicence.data.ContainsKey("fm_public_gkey_base64_org")) && (!string.IsNullOrEmpty($"{ServerLicence.data["fm_public_gkey_base64_org"]}")) && (!string.IsNullOrEmpty($"{ServerLicence.data["fm_public_key_base64_org"]}")))
                        {
                            // Stored under the names without _ORG. In memory, the _ORG names are
                            // set as well.
                            Setting.SetSysConfig("FM_PUBLIC_GKEY_BASE64", ServerLicence.data["fm_public_gkey_base64_org"]);
                            Setting.SetSysConfig("FM_PUBLIC_KEY_BASE64", ServerLicence.data["fm_public_key_base64_org"]);

                            Setting.sys_config["FM_PUBLIC_KEY_BASE64".ToUpper()] = ServerLicence.data["fm_public_key_base64_org"];
                            Setting.sys_config["FM_PUBLIC_GKEY_BASE64_ORG".ToUpper()] = ServerLicence.data["fm_public_gkey_base64_org"];
                            Setting.sys_config["FM_PUBLIC_KEY_BASE64_ORG".ToUpper()] = ServerLicence.data["fm_public_key_base64_org"];
                        }
                        if (ServerLicence.data.ContainsKey("testpofm".ToLower()))
                        {
                            // Held in memory only; unlike the values above, it is not passed to
                            // SetSysConfig.
                            Setting.app_test_pofm = ServerLicence.data["testpofm".ToLower()];
                        }
                    }
                    else
                    {
                        // Uses the same limit as time sync, measured from the last accepted
                        // licence.
                        var lic = ParametersPersistent.GetParametr("SYNС_LIC_TIME").ToInt64();
                        if (((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds - lic) > Setting.max_sync_time_work_ms)
                        {
                            BlockPersistent.AddBlock(704025, "Не проведено синхронизацию лицензионных данных больше часа");
                        }
                    }
                };
                // Runs every 10 minutes.
                PeriodicTaskFactory.Start(checkLic, 10 * 60 * 1000);

                void checkConf()
                {
                    HashPersistent.CheckMini();
                };
                // Runs every 35 minutes.
                PeriodicTaskFactory.Start(checkConf, 35*60*1000);

                // Runs every 10 minutes; the first run waits 30 s.
                PeriodicTaskFactory.Start(() =>
                {
                    // task_first_time is one local shared by the billing task and the item sync
                    // task. Only whichever of them runs first waits; the other then starts at
                    // once.
                    if (task_first_time)
                    {
                        // Wait blocks the thread that runs this task for the whole delay.
                        Task.Delay(30000).Wait();
                        task_first_time = false;
                    }

                    BillingPersistent billing = new BillingPersistent();
                    billing.SendNotSyncedReceipts();
                }, 10*60*1000);

                // Needs both the licence flag and the local database file.
                // store_icps_database_locally is set before the first sync is scheduled.
                if ($"{Setting.GetSysConfig("LICENSE_ALLOW_PRODUCEITEMS")}".ToInt64() == 1 && File.Exists(Setting.app_dir + "time_debug" + Setting.db_name_icps))
                {
                    Setting.store_icps_database_locally = true;
                    // Runs once every 1440 minutes (24 hours); the first run waits 90 s.
                    PeriodicTaskFactory.Start(() =>
                    {
                        if (task_first_time)
                        {
                            Task.Delay(90000).Wait();
                            task_first_time = false;
                        }

                        
                        SyncPersistent sync = new SyncPersistent();
                        sync.ItemSync();
                        sync.PackageSync();
                    }, 1440 * 60 * 1000);

                }
            }

            if (fl_time_debug)
                LogWriter.WriteError($"{DateTime.Now} Run loop");

            MainForm.showForm();

            if (fl_time_debug)
                LogWriter.WriteError($"{DateTime.Now} run finishing");

            // Blocks until the main form closes.
            Application.Run(MainForm);

        }

        /// <summary>
        /// Serves the pipe for the life of the process: each client connection shows the main
        /// window, then the pipe is freed for the next client.
        /// </summary>
        static void WaitClientMessage(NamedPipeServerStream stream)
        {
            while (true)
            {
                stream.WaitForConnection();

                // The byte's value is ignored. Any connection brings the main window forward, even
                // one that closes without writing and makes ReadByte return -1.
                stream.ReadByte();

                MainForm.showForm();
                // A server stream serves one client at a time. Without Disconnect, the next
                // WaitForConnection would throw instead of waiting for the next client.
                stream.Disconnect();
            }
        }
        /// <summary>
        /// Starts WaitClientMessage on a background thread, on a pipe named as the program's
        /// mutex. showForm, called from that thread, can only tell that it must go to the window's
        /// thread once the window's handle exists, so the handle is made first: the window may
        /// still be hidden, when the first login was refused.
        /// </summary>
        static void StartClientPipe()
        {
            IntPtr main_handle = MainForm.Handle;
            Thread client_thread = new Thread(() => WaitClientMessage(new NamedPipeServerStream("ZenviLorCore")));
            // A background thread does not keep the process alive, so this endless loop ends when
            // Application.Run returns.
            client_thread.IsBackground = true;
            client_thread.Start();
        }

        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Captured by the billing and sync tasks below.
            bool task_first_time = true;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Checked before anything else, so nothing is loaded or written without administrator
            // rights.
            if (!HashPersistent.isAdmin())
            {
                MessageBox.Show(new Error(705402, "Запустись от имени Администратора.").errdescription, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // No database file means an unregistered workstation, so a serial number is asked for.
            // Cancelling or leaving it blank ends the start.
            if (!File.Exists(Setting.app_dir + "time_debug" + Setting.db_name))
            {
                frmBarcode frmSerial = new frmBarcode();
                frmSerial.Text = "Реєстрація робочого місця";
                frmSerial.lblBarcode.Text = "Серійний номер";
                frmSerial.StartPosition = FormStartPosition.CenterScreen;
                frmSerial.ShowInTaskbar = true;
                if (frmSerial.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(frmSerial.txtBarcode.Text))
                {
                    Setting.sn = frmSerial.txtBarcode.Text.Trim();
                }
                if (string.IsNullOrWhiteSpace(Setting.sn))
                {
                    MessageBox.Show(new Error(705403, "Не вказано серійний номер").errdescription, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            Setting.LoadDbUpdates();

            DataBaseUpdater.CheckUpdate();
            if (Setting.app_db_version != DataBaseUpdater.getCurrentVersion())
            {
                MessageBox.Show(new Error(704033, "Неуспішне завантаження таблиць БД.").errdescription, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Setting.LoadSysConfig();


            if (!Setting.IsLoad())
            {
                MessageBox.Show("Завантаження не пройшло внутрішню перевірку", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            PrinterPersistent.InitPrinter("Помилка завантаження Вебпринтера");

            Setting.startwork = ServerTime.Now;

            if (Setting.startwork == DateTime.MinValue)
            {
                MessageBox.Show(new Error(705011, "Немає з\"єднання з сервером").errdescription, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else 
            {
                var blk = BlockPersistent.GetByErrCode(704019);
                if (blk != null)
                {
                    BlockPersistent.CloseBlock(704019, "Відновлено синхронізацію часу з сервером");
                }
            }

            HashPersistent.Init();

            if (string.IsNullOrWhiteSpace(HashPersistent.fda_version))
            {
                MessageBox.Show(new Error(702360, "Невказана версія ФДА збереженої у Хеші. Потрібне її оновлення").errdescription, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Same rule as the check above, but here an outdated FDA is downloaded and installed
            // instead of ending the start at once.
            if (Setting.fda_min_ver > new Version(HashPersistent.fda_version))
            {
                LogWriter.WriteError($"{DateTime.Now} Start FDA Update Proccess");
                if (UpdaterPersistent.DownloadFDA())
                {
                    LogWriter.WriteError($"{DateTime.Now} FDA  Prepaired. Begin replace");
                    // File.Move fails when the target exists, so a leftover update.pof is removed
                    // first. If that removal fails, the update stops.
                    if (File.Exists(Setting.app_dir + "update.pof"))
                    {
                        try
                        {
                            File.Delete(Setting.app_dir + "update.pof");
                        }
                        catch (Exception)
                        {

                            MessageBox.Show(new Error(702361, "Невозможно заменить файл ФДА").errdescription, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;

                        }

                    }
                    File.Move(Setting.app_dir + "FDA.zip", Setting.app_dir + "update.pof");
                    Process fda = new Process();
                    // установка программы для запуска  
                    fda.StartInfo = new ProcessStartInfo
                    {
                        WindowStyle = ProcessWindowStyle.Hidden,
                        FileName = Setting.app_dir + "update.pof",
                        Arguments = "update",
                    };
                    fda.Start();

                    try
                    {
                        // Only an exception from waiting leads to the rollback below; the process
                        // exit code is not read.
                        fda.WaitForExit();
                    }
                    catch (Exception)
                    {

                        MessageBox.Show(new Error(702361, "Невозможно заменить файл ФДА").errdescription, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        try
                        {
                            // Puts the package back under its download name. A failure here is
                            // ignored because the start is ending anyway.
                            File.Move(Setting.app_dir + "update.pof", Setting.app_dir + "FDA.zip");
                        }
                        catch (Exception)
                        {
                        }
                        return;
                    }
                    try
                    {
                        // A failed delete is ignored; the next update removes a leftover
                        // update.pof before its move.
                        File.Delete(Setting.app_dir + "update.pof");
                    }
                    catch (Exception)
                    {
                    }

                    Process helper = new Process();
                    // установка программы для запуска  
                    helper.StartInfo = new ProcessStartInfo
                    {
                        WindowStyle = ProcessWindowStyle.Hidden,
                        FileName = "update_helper.exe",
                        Arguments = "upd",
                    };

                    helper.Start();

                    try
                    {
                        helper.WaitForExit();
                    }
                    catch (Exception exc)
                    {
                        LogWriter.WriteError($"{DateTime.Now} FDA replace failed {exc.Message}");
                        MessageBox.Show(new Error(702362, "Невозможно заменить файл ФДА").errdescription, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;

                    }

                    // Re-read so the installed version is known. Only an empty version stops the
                    // start here; the minimum version is not checked again.
                    HashPersistent.Init();

                    if (string.IsNullOrWhiteSpace(HashPersistent.fda_version))
                    {
                        MessageBox.Show(new Error(702362, "Невозможно заменить файл ФДА").errdescription, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                else
                {
                    MessageBox.Show(new Error(702360, "Версія ФДА застаріла: " + HashPersistent.fda_version + ", необхідна версія не нижче: " + Setting.fda_min_ver.ToString()).errdescription, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }


            // When an application update is found, only the update form runs, and the rest of the
            // start is skipped for this run.
            if (UpdaterPersistent.CheckUpdate())
            {
                frm_Update fupdt = new frm_Update();
                fupdt.ShowDialog();
            }
            else
            {
                var oldext = new List<string> {
                "old"
            };
                // Removes files with the extension old from the top of app_dir only, matched
                // case-insensitively. A file that cannot be deleted stays for a later start.
                foreach (string file in Directory.EnumerateFiles(Setting.app_dir, "*.*", SearchOption.TopDirectoryOnly).Where(s => oldext.Contains(Path.GetExtension(s).TrimStart('.').ToLowerInvariant())))
                { try { File.Delete(file); } catch (Exception) { } }

                // The cleanup above runs even in an instance that then finds another one running.
                mutex = new Mutex(true, "ZenviLorCore");
                // The mutex is created with initial ownership. In the first instance, WaitOne only
                // raises the ownership count from one to two, and ReleaseMutex lowers it back to
                // one, so the process keeps owning it. A later instance gets no ownership from the
                // constructor, so its WaitOne waits up to three seconds and fails while the first
                // instance runs.
                if (!mutex.WaitOne(TimeSpan.FromSeconds(3), false))
                {
                    MessageBox.Show(new Error(705400, "Помилка, Програма вже запущена").errdescription, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;

                }
                else { mutex.ReleaseMutex(); }


                if (BlockPersistent.GetByErrCode(704017) != null && !string.IsNullOrWhiteSpace(HashPersistent.fm_terminal_id))
                {
                    BlockPersistent.CloseBlock(704017, "Робочу станцію зареєстровано на сервері");
                }

                // Built before the periodic tasks, which call MainForm.
                MainForm = new frmMain();
                

                VCRRequestListner.Start();

                PeriodicTaskFactory.Start(()=> {
                    if (ServerTime.Now != DateTime.MinValue)
                    {
                        ParametersPersistent.SetParametr("SYNС_TIME", ($"{ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds}"));
                        var blk = BlockPersistent.GetByErrCode(704019);
                        if (blk != null)
                        {
                            BlockPersistent.CloseBlock(704019, "Відновлено синхронізацію часу з сервером");
                        }
                    }
                    }, 30 * 1000);

                PeriodicTaskFactory.Start(() => {
                    // Same gap check as the task above; the key must match the one written there.
                    long lastupdate = ParametersPersistent.GetParametr("SYNС_TIME").ToInt64();
                    if (((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds  - lastupdate) > Setting.max_sync_time_work_ms)
                    {
                        var blk = BlockPersistent.GetByErrCode(704019);
                        if (blk == null)
                            BlockPersistent.AddBlock(704019, "Синхронізація з сервером часу не була виконана більше " + Setting.max_sync_time_work_ms + " ms");
                    }
                    }, 30 * 1000);

                if (!string.IsNullOrWhiteSpace(Setting.GetSysConfig("FM_TERMINAL_ID")))
                {

                    void checkLic()
                    {
                        long srvLicState = ServerLicence.Status;
                        if (srvLicState != -1)
                        {
                            if (srvLicState != 1)
                            {
                                if (ServerLicence.error_data.ContainsKey("code"))
                                {
                                    switch (ServerLicence.error_data["code"])
                                    {
                                        case "1212":
                                        case "1214":
                                            if (BlockPersistent.GetByErrCode(704027) == null)
                                                BlockPersistent.AddBlock(704027, new Error(704027, "Строк дії ліцензії вичерпано. Необхідно звернутися до служби підтримки WelvoBex.").description);
                                            break;
                                        case "1210":
                                            if (BlockPersistent.GetByErrCode(704029) == null)
                                                BlockPersistent.AddBlock(704029, new Error(704029, "Лицензионный сервер отклонил запрос. Данный АРМ заблокирован.").description);
                                            break;
                                    }
                                }
                                if (BlockPersistent.GetByErrCode(704024) == null)
                                    BlockPersistent.AddBlock(704024, "Помилка отримання ліцензійних даних");
                            }
                            else
                            {
                                if (BlockPersistent.GetByErrCode(704027) != null)
                                    BlockPersistent.CloseBlock(704027, "Отримано ліцензію підприємства");
                                if (BlockPersistent.GetByErrCode(704029) != null)
                                    BlockPersistent.CloseBlock(704029, "Ліцензійний сервер підтвердив легітимність даного автоматизованого робочого місця");
                                if (BlockPersistent.GetByErrCode(704024) != null)
                                    BlockPersistent.CloseBlock(704024, "Отримано ліцензійні дані");
                                ParametersPersistent.SetParametr("SYNС_LIC_TIME", ($"{((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds)}"));
                            }
                            if (BlockPersistent.GetByErrCode(704025) != null)
                                BlockPersistent.CloseBlock(704025, "Отримано дані про стан ліцензії");

                            if (ServerLicence.data.ContainsKey("license_debt_message"))
                            {
                                if (MainForm != null)
                                {
                                    MainForm.ShowDebtError(ServerLicence.data["license_debt_message"]);
                                }
                            }
                            else if (MainForm != null)
                            {
                                MainForm.HideDebtError();
                            }

                            if ((ServerLicence.data.ContainsKey("fm_owner_okpo")) && (!string.IsNullOrEmpty($"{ServerLicence.data["fm_owner_okpo"]}")) && $"{Setting.GetSysConfig("FM_OWNER_OKPO")}" != $"{ServerLicence.data["fm_owner_okpo"]}")
                            {
                                Setting.SetSysConfig("FM_OWNER_OKPO", ServerLicence.data["fm_owner_okpo"]);
                                Setting.sys_config["FM_OWNER_OKPO".ToUpper()] = ServerLicence.data["fm_owner_okpo"];
                            }
                            if ((ServerLicence.data.ContainsKey("fm_owner_name")) && (!string.IsNullOrEmpty($"{ServerLicence.data["fm_owner_name"]}")) && $"{Setting.GetSysConfig("FM_OWNER_NAME")}" != $"{ServerLicence.data["fm_owner_name"]}")
                            {
                                Setting.SetSysConfig("FM_OWNER_NAME", ServerLicence.data["fm_owner_name"]);
                                Setting.sys_config["FM_OWNER_NAME".ToUpper()] = ServerLicence.data["fm_owner_name"];
                            }
                            if ((ServerLicence.data.ContainsKey("fm_owner_street")) && (!string.IsNullOrEmpty($"{ServerLicence.data["fm_owner_street"]}")) && $"{Setting.GetSysConfig("FM_OWNER_STREET")}" != $"{ServerLicence.data["fm_owner_street"]}")
                            {
                                Setting.SetSysConfig("FM_OWNER_STREET", ServerLicence.data["fm_owner_street"]);
                                Setting.sys_config["FM_OWNER_STREET".ToUpper()] = ServerLicence.data["fm_owner_street"];
                            }

                            if ((ServerLicence.data.ContainsKey("license_local_error_printing")) && ($"{Setting.GetSysConfig("LICENSE_LOCAL_ERROR_PRINTING")}".ToInt64() != $"{ServerLicence.data["license_local_error_printing"]}".ToInt64()))
                            {
                                Setting.SetSysConfig("LICENSE_LOCAL_ERROR_PRINTING", ServerLicence.data["license_local_error_printing"]);
                                Setting.sys_config["LICENSE_LOCAL_ERROR_PRINTING".ToUpper()] = ServerLicence.data["license_local_error_printing"];
                            }

                            if ((ServerLicence.data.ContainsKey("debug_en")) && ($"{ServerLicence.data["debug_en"]}" == "1" || $"{ServerLicence.data["debug_en"]}" == "0" ) && $"{Setting.GetSysConfig("DEBUG_EN")}" != $"{ServerLicence.data["debug_en"]}")
                            {
                                Setting.SetSysConfig("DEBUG_EN", ServerLicence.data["debug_en"]);
                                Setting.sys_config["DEBUG_EN".ToUpper()] = ServerLicence.data["debug_en"];
                            }     
                            if ((ServerLicence.data.ContainsKey("debug_en_ip")) && ($"{ServerLicence.data["debug_en_ip"]}" == "1" || $"{ServerLicence.data["debug_en_ip"]}" == "0" ) && $"{Setting.GetSysConfig("DEBUG_EN_IP")}" != $"{ServerLicence.data["debug_en"]}")
                            {
                                Setting.SetSysConfig("DEBUG_EN_IP", ServerLicence.data["debug_en_ip"]);
                                
                                Setting.sys_config["DEBUG_EN_IP".ToUpper()] = ServerLicence.data["debug_en_ip"];
                            }

                            if ((ServerLicence.data.ContainsKey("fm_signature")) && ($"{ServerLicence.data["fm_signature"]}".ToInt64() != $"{Setting.GetSysConfig("FM_SIGNATURE")}".ToInt64()))
                            {
                                Setting.SetSysConfig("FM_SIGNATURE", ServerLicence.data["fm_signature"]);
                                Setting.sys_config["FM_SIGNATURE".ToUpper()] = ServerLicence.data["fm_signature"];
                            }

                            if (ServerLicence.data.ContainsKey("fm_sys_config_org"))
                            {
                                Setting.SetSysConfig("FM_SYS_CONFIG_ORG", ServerLicence.data["fm_sys_config_org"]);
                                Setting.sys_config["FM_SYS_CONFIG_ORG".ToUpper()] = ServerLicence.data["fm_sys_config_org"];
                            }

                            if ((ServerLicence.data.ContainsKey("fm_public_gkey_base64_org")) && (!string.IsNullOrEmpty($"{ServerLicence.data["fm_public_gkey_base64_org"]}")) && (!string.IsNullOrEmpty($"{ServerLicence.data["fm_public_key_base64_org"]}")))
                            {
                                Setting.SetSysConfig("FM_PUBLIC_GKEY_BASE64", ServerLicence.data["fm_public_gkey_base64_org"]);
                                Setting.SetSysConfig("FM_PUBLIC_KEY_BASE64", ServerLicence.data["fm_public_key_base64_org"]);

                                Setting.sys_config["FM_PUBLIC_KEY_BASE64".ToUpper()] = ServerLicence.data["fm_public_key_base64_org"];
                                Setting.sys_config["FM_PUBLIC_GKEY_BASE64_ORG".ToUpper()] = ServerLicence.data["fm_public_gkey_base64_org"];
                                Setting.sys_config["FM_PUBLIC_KEY_BASE64_ORG".ToUpper()] = ServerLicence.data["fm_public_key_base64_org"];
                            }
                            if (ServerLicence.data.ContainsKey("testpofm".ToLower()))
                            {
                                Setting.app_test_pofm = ServerLicence.data["testpofm".ToLower()];
                            }
                        }
                        else
                        {
                            var lic = ParametersPersistent.GetParametr("SYNС_LIC_TIME").ToInt64();
                            if (((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds - lic) > Setting.max_sync_time_work_ms)
                            {
                                BlockPersistent.AddBlock(704025, "Не проведено синхронизацию лицензионных данных больше часа");
                            }
                        }
                    };
                    PeriodicTaskFactory.Start(checkLic, 10 * 60 * 1000);

                    void checkConf()
                    {
                        HashPersistent.CheckMini();
                    };
                    PeriodicTaskFactory.Start(checkConf, 35 * 60 * 1000);

                    PeriodicTaskFactory.Start(() =>
                    {
                        // task_first_time is shared with the item sync task below, so only the
                        // first of the two tasks to run waits.
                        if (task_first_time)
                        {
                            Task.Delay(30000).Wait();
                            task_first_time = false;
                        }

                        BillingPersistent billing = new BillingPersistent();
                        billing.SendNotSyncedReceipts();
                    }, 10*60*1000);

                    if ($"{Setting.GetSysConfig("LICENSE_ALLOW_PRODUCEITEMS")}".ToInt64() == 1&& File.Exists(Setting.app_dir + "time_debug" + Setting.db_name_icps)) {
                        Setting.store_icps_database_locally = true;
                        PeriodicTaskFactory.Start(() =>
                        {
                            if (task_first_time)
                            {
                                Task.Delay(90000).Wait();
                                task_first_time = false;
                            }


                            SyncPersistent sync = new SyncPersistent();
                            sync.ItemSync();
                            sync.PackageSync();
                        }, 1440 * 60 * 1000);
                    }
                }

                MainForm.showForm();

                // Started only after the form exists, because the pipe thread calls
                // MainForm.showForm.
                StartClientPipe();

                Application.Run(MainForm);
            }
        }//main
    }//Class
}//namespace
