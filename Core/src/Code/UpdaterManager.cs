using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;
using Core.DataObjects;

namespace Core.Code
{
    /// <summary>
    /// Reads the update description from the application's web site and installs a newer version
    /// through the updater program.
    /// The description is plain XML: &lt;updater&gt;&lt;version/&gt;&lt;updaterUrl/&gt;&lt;applicationUrl/&gt;&lt;/updater&gt;.
    /// </summary>
    public class UpdaterManager
    {
        private const string DEF_DESCRIPTION_FILE_NAME = "updater.xml";

        /// <summary>
        /// Downloads the update description into the temp folder and reads it. An unreachable site throws.
        /// </summary>
        public UpdaterInfo CheckForUpdates(string updateUrl, string tempFolder)
        {
            var descriptionPath = Path.Combine(tempFolder, DEF_DESCRIPTION_FILE_NAME);
            download(updateUrl, descriptionPath);

            var root = XDocument.Load(descriptionPath).Root;
            return new UpdaterInfo((string)root.Element("updaterUrl"), (string)root.Element("applicationUrl"), (string)root.Element("version"));
        }

        /// <summary>
        /// Downloads the updater into the application folder; false when the download fails.
        /// </summary>
        public bool DownloadDataAndUpdateUpdater(string appFolder, string urlToUpdater)
        {
            try
            {
                download(urlToUpdater, Path.Combine(appFolder, fileNameOf(urlToUpdater)));
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// Downloads the new application into the temp folder, starts the updater with it and closes the application.
        /// </summary>
        public void DownloadDataAndUpdateApplication(string urlToApplication, string appExeName, string updaterExeName)
        {
            var appFolder = Path.GetDirectoryName(Application.ExecutablePath);
            var downloadedApp = Path.Combine(FileSystemHelper.CreateUniqueSubdirectory(FileSystemHelper.GetPathToWindowsTempFolder().FullName).FullName, fileNameOf(urlToApplication));
            download(urlToApplication, downloadedApp);

            Process.Start(Path.Combine(appFolder, updaterExeName), string.Format("\"{0}\" \"{1}\"", downloadedApp, Path.Combine(appFolder, appExeName)));

            // This may run on a worker thread while the busy indicator is shown: the application exits
            // on the UI thread, from its main message loop, so that the exit is not taken by a dialog's loop.
            var mainForm = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (mainForm != null && mainForm.InvokeRequired)
                mainForm.BeginInvoke((MethodInvoker)exitWhenNoDialogIsOpen);
            else
                Application.Exit();
        }

        private static void exitWhenNoDialogIsOpen()
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (Application.OpenForms.Cast<Form>().Any(a => a.Modal))
                    return;
                timer.Stop();
                Application.Exit();
            };
            timer.Start();
        }

        private static void download(string url, string path)
        {
            using (var client = new WebClient())
            {
                client.DownloadFile(url, path);
            }
        }

        private static string fileNameOf(string url)
        {
            return Path.GetFileName(new System.Uri(url).LocalPath);
        }
    }
}
