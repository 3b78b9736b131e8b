/*
 * Starts the application through a fixed chain of startup checks, any of which stops the program
 * before the main window exists if it fails. It then creates the main form, starts the request
 * listener and schedules background jobs before entering the Windows Forms message loop. The jobs
 * coordinate through persisted parameters and block records: one stamps the estimated server time,
 * another compares that stamp with the allowed gap, and the licence job copies server-supplied
 * settings into both the stored system configuration and the in-memory sys_config cache. Main and
 * RunProgramm follow the same chain. Main adds administrator, serial number, update, cleanup and
 * single-instance steps, and RunProgramm adds timestamped log entries.
 */
using ZenviLor.Forms;
using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Persistents;
using ZenviLor.Persistents.Billing;
using ZenviLor.Persistents.Updater;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using v = ua.vf;

namespace ZenviLor
{
    static class Program
    {
        /// <summary>
        /// Shared main window. Startup assigns it, and both the licence job and WaitClientMessage
        /// use it. The licence job checks it for null first.
        /// </summary>
        static frmMain MainForm;
        /// <summary>
        /// Held in a static field so the named mutex object stays referenced for the life of the
        /// process.
        /// </summary>
        static Mutex mutex;

        /// <summary>
        /// Runs the startup chain without the administrator, serial number, update, cleanup and
        /// single-instance steps. When debug logging is on, it writes a timestamped entry through
        /// LogWriter.WriteError between steps. It ends by blocking in the message loop until the
        /// main form closes, and its licence job is written inline.
        /// </summary>
        private static void RunProgramm()
        {
            // Captured by both the billing job and the catalogue sync job. Once either job clears
            // it after its delay, later runs of both jobs skip their delays.
            bool task_first_time = true;

            // Debug logging is switched on only by the presence of a directory under
            // Setting.app_dir.
            bool is_debug = Directory.Exists(Setting.app_dir + v.gf());

            if (is_debug) Methods.LogWriter.WriteError(string.Format(v.gG(), DateTime.Now));
            Setting.LoadDbUpdates();
            if (is_debug) Methods.LogWriter.WriteError(string.Format(v.gg(), DateTime.Now));
            DataBaseUpdater.CheckUpdate();
            // Startup stops with error 704033 when the updater did not bring the database to
            // Setting.app_db_version, so no later step runs against a database of another version.
            if (Setting.app_db_version != DataBaseUpdater.getCurrentVersion())
            {
                MessageBox.Show(new Error(704033, v.A()).errdescription, v.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (is_debug) Methods.LogWriter.WriteError(string.Format(v.gH(), DateTime.Now));
            Setting.LoadSysConfig();
            if (is_debug) Methods.LogWriter.WriteError(string.Format(v.gh(), DateTime.Now));
            // Without a loaded system configuration, startup stops before the printer and server
            // time steps.
            if (!Setting.IsLoad())
            {
                MessageBox.Show(v.gI(), v.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            PrinterPersistent.InitPrinter(v.A());
            if (is_debug) Methods.LogWriter.WriteError(string.Format(v.gi(), DateTime.Now));
            // DateTime.MinValue is the value taken to mean that no server time was obtained, and
            // it is tested next.
            Setting.startwork = ServerTime.Now;
            if (is_debug) Methods.LogWriter.WriteError(string.Format(v.gJ(), DateTime.Now));
            // Error 705011 stops startup, so the main form never runs without a starting server
            // time.
            if (Setting.startwork == DateTime.MinValue)
            {
                MessageBox.Show(new Error(705011, v.A()).errdescription, v.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Clears a leftover 704019 time-sync block now that server time was obtained. The
            // heartbeat jobs below raise and clear the same code.
            if (BlockPersistent.GetByErrCode(704019) != null) BlockPersistent.CloseBlock(704019, v.gj());
            if (is_debug) Methods.LogWriter.WriteError(string.Format(v.gK(), DateTime.Now));
            HashPersistent.Init();
            if (is_debug) Methods.LogWriter.WriteError(string.Format(v.gk(), DateTime.Now));
            // An empty fda_version stops startup with error 702360 before it can reach the Version
            // parse below.
            if (string.IsNullOrWhiteSpace(HashPersistent.fda_version))
            {
                MessageBox.Show(new Error(702360, v.gL()).errdescription, v.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Compares as System.Version, field by field. With fda_min_ver 2.1 and fda_version
            // "2.0.5", 2.1 is greater, so the error lists both versions and startup stops. A
            // string that Version cannot parse throws from its constructor.
            if (Setting.fda_min_ver > new Version(HashPersistent.fda_version))
            {
                MessageBox.Show(new Error(702360, v.gl() + HashPersistent.fda_version + v.gM() + Setting.fda_min_ver.ToString()).errdescription, v.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Block 704017 is closed only once a terminal id is known; without one it stays in
            // place.
            if (BlockPersistent.GetByErrCode(704017) != null && !string.IsNullOrWhiteSpace(HashPersistent.fm_terminal_id))
            {
                BlockPersistent.CloseBlock(704017, v.gm());
            }
            // The form is created before the listener and the jobs, so MainForm is already set
            // when they first reach it.
            MainForm = new frmMain();
            if (is_debug) Methods.LogWriter.WriteError(string.Format(v.gN(), DateTime.Now));
            VCRRequestListner.Start();
            if (is_debug) Methods.LogWriter.WriteError(string.Format(v.gn(), DateTime.Now));

            // Heartbeat with a period of 30000, thirty seconds in milliseconds. While server time
            // is available, it stores the estimated current server time and clears block 704019.
            // The estimate is the last server value in milliseconds plus the milliseconds elapsed
            // since that value was read.
            PeriodicTaskFactory.Start(() =>
            {
                if (ServerTime.Now != DateTime.MinValue)
                {
                    ParametersPersistent.SetParametr(v.PZ(), ((long) ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds).ToString());
                    if (BlockPersistent.GetByErrCode(704019) != null) BlockPersistent.CloseBlock(704019, v.gj());
                }
            }, 30000);

            PeriodicTaskFactory.Start(() =>
            {
                var lastmks = ParametersPersistent.GetParametr(v.PZ()).ToInt64();
                // Adds block 704019 when the stored heartbeat is older than max_sync_time_work_ms.
                // For example, a stamp of 1,000,000 and an estimate of 1,090,000 give 90,000,
                // which adds the block under a limit of 60,000. The null check stops a second copy
                // being added on every tick.
                if (((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds - lastmks) > Setting.max_sync_time_work_ms && BlockPersistent.GetByErrCode(704019) == null)
                {
                    BlockPersistent.AddBlock(704019, v.Pz());
                }
            }, 30000);

            // The licence, CheckMini, receipt upload and catalogue sync jobs are scheduled only
            // when the system configuration has a value for this key.
            if(!string.IsNullOrWhiteSpace(Setting.GetSysConfig(v.k())))
            {
                PeriodicTaskFactory.Start(() =>
                {
                    var minlicdata = ServerLicence.Status;
                    // A status of -1 takes the offline branch at the end. Any other value counts
                    // as an answer from the licence server.
                    if(minlicdata != -1)
                    {
                        // Status 1 clears the three licence blocks and stamps the time of this
                        // successful check. The offline branch measures its gap from this stamp.
                        if(minlicdata == 1)
                        {
                            if (BlockPersistent.GetByErrCode(704027) != null) BlockPersistent.CloseBlock(704027, v.pA());
                            if (BlockPersistent.GetByErrCode(704029) != null) BlockPersistent.CloseBlock(704029, v.pa());
                            if (BlockPersistent.GetByErrCode(704024) != null) BlockPersistent.CloseBlock(704024, v.pB());
                            ParametersPersistent.SetParametr(v.Bl(), ((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds).ToString());
                        }
                        else
                        {
                            // The two key checks are an if/else, so only the first matching error
                            // key adds its block. Block 704024 is added for every status other
                            // than 1 regardless.
                            if (ServerLicence.error_data.ContainsKey(v.bO()))
                            {
                                if (BlockPersistent.GetByErrCode(704027) == null) BlockPersistent.AddBlock(704027, new Error(704027, v.A()).description);
                            }
                            else if(ServerLicence.error_data.ContainsKey(v.pb()))
                            {
                                if (BlockPersistent.GetByErrCode(704029) == null) BlockPersistent.AddBlock(704029, new Error(704029, v.A()).description);
                            }
                            

                            if (BlockPersistent.GetByErrCode(704024) == null) BlockPersistent.AddBlock(704024, v.pC());
                        }

                        // Any answer, good or bad, clears the 704025 block that the offline branch
                        // raises.
                        if (BlockPersistent.GetByErrCode(704025) != null) BlockPersistent.CloseBlock(704025, v.pc());

                        // The debt notice follows the server data on each run: it is shown with
                        // the server's value while the key is present and hidden once the key is
                        // gone.
                        if (ServerLicence.data.ContainsKey(v.pb()))
                        {
                            if (MainForm != null) MainForm.ShowDebtError(ServerLicence.data[v.pb()]);
                        }
                        else
                        {
                            if (MainForm != null) MainForm.HideDebtError();
                        }

                        // Each setting below is written both through SetSysConfig and into the
                        // sys_config cache under its upper-case key, so readers of either see the
                        // new value. It is copied only when present, non-empty and different from
                        // the current value.
                        if (ServerLicence.data.ContainsKey(v.bo()) && !string.IsNullOrEmpty(ServerLicence.data[v.bo()]) && Setting.GetSysConfig(v.o()) != ServerLicence.data[v.bo()])
                        {
                            Setting.SetSysConfig(v.o(), ServerLicence.data[v.bo()]);
                            Setting.sys_config[v.o().ToUpper()] = ServerLicence.data[v.bo()];
                        }
                        if (ServerLicence.data.ContainsKey(v.bP()) && !string.IsNullOrEmpty(ServerLicence.data[v.bP()]) && Setting.GetSysConfig(v.p()) != ServerLicence.data[v.bP()])
                        {
                            Setting.SetSysConfig(v.p(), ServerLicence.data[v.bP()]);
                            Setting.sys_config[v.p().ToUpper()] = ServerLicence.data[v.bP()];
                        }
                        if (ServerLicence.data.ContainsKey(v.bp()) && !string.IsNullOrEmpty(ServerLicence.data[v.bp()]) && Setting.GetSysConfig(v.P()) != ServerLicence.data[v.bp()])
                        {
                            Setting.SetSysConfig(v.P(), ServerLicence.data[v.bp()]);
                            Setting.sys_config[v.P().ToUpper()] = ServerLicence.data[v.bp()];
                        }
                        // Compared as numbers, so a stored "05" and a server "5" count as equal
                        // and nothing is written.
                        if (ServerLicence.data.ContainsKey(v.bQ()) && !string.IsNullOrEmpty(ServerLicence.data[v.bQ()]) && Setting.GetSysConfig(v.R()).ToInt64() != ServerLicence.data[v.bQ()].ToInt64())
                        {
                            Setting.SetSysConfig(v.R(), ServerLicence.data[v.bQ()]);
                            Setting.sys_config[v.R().ToUpper()] = ServerLicence.data[v.bQ()];
                        }
                        // Copied on every run when the key is present, even if the value is empty
                        // or unchanged. The server key is looked up in lower case.
                        if (ServerLicence.data.ContainsKey(v.pD().ToLower()))
                        {
                            Setting.SetSysConfig(v.pd(), ServerLicence.data[v.pD().ToLower()]);
                            Setting.sys_config[v.pd().ToUpper()] = ServerLicence.data[v.pD().ToLower()];
                        }

                        // The three values are written together or not at all. The group applies
                        // only when the first key is present and the other two values are
                        // non-empty.
                        if (ServerLicence.data.ContainsKey(v.BC()) && !string.IsNullOrEmpty(ServerLicence.data[v.Bc()]) && !string.IsNullOrEmpty(ServerLicence.data[v.BD()]))
                        {
                            Setting.SetSysConfig(v.BC(), ServerLicence.data[v.BC()]);
                            Setting.SetSysConfig(v.Bc(), ServerLicence.data[v.Bc()]);
                            Setting.SetSysConfig(v.BD(), ServerLicence.data[v.BD()]);
                            Setting.sys_config[v.BD().ToUpper()] = ServerLicence.data[v.BD()];
                            Setting.sys_config[v.Bc().ToUpper()] = ServerLicence.data[v.Bc()];
                            Setting.sys_config[v.BC().ToUpper()] = ServerLicence.data[v.BC()];
                        }
                    }
                    else
                    {
                        // Offline case: the gap since the last successful check is measured as in
                        // the heartbeat, and block 704025 is added once it exceeds
                        // max_sync_time_work_ms. For example, a last success at 5,000,000 and an
                        // estimate of 5,700,000 give 700,000, which exceeds a limit of 600,000.
                        var lastmks = ParametersPersistent.GetParametr(v.Bl()).ToInt64();
                        if (((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds - lastmks) > Setting.max_sync_time_work_ms)
                        {
                            BlockPersistent.AddBlock(704025, v.pE());
                        }
                    }
                }, 600000);

                // Runs HashPersistent.CheckMini every 2100000 milliseconds, which is thirty-five
                // minutes.
                PeriodicTaskFactory.Start(() =>
                {
                    HashPersistent.CheckMini();

                }, 2100000);

                PeriodicTaskFactory.Start(() =>
                {
                    // The first run waits 30000 ms before uploading. Task.Delay(...).Wait() blocks
                    // the job's own thread for that whole time.
                    if (task_first_time)
                    {
                        Task.Delay(30000).Wait();
                        task_first_time = false;
                    }

                    // Each run creates a fresh BillingPersistent and sends the receipts not yet
                    // synced.
                    BillingPersistent billing = new BillingPersistent();
                    billing.SendNotSyncedReceipts();
                }, 600000);


                // Local catalogue storage is switched on only when this configuration value parses
                // to 1 and the local database file exists. The flag is set before the daily job is
                // scheduled.
                if (Setting.GetSysConfig(v.r()).ToInt64() == 1 && File.Exists(Setting.app_dir + v.gO() + Setting.db_name_icps))
                {
                    Setting.store_icps_database_locally = true;

                    PeriodicTaskFactory.Start(() =>
                    {

                        // Waits 90 seconds before the first sync, unless the billing job has
                        // already cleared the shared flag.
                        if (task_first_time)
                        {
                            Task.Delay(90000).Wait();
                            task_first_time = false;
                        }

                        // Items are synced before packages, every 86400000 milliseconds, which is
                        // one day.
                        var t = new SyncPersistent();
                        t.ItemSync();
                        t.PackageSync();

                        
                    }, 86400000

                    

                    );
                }

                
            }

            if (is_debug) Methods.LogWriter.WriteError(string.Format(v.go(), DateTime.Now));
            // The form is shown first; Application.Run then blocks this thread until the main form
            // closes.
            MainForm.showForm();
            if (is_debug) Methods.LogWriter.WriteError(string.Format(v.gP(), DateTime.Now));
            Application.Run(MainForm);
        }
        /// <summary>
        /// Serves the named pipe forever on the calling thread, so it must run on a thread of its
        /// own. For each client connection it reads one byte, ignores its value, calls
        /// MainForm.showForm and then disconnects so the same stream can accept the next client.
        /// MainForm must be assigned before the first client connects.
        /// </summary>
        private static void WaitClientMessage(NamedPipeServerStream stream)
        {
            while (true)
            {
                stream.WaitForConnection();
                // ReadByte returns when the client sends a byte or closes the pipe; in either case
                // the window is shown.
                stream.ReadByte();
                
                MainForm.showForm();
                // Disconnect is required before WaitForConnection can be called again on the same
                // server stream.
                stream.Disconnect();
            }
        }

        /// <summary>
        /// Applies one licence server answer. Status 1 clears licence blocks and stamps the success
        /// time, and any other answer raises block 704024 plus at most one error-specific block.
        /// Status -1 raises 704025 once the last success is older than max_sync_time_work_ms. Every
        /// non -1 answer also updates the debt notice and copies server settings into the stored
        /// and cached configuration.
        /// </summary>
        private static void CheckLicence()
        {
            var minlicdata = ServerLicence.Status;
            if (minlicdata != -1)
            {
                if (minlicdata == 1)
                {
                    if (BlockPersistent.GetByErrCode(704027) != null) BlockPersistent.CloseBlock(704027, v.pA());
                    if (BlockPersistent.GetByErrCode(704029) != null) BlockPersistent.CloseBlock(704029, v.pa());
                    if (BlockPersistent.GetByErrCode(704024) != null) BlockPersistent.CloseBlock(704024, v.pB());
                    ParametersPersistent.SetParametr(v.Bl(), ((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds).ToString());
                }
                else
                {
                    if (ServerLicence.error_data.ContainsKey(v.bO()))
                    {
                        if (BlockPersistent.GetByErrCode(704027) == null) BlockPersistent.AddBlock(704027, new Error(704027, v.A()).description);
                    }
                    else if (ServerLicence.error_data.ContainsKey(v.pb()))
                    {
                        if (BlockPersistent.GetByErrCode(704029) == null) BlockPersistent.AddBlock(704029, new Error(704029, v.A()).description);
                    }

                    if (BlockPersistent.GetByErrCode(704024) == null) BlockPersistent.AddBlock(704024, v.pC());
                }

                if (BlockPersistent.GetByErrCode(704025) != null) BlockPersistent.CloseBlock(704025, v.pc());

                if (ServerLicence.data.ContainsKey(v.pb()))
                {
                    if (MainForm != null) MainForm.ShowDebtError(ServerLicence.data[v.pb()]);
                }
                else
                {
                    if (MainForm != null) MainForm.HideDebtError();
                }

                // The stored value and the upper-case sys_config entry are updated together so
                // both stay in step.
                if (ServerLicence.data.ContainsKey(v.bo()) && !string.IsNullOrEmpty(ServerLicence.data[v.bo()]) && Setting.GetSysConfig(v.o()) != ServerLicence.data[v.bo()])
                {
                    Setting.SetSysConfig(v.o(), ServerLicence.data[v.bo()]);
                    Setting.sys_config[v.o().ToUpper()] = ServerLicence.data[v.bo()];
                }
                if (ServerLicence.data.ContainsKey(v.bP()) && !string.IsNullOrEmpty(ServerLicence.data[v.bP()]) && Setting.GetSysConfig(v.p()) != ServerLicence.data[v.bP()])
                {
                    Setting.SetSysConfig(v.p(), ServerLicence.data[v.bP()]);
                    Setting.sys_config[v.p().ToUpper()] = ServerLicence.data[v.bP()];
                }
                if (ServerLicence.data.ContainsKey(v.bp()) && !string.IsNullOrEmpty(ServerLicence.data[v.bp()]) && Setting.GetSysConfig(v.P()) != ServerLicence.data[v.bp()])
                {
                    Setting.SetSysConfig(v.P(), ServerLicence.data[v.bp()]);
                    Setting.sys_config[v.P().ToUpper()] = ServerLicence.data[v.bp()];
                }
                if (ServerLicence.data.ContainsKey(v.bQ()) && !string.IsNullOrEmpty(ServerLicence.data[v.bQ()]) && Setting.GetSysConfig(v.R()).ToInt64() != ServerLicence.data[v.bQ()].ToInt64())
                {
                    Setting.SetSysConfig(v.R(), ServerLicence.data[v.bQ()]);
                    Setting.sys_config[v.R().ToUpper()] = ServerLicence.data[v.bQ()];
                }
                if (ServerLicence.data.ContainsKey(v.pD().ToLower()))
                {
                    Setting.SetSysConfig(v.pd(), ServerLicence.data[v.pD().ToLower()]);
                    Setting.sys_config[v.pd().ToUpper()] = ServerLicence.data[v.pD().ToLower()];
                }

                if (ServerLicence.data.ContainsKey(v.BC()) && !string.IsNullOrEmpty(ServerLicence.data[v.Bc()]) && !string.IsNullOrEmpty(ServerLicence.data[v.BD()]))
                {
                    Setting.SetSysConfig(v.BC(), ServerLicence.data[v.BC()]);
                    Setting.SetSysConfig(v.Bc(), ServerLicence.data[v.Bc()]);
                    Setting.SetSysConfig(v.BD(), ServerLicence.data[v.BD()]);
                    Setting.sys_config[v.BD().ToUpper()] = ServerLicence.data[v.BD()];
                    Setting.sys_config[v.Bc().ToUpper()] = ServerLicence.data[v.Bc()];
                    Setting.sys_config[v.BC().ToUpper()] = ServerLicence.data[v.BC()];
                }
            }
            else
            {
                var lastmks = ParametersPersistent.GetParametr(v.Bl()).ToInt64();
                if (((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds - lastmks) > Setting.max_sync_time_work_ms)
                {
                    BlockPersistent.AddBlock(704025, v.pE());
                }
            }
        }


        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Captured by the billing and sync jobs. Once either one clears it after its delay,
            // later runs of both skip their delays.
            bool task_first_time = true;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Checked before any database work; a process without administrator rights stops with
            // error 705402.
            if (!HashPersistent.isAdmin())
            {
                MessageBox.Show(new Error(705402, v.A()).errdescription, v.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // When the main database file is missing, a serial number is requested through the
            // barcode dialog and trimmed into Setting.sn. If Setting.sn is still blank afterwards,
            // startup stops with error 705403.
            if (!File.Exists(Setting.app_dir + v.gO() + Setting.db_name))
            {
                var frm = new frmBarcode();
                frm.Text = v.gp();
                frm.lblBarcode.Text = v.gQ();
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowInTaskbar = true;
                if (frm.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(frm.txtBarcode.Text))
                {
                    Setting.sn = frm.txtBarcode.Text.Trim();
                }
                if (string.IsNullOrWhiteSpace(Setting.sn))
                {
                    MessageBox.Show(new Error(705403, v.A()).errdescription, v.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            Setting.LoadDbUpdates();
            DataBaseUpdater.CheckUpdate();
            if (Setting.app_db_version != DataBaseUpdater.getCurrentVersion())
            {
                MessageBox.Show(new Error(704033, v.A()).errdescription, v.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Setting.LoadSysConfig();
            if (!Setting.IsLoad())
            {
                MessageBox.Show(v.gI(), v.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            PrinterPersistent.InitPrinter(v.A());
            Setting.startwork = ServerTime.Now;
            if (Setting.startwork == DateTime.MinValue)
            {
                MessageBox.Show(new Error(705011, v.A()).errdescription, v.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (BlockPersistent.GetByErrCode(704019) != null) BlockPersistent.CloseBlock(704019, v.gj());
            HashPersistent.Init();
            if (string.IsNullOrWhiteSpace(HashPersistent.fda_version))
            {
                MessageBox.Show(new Error(702360, v.gL()).errdescription, v.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (Setting.fda_min_ver > new Version(HashPersistent.fda_version))
            {
                MessageBox.Show(new Error(702360, v.gl() + HashPersistent.fda_version + v.gM() + Setting.fda_min_ver.ToString()).errdescription, v.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // When an update is found, the update dialog is shown modally and the application
            // exits without creating the main form.
            if (UpdaterPersistent.CheckUpdate())
            {
                new frm_Update().ShowDialog();
                return;
            }

            // Deletes files in the top level of app_dir whose extension, without the dot and in
            // lower case, is listed in oldext. A file that cannot be deleted is skipped silently.
            List<string> oldext = new List<string> { v.gq() };
            foreach (string file in Directory.EnumerateFiles(Setting.app_dir, v.gR(), SearchOption.TopDirectoryOnly).Where(s => oldext.Contains(Path.GetExtension(s).TrimStart('.').ToLowerInvariant())))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception)
                {
                }
            }

            // The named mutex allows one running instance. If another process holds it, the wait
            // gives up after three seconds and startup stops with error 705400.
            mutex = new Mutex(true, v.gr());
            if (!mutex.WaitOne(TimeSpan.FromSeconds(3), false))
            {
                MessageBox.Show(new Error(705400, v.A()).errdescription, v.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Releases only the ownership taken by the successful wait. Ownership granted by the
            // constructor, when the mutex was newly created, stays with this thread.
            mutex.ReleaseMutex();

            if (BlockPersistent.GetByErrCode(704017) != null && !string.IsNullOrWhiteSpace(HashPersistent.fm_terminal_id))
            {
                BlockPersistent.CloseBlock(704017, v.gm());
            }
            MainForm = new frmMain();
            VCRRequestListner.Start();

            // The heartbeat and gap check below work as a pair through the same stored parameter,
            // each on a 30000 ms period.
            PeriodicTaskFactory.Start(() =>
            {
                if (ServerTime.Now != DateTime.MinValue)
                {
                    ParametersPersistent.SetParametr(v.PZ(), ((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds).ToString());
                    if (BlockPersistent.GetByErrCode(704019) != null) BlockPersistent.CloseBlock(704019, v.gj());
                }
            }, 30000);

            PeriodicTaskFactory.Start(() =>
            {
                var lastmks = ParametersPersistent.GetParametr(v.PZ()).ToInt64();
                if (((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds - lastmks) > Setting.max_sync_time_work_ms && BlockPersistent.GetByErrCode(704019) == null)
                {
                    BlockPersistent.AddBlock(704019, v.Pz());
                }
            }, 30000);

            if (!string.IsNullOrWhiteSpace(Setting.GetSysConfig(v.k())))
            {
                // Runs CheckLicence every 600000 milliseconds, which is ten minutes.
                PeriodicTaskFactory.Start(CheckLicence, 600000);

                PeriodicTaskFactory.Start(() =>
                {
                    HashPersistent.CheckMini();
                }, 2100000);

                PeriodicTaskFactory.Start(() =>
                {
                    if (task_first_time)
                    {
                        Task.Delay(30000).Wait();
                        task_first_time = false;
                    }

                    BillingPersistent billing = new BillingPersistent();
                    billing.SendNotSyncedReceipts();
                }, 600000);

                // Sets the local-storage flag and schedules the daily item and package sync only
                // when the value is 1 and the local catalogue file exists.
                if (Setting.GetSysConfig(v.r()).ToInt64() == 1 && File.Exists(Setting.app_dir + v.gO() + Setting.db_name_icps))
                {
                    Setting.store_icps_database_locally = true;

                    PeriodicTaskFactory.Start(() =>
                    {
                        if (task_first_time)
                        {
                            Task.Delay(90000).Wait();
                            task_first_time = false;
                        }

                        var t = new SyncPersistent();
                        t.ItemSync();
                        t.PackageSync();
                    }, 86400000);
                }
            }

            MainForm.showForm();
            Application.Run(MainForm);
        }
    }
}
