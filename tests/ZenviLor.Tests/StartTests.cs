using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZenviLor.Forms;
using ZenviLor.Global.Settings;
using ZenviLor.Models.Updater;
using Timer = System.Windows.Forms.Timer;

namespace ZenviLor.Tests
{
    public class StartTests
    {
        private static readonly Type ProgramType = typeof(frmMain).Assembly.GetType("ZenviLor.Program");

        private static object Updater(string method, params object[] args)
        {
            // The updater steps are private statics of frm_Update, reached by name.
            return typeof(frm_Update).GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
        }

        // Writes a file and gives its map entry, hashed as the update map is (SHA-1, "AB-CD-..").
        private static UpdateHashAndSize Write(string path, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            File.WriteAllBytes(path, bytes);
            // BitConverter gives upper-case hex pairs joined by dashes. The size is the UTF-8 byte
            // count, not the character count.
            return new UpdateHashAndSize { hash = BitConverter.ToString(SHA1.Create().ComputeHash(bytes)), size = bytes.Length };
        }

        [Fact]
        public void FirstStart_RefusesAnEmptySerialNumberAndStops()
        {
            // An empty serial number makes Main ask for one.
            Setting.sn = "";
            var shown = new List<string>();
            // Main blocks in modal dialogs on this thread. The timer ticks run inside their
            // message loops and answer them.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // Only modal forms are answered, so any other window is left alone.
                foreach (var open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var prompt = open as frmBarcode;
                    if (prompt != null)
                    {
                        shown.Add(prompt.lblBarcode.Text);
                        // Whitespace is entered to show that it counts as empty.
                        prompt.txtBarcode.Text = "  ";
                        prompt.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // The message box keeps its text in a private field.
                        shown.Add(string.Join(" ", open.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(open))));
                        open.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                // Main is non-public. It returns once the error message is closed.
                typeof(frmMain).Assembly.GetType("ZenviLor.Program")
                    .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }
            finally
            {
                timer.Dispose();
            }
            // The refused serial is not stored.
            Assert.Equal("", Setting.sn);
            // The prompt comes first, then the message carrying 705403.
            Assert.Equal("Серійний номер", shown[0]);
            Assert.Contains("705403", shown[1]);
        }

        [Fact]
        public void AClientsByte_BringsTheHiddenWindowForwardOnTheWindowsThread()
        {
            // The window's Load stops at a hidden string; taking its exception here keeps the
            // exception dialog from opening, and the window is shown all the same.
            ThreadExceptionEventHandler loadStops = (s, e) => { };
            Application.ThreadException += loadStops;
            // user_id is static. It is set for the load and reset in finally, so later tests start
            // from 0.
            Setting.user_id = 1;
            try
            {
                using (var form = new frmMain())
                {
                    int shownOn = 0;
                    // Records which thread made the window visible.
                    form.VisibleChanged += (s, e) => shownOn = Thread.CurrentThread.ManagedThreadId;
                    // The pipe handler acts on Program's static MainForm, so the test form is put
                    // there before the server starts.
                    ProgramType.GetField("MainForm", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, form);
                    ProgramType.GetMethod("StartClientPipe", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                    // The pipe name must match the one StartClientPipe listens on.
                    using (var client = new NamedPipeClientStream(".", "ZenviLorCore"))
                    {
                        client.Connect(5000);
                        // One byte is the whole message.
                        client.WriteByte(1);
                        client.Flush();
                    }
                    DateTime until = DateTime.Now.AddSeconds(10);
                    while (!form.Visible && DateTime.Now < until)
                    {
                        // DoEvents runs work marshalled onto this thread. The loop gives up after
                        // 10 seconds.
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.True(form.Visible);
                    // The window was shown on the test's own thread, not on the pipe's thread.
                    Assert.Equal(Thread.CurrentThread.ManagedThreadId, shownOn);
                }
            }
            finally
            {
                Setting.user_id = 0;
                Application.ThreadException -= loadStops;
            }
        }

        [Fact]
        public void Update_DownloadsOnlyChangedFilesAndPutsCheckedDownloadsInPlace()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try
            {
                // a.dll differs from the map, b.dll matches it and c.dll does not exist.
                Write(Path.Combine(dir, "a.dll"), "old a");
                // Downloads sit next to their targets with ".bin" appended, and the map entries
                // are hashed from them.
                var map = new Dictionary<string, UpdateHashAndSize>
                {
                    { "a.dll", Write(Path.Combine(dir, "a.dll.bin"), "new a") },
                    { "b.dll", Write(Path.Combine(dir, "b.dll"), "same b") },
                    { "c.dll", Write(Path.Combine(dir, "c.dll.bin"), "new c") },
                };
                string mapText = Newtonsoft.Json.JsonConvert.SerializeObject(map);
                // The map goes through ReadMap so the test works on what the updater itself
                // parses.
                map = (Dictionary<string, UpdateHashAndSize>)Updater("ReadMap", mapText);

                // b.dll is skipped because its hash and size match. A file that is absent is
                // downloaded.
                Assert.Equal(new List<string> { "a.dll", "c.dll" }, Updater("FilesToDownload", dir, map));
                Assert.True((bool)Updater("CheckDownload", dir, "a.dll", map["a.dll"]));
                Assert.True((bool)Updater("CheckDownload", dir, "c.dll", map["c.dll"]));
                // Null means success. The replaced file is kept as ".old" and the ".bin" files are
                // used up.
                Assert.Null(Updater("PutInPlace", dir, new List<string> { "a.dll", "c.dll" }));

                Assert.Equal("new a", File.ReadAllText(Path.Combine(dir, "a.dll")));
                Assert.Equal("old a", File.ReadAllText(Path.Combine(dir, "a.dll.old")));
                Assert.Equal("new c", File.ReadAllText(Path.Combine(dir, "c.dll")));
                Assert.Empty(Directory.GetFiles(dir, "*.bin"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Update_RefusesABadMapOrDownloadAndLeavesTheInstalledFilesAsTheyWere()
        {
            // Null, non-JSON text and an entry without a hash all give null, so no update starts.
            Assert.Null(Updater("ReadMap", (string)null));
            Assert.Null(Updater("ReadMap", "<html>not found</html>"));
            Assert.Null(Updater("ReadMap", "{\"a.dll\":{\"size\":5}}"));

            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try
            {
                var expected = Write(Path.Combine(dir, "a.dll.bin"), "new a");
                Write(Path.Combine(dir, "b.dll.bin"), "new-b");
                // Both files are five bytes, but the hashes differ, so the download is refused.
                Assert.False((bool)Updater("CheckDownload", dir, "b.dll", expected));
                expected.size++;
                // The hash matches but the size is off by one, so the download is refused.
                Assert.False((bool)Updater("CheckDownload", dir, "a.dll", expected));
                // A download file that does not exist is refused.
                Assert.False((bool)Updater("CheckDownload", dir, "c.dll", expected));

                // c.dll's download is missing: a.dll, already swapped, is put back.
                Write(Path.Combine(dir, "a.dll"), "old a");
                // A non-null result reports the failure.
                Assert.NotNull(Updater("PutInPlace", dir, new List<string> { "a.dll", "c.dll" }));
                Assert.Equal("old a", File.ReadAllText(Path.Combine(dir, "a.dll")));
                // The downloaded file is kept, and no ".old" copy is left behind.
                Assert.Equal("new a", File.ReadAllText(Path.Combine(dir, "a.dll.bin")));
                Assert.False(File.Exists(Path.Combine(dir, "a.dll.old")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
