/*
 * Tests UpdaterManager against Site, an HttpListener on a free loopback port. Its background
 * thread answers each request from the Files dictionary, with 200 and the body or an empty 404.
 * One test checks that the update description is parsed into a version and two URLs. Another
 * checks that downloading both files runs the served updater.exe, which writes its arguments to a
 * file. The last checks how 404s and refused connections surface.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Core.Code;
using Xunit;

namespace DeleteSkypeHistory.Tests
{
    /// <summary>
    /// UpdaterManager against a local HTTP server on 127.0.0.1 that serves the update site's files.
    /// </summary>
    public class UpdaterTests
    {
        private sealed class Site : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();

            public Site()
            {
                // Port 0 lets the system pick a free port; the probe is stopped so that
                // HttpListener can take that port for its prefix.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
                probe.Stop();
                _listener.Prefixes.Add(Url);
                _listener.Start();
                new Thread(serve) { IsBackground = true }.Start();
            }

            public string Url { get; private set; }

            private void serve()
            {
                try
                {
                    while (_listener.IsListening)
                    {
                        var context = _listener.GetContext();
                        byte[] body;
                        // The key is the path without its leading slash, so "/app.exe" gives
                        // "app.exe"; a miss leaves body null and sends an empty 404.
                        context.Response.StatusCode = Files.TryGetValue(context.Request.Url.AbsolutePath.TrimStart('/'), out body) ? 200 : 404;
                        if (body != null)
                            context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }

            public void Dispose()
            {
                _listener.Close();
            }
        }

        private static string tempFolder()
        {
            // A new unique folder under the temp folder, so no two calls share a download
            // location.
            return FileSystemHelper.CreateUniqueSubdirectory(FileSystemHelper.GetPathToWindowsTempFolder().FullName).FullName;
        }

        [Fact]
        public void CheckForUpdates_ReadsTheDescription()
        {
            using (var site = new Site())
            {
                site.Files["updater.xml"] = System.Text.Encoding.UTF8.GetBytes(
                    "<updater><version>1.0.0.0</version><updaterUrl>" + site.Url + "updater.exe</updaterUrl><applicationUrl>" + site.Url + "app.exe</applicationUrl></updater>");

                var info = new UpdaterManager().CheckForUpdates(site.Url + "updater.xml", tempFolder());

                Assert.Equal("1.0.0.0", info.Version);
                Assert.Equal(site.Url + "updater.exe", info.UrlToUpdater);
                Assert.Equal(site.Url + "app.exe", info.UrlToApplication);
            }
        }

        [Fact]
        public void NewVersion_DownloadsBothAndStartsTheUpdater()
        {
            var appFolder = Path.GetDirectoryName(Application.ExecutablePath);
            // The served updater.exe leaves its arguments here, one per line; deleting the file
            // first keeps one from an earlier run from ending the wait below.
            var argsFile = Path.Combine(appFolder, "updater-args.txt");
            File.Delete(argsFile);
            using (var site = new Site())
            {
                // The updater.exe built into the test output is served, so a real program runs.
                site.Files["updater.exe"] = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updater.exe"));
                site.Files["app.exe"] = new byte[] { 1, 2, 3 };
                var updater = new UpdaterManager();

                Assert.True(updater.DownloadDataAndUpdateUpdater(appFolder, site.Url + "updater.exe"));
                // It closes the application: with no form of another test open, and on a thread of its own,
                // so the other tests' message loops go on.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    f.Dispose();
                var closing = new Thread(() => updater.DownloadDataAndUpdateApplication(site.Url + "app.exe", "DeleteSkypeHistory.exe", "updater.exe"));
                closing.Start();
                closing.Join();
                // The exit leaves a quit message behind; take it here, or it closes the next dialog that a test shows.
                Application.DoEvents();

                // Waits up to 200 × 50 ms, about ten seconds, for the started process to write the
                // file.
                for (int i = 0; i < 200 && !File.Exists(argsFile); i++)
                    Thread.Sleep(50);
                var args = File.ReadAllLines(argsFile);
                // The first argument is the downloaded application, three bytes stored under the
                // temp path; the second is the application's file name in appFolder.
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(args[0]));
                Assert.StartsWith(Path.GetTempPath(), args[0]);
                Assert.Equal(Path.Combine(appFolder, "DeleteSkypeHistory.exe"), args[1]);
            }
        }

        [Fact]
        public void UnreachableSite_ThrowsAndMissingUpdaterGivesFalse()
        {
            using (var site = new Site())
            {
                // Files is empty, so every request gets 404: downloading the updater reports
                // false, while reading the description throws WebException.
                Assert.False(new UpdaterManager().DownloadDataAndUpdateUpdater(tempFolder(), site.Url + "updater.exe"));
                Assert.Throws<WebException>(() => new UpdaterManager().CheckForUpdates(site.Url + "updater.xml", tempFolder()));
            }
            // A refused connection also surfaces as WebException.
            Assert.Throws<WebException>(() => new UpdaterManager().CheckForUpdates("http://127.0.0.1:9/updater.xml", tempFolder()));
        }
    }
}
