// Stand-in for AutoUpdater.NET (namespace AutoUpdaterDotNET): only the members SIDIK calls, on plain
// Windows Forms. Start reads the XML feed, compares its version with the installed one and offers
// the update; with Mandatory and Mode.Forced it cannot be skipped.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    public enum Mode { Normal, Forced, ForcedDownload }

    public delegate void CheckForUpdateEventHandler(UpdateInfoEventArgs args);

    public class UpdateInfoEventArgs : EventArgs
    {
        public bool IsUpdateAvailable { get; set; }
        /// <summary>The version the feed names.</summary>
        public string CurrentVersion { get; set; }
        public Version InstalledVersion { get; set; }
        public string DownloadURL { get; set; }
        public string ChangelogURL { get; set; }
        public bool Mandatory { get; set; }
        /// <summary>Why the feed could not be read, or null.</summary>
        public Exception Error { get; set; }
    }

    public static class AutoUpdater
    {
        public static string HttpUserAgent { get; set; }
        public static bool Mandatory { get; set; }
        public static Mode UpdateMode { get; set; }
        public static Version InstalledVersion { get; set; } = Assembly.GetEntryAssembly()?.GetName().Version;

        /// <summary>When set, Start hands it the result and shows nothing itself.</summary>
        public static event CheckForUpdateEventHandler CheckForUpdateEvent;

        /// <summary>
        /// Reads the feed at appCastUrl (http, https or file) and, when it names a newer version,
        /// offers it. Runs synchronously. A feed that cannot be read shows nothing.
        /// </summary>
        public static void Start(string appCastUrl)
        {
            var args = ReadFeed(appCastUrl);
            var handler = CheckForUpdateEvent;
            if (handler != null)
            {
                handler(args);
                return;
            }
            if (args.Error != null || !args.IsUpdateAvailable) return;

            if (args.Mandatory && UpdateMode == Mode.ForcedDownload)
            {
                DownloadAndRun(args, true);
                return;
            }
            var forced = args.Mandatory && UpdateMode == Mode.Forced;
            if (AskToUpdate(args, forced)) DownloadAndRun(args, forced);
            else if (forced) ExitApplication();
        }

        private static UpdateInfoEventArgs ReadFeed(string appCastUrl)
        {
            var args = new UpdateInfoEventArgs { InstalledVersion = InstalledVersion, Mandatory = Mandatory };
            try
            {
                string xml;
                using (var client = NewClient(new Uri(appCastUrl)))
                    xml = client.DownloadString(new Uri(appCastUrl));
                var root = XDocument.Parse(xml).Root;
                var item = root?.Name.LocalName == "item" ? root : root?.Descendants("item").FirstOrDefault();
                if (item == null) throw new FormatException("The update feed has no <item>.");
                args.CurrentVersion = item.Element("version")?.Value.Trim();
                if (string.IsNullOrEmpty(args.CurrentVersion)) throw new FormatException("The update feed has no <version>.");
                args.DownloadURL = item.Element("url")?.Value.Trim();
                args.ChangelogURL = item.Element("changelog")?.Value.Trim();
                if (bool.TryParse(item.Element("mandatory")?.Value.Trim(), out var mandatory) && mandatory)
                    args.Mandatory = true;
                args.IsUpdateAvailable = Version.Parse(args.CurrentVersion) > (InstalledVersion ?? new Version(0, 0));
            }
            catch (Exception ex)
            {
                args.Error = ex;
            }
            return args;
        }

        private static WebClient NewClient(Uri uri)
        {
            var client = new WebClient();
            if ((uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps) && !string.IsNullOrEmpty(HttpUserAgent))
                client.Headers[HttpRequestHeader.UserAgent] = HttpUserAgent;
            return client;
        }

        /// <summary>Modal question; true when the user chose Update. Forced leaves out "Nanti".</summary>
        private static bool AskToUpdate(UpdateInfoEventArgs args, bool forced)
        {
            using (var form = new Form())
            {
                form.Text = "Pembaruan Aplikasi";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = false;
                form.ClientSize = new Size(400, 120);
                form.Controls.Add(new Label
                {
                    Location = new Point(12, 12),
                    Size = new Size(376, 60),
                    Text = string.Format("Versi baru {0} tersedia (versi terpasang {1}).", args.CurrentVersion, args.InstalledVersion) +
                           (forced ? "\nPembaruan ini wajib dipasang untuk melanjutkan." : "\nPasang sekarang?")
                });
                var update = new Button { Text = "Update", DialogResult = DialogResult.OK, Location = new Point(232, 82), Width = 75 };
                form.Controls.Add(update);
                form.AcceptButton = update;
                if (!forced)
                {
                    var later = new Button { Text = "Nanti", DialogResult = DialogResult.Cancel, Location = new Point(313, 82), Width = 75 };
                    form.Controls.Add(later);
                    form.CancelButton = later;
                }
                else
                {
                    update.Left = 313;
                }
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>Downloads the installer to the temp folder, starts it and ends the application.</summary>
        private static void DownloadAndRun(UpdateInfoEventArgs args, bool forced)
        {
            try
            {
                var uri = new Uri(args.DownloadURL);
                var name = Path.GetFileName(uri.LocalPath);
                var path = Path.Combine(Path.GetTempPath(), string.IsNullOrEmpty(name) ? "update.exe" : name);
                Cursor.Current = Cursors.WaitCursor;
                using (var client = NewClient(uri))
                    client.DownloadFile(uri, path);
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Pembaruan gagal diunduh: " + ex.Message, "Pembaruan Aplikasi",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (!forced) return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            ExitApplication();
        }

        /// <summary>
        /// Application.Exit; when no message loop runs yet (Start called before Application.Run) the
        /// process ends, as otherwise a forced update could be skipped.
        /// </summary>
        private static void ExitApplication()
        {
            Application.Exit();
            if (!Application.MessageLoop) Environment.Exit(0);
        }
    }
}
