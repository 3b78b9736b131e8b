using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using ZenviLor.Global.Settings;
using ZenviLor.Models.Updater;
using ZenviLor.Persistents.Updater;

namespace ZenviLor.Forms
{
    /// <summary>
    /// Shown at start-up when UpdaterPersistent.CheckUpdate finds a newer version. Start-up ends
    /// once it closes. Once shown it updates the program's files from the update map, and it can
    /// be closed when that is done or has failed.
    /// </summary>
    public partial class frm_Update : Form
    {
        public frm_Update()
        {
            InitializeComponent();
        }

        private async void frm_Update_Shown(object sender, EventArgs e)
        {
            btnOk.Enabled = false;
            IProgress<string> progress = new Progress<string>(text => lblInfo.Text = text);
            lblInfo.Text = await Task.Run(() => RunUpdate(progress));
            btnOk.Enabled = true;
        }

        private void frm_Update_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window stays open while the update runs.
            e.Cancel = !btnOk.Enabled;
        }

        /// <summary>
        /// Reads the map, downloads the files whose local hash differs from the map's, checks each
        /// download and, only when every one is good, puts them in place in the program's folder.
        /// Any failure leaves the installed files as they were. Returns the text for the label.
        /// </summary>
        private static string RunUpdate(IProgress<string> progress)
        {
            progress.Report("Получение списка файлов обновления...");
            Dictionary<string, UpdateHashAndSize> map = ReadMap(UpdaterPersistent.GetMapFile());
            if (map == null)
            {
                return "Ошибка обновления: не удалось получить список файлов.";
            }
            List<string> files = FilesToDownload(Setting.app_dir, map);
            for (int i = 0; i < files.Count; i++)
            {
                progress.Report(string.Format("Загрузка {0} ({1} из {2})...", files[i], i + 1, files.Count));
                if (!UpdaterPersistent.DownloadFile(files[i]))
                {
                    return "Ошибка обновления: " + UpdaterPersistent.ErrorMsg;
                }
                if (!CheckDownload(Setting.app_dir, files[i], map[files[i]]))
                {
                    return "Ошибка обновления: загруженный файл " + files[i] + " повреждён.";
                }
            }
            progress.Report("Установка обновления...");
            string error = PutInPlace(Setting.app_dir, files);
            if (error != null)
            {
                return "Ошибка обновления: " + error;
            }
            return "Обновление установлено. Запустите программу снова.";
        }

        /// <summary>
        /// The map is JSON: file name to its expected hash and size. Null when it is missing,
        /// not JSON, or names a file without a hash.
        /// </summary>
        internal static Dictionary<string, UpdateHashAndSize> ReadMap(string map_text)
        {
            try
            {
                Dictionary<string, UpdateHashAndSize> map = JsonConvert.DeserializeObject<Dictionary<string, UpdateHashAndSize>>(map_text ?? "");
                if (map == null || map.Values.Any(f => f == null || string.IsNullOrWhiteSpace(f.hash)))
                {
                    return null;
                }
                return map;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// The files of the map whose local copy is missing or has another hash.
        /// </summary>
        internal static List<string> FilesToDownload(string folder, Dictionary<string, UpdateHashAndSize> map)
        {
            return map.Where(f => !SameHash(UpdaterPersistent.GetLocalFileHash(Path.Combine(folder, f.Key)), f.Value.hash))
                .Select(f => f.Key).ToList();
        }

        /// <summary>
        /// A download (the name's .bin, as DownloadFile leaves it) is good when it has the map's
        /// size and hash.
        /// </summary>
        internal static bool CheckDownload(string folder, string name, UpdateHashAndSize expected)
        {
            string bin = Path.Combine(folder, name + ".bin");
            return File.Exists(bin) && new FileInfo(bin).Length == expected.size
                && SameHash(UpdaterPersistent.GetLocalFileHash(bin), expected.hash);
        }

        /// <summary>
        /// Each current file becomes its .old (the start removes those), each .bin takes the
        /// file's name. On a failure what was done is undone and the error's text returned;
        /// null when all are in place.
        /// </summary>
        internal static string PutInPlace(string folder, List<string> names)
        {
            var kept_old = new List<string>();
            var placed = new List<string>();
            try
            {
                foreach (string name in names)
                {
                    string path = Path.Combine(folder, name);
                    if (File.Exists(path))
                    {
                        File.Delete(path + ".old");
                        File.Move(path, path + ".old");
                        kept_old.Add(path);
                    }
                    File.Move(path + ".bin", path);
                    placed.Add(path);
                }
                return null;
            }
            catch (Exception ex)
            {
                foreach (string path in placed)
                {
                    File.Move(path, path + ".bin");
                }
                foreach (string path in kept_old)
                {
                    File.Move(path + ".old", path);
                }
                return ex.Message;
            }
        }

        private static bool SameHash(string local_hash, string map_hash)
        {
            return string.Equals(local_hash, map_hash, StringComparison.OrdinalIgnoreCase);
        }
    }
}
