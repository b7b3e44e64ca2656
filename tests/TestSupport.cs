/*
 * Gives each test its own temporary root: the Sandbox constructor points XDG_CONFIG_HOME and
 * XDG_DATA_HOME into it and puts an xdg-open script first on PATH that appends each opened URL to
 * urls.txt. MakeProfile builds main.db and config.xml, Scalar and OpenedUrls read results back,
 * and Dispose closes connections and forms and deletes the root. Ui finds controls by name, raises
 * their On... handlers through reflection and answers modal forms from a timer. Environment
 * variables, PATH and open forms are shared by the whole process, so the assembly attribute runs
 * tests one at a time.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core.Code;
using Core.DataObjects;
using Core.SqlLite.Code;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeleteSkypeHistory.Tests
{
    /// <summary>
    /// A fresh ApplicationData and LocalApplicationData for one test, and the sample Skype profile made
    /// from stubs/sample-profile.sql. URLs the program opens are written to UrlLog by a fake xdg-open.
    /// </summary>
    public sealed class Sandbox : IDisposable
    {
        public const string Login = "sample.owner";

        public Sandbox()
        {
            // Root is set first because UrlLog, which is written into the script text below, is
            // derived from it.
            Root = Path.Combine(Path.GetTempPath(), "dsh-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Root, "bin"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));

            var opener = Path.Combine(Root, "bin", "xdg-open");
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" >> \"" + UrlLog + "\"\n");
            // WriteAllText leaves the file without the execute bit, and Run waits for chmod to
            // finish before going on.
            Run("chmod", "+x " + opener);
            var path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "bin") + ":" + path);
        }

        public string Root { get; private set; }

        public string UrlLog { get { return Path.Combine(Root, "urls.txt"); } }

        public string ProfileFolder { get { return Path.Combine(Root, "config", "Skype", Login); } }

        /// <summary>
        /// Makes the sample profile as stubs/make-sample-profile.sh does and returns its account.
        /// </summary>
        public SkypeAccount MakeProfile()
        {
            Directory.CreateDirectory(ProfileFolder);
            var db = Path.Combine(ProfileFolder, "main.db");
            using (var conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                using (var cmd = new SQLiteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-profile.sql")), conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            // config.xml gets timestamp = now and RecentSyncState = "now-2592000;now"; with now =
            // 1700000000 that reads "1697408000;1700000000".
            long now = SqlLiteDataConverter.ConvertLocalDateToGlobalTimestamp(DateTime.Now);
            File.WriteAllText(Path.Combine(ProfileFolder, "config.xml"),
                string.Format("<config timestamp=\"{0}\"><RecentSyncState>{1};{0}</RecentSyncState></config>", now, now - 2592000));
            return new SkypeAccount(Login, db, false);
        }

        /// <summary>
        /// Opens a new connection on each call and converts the first value to long, so callers
        /// that only delete rows append "select 0".
        /// </summary>
        public long Scalar(SkypeAccount account, string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + account.PhysicalPath))
            {
                conn.Open();
                using (var cmd = new SQLiteCommand(sql, conn))
                {
                    return Convert.ToInt64(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// The URLs opened so far, waiting a little for the opener processes.
        /// </summary>
        public string[] OpenedUrls(int expected)
        {
            // Polls up to 100 times at 50 ms, about five seconds, because each script runs as a
            // process of its own; it then returns what is logged, which may be fewer lines than
            // expected, or an empty array.
            for (int i = 0; i < 100 && (!File.Exists(UrlLog) || File.ReadAllLines(UrlLog).Length < expected); i++)
                Thread.Sleep(50);
            return File.Exists(UrlLog) ? File.ReadAllLines(UrlLog) : new string[0];
        }

        public static void Run(string file, string args)
        {
            using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(file, args) { UseShellExecute = false }))
            {
                p.WaitForExit();
            }
        }

        public void Dispose()
        {
            DbContext.CloseConnections();
            // The forms are copied with ToList first because disposing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Drives forms as a user would: clicks, and answers to modal dialogs that a click opens.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Searches all descendants; Single throws unless exactly one control has the name.
        /// </summary>
        public static T Get<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void Click(Control root, string name)
        {
            Invoke(Get<Control>(root, name), "OnClick", EventArgs.Empty);
        }

        public static void ClickLink(Control root, string name)
        {
            var link = Get<LinkLabel>(root, name);
            Invoke(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links.Count > 0 ? link.Links[0] : new LinkLabel.Link()));
        }

        public static void Invoke(object target, string method, params object[] args)
        {
            try
            {
                // Looks the method up by name only, public or not, so a name with overloads throws
                // AmbiguousMatchException.
                target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception so that tests see its real type.
                throw e.InnerException;
            }
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// When a visible form of type T (or of that type name) opens, acts on it once.
        /// </summary>
        public static void WhenShown<T>(Action<T> act, string typeName = null, Func<T, bool> ready = null) where T : Form
        {
            // A WinForms timer ticks through the UI thread's message loop, including the nested
            // loop of a modal ShowDialog. It must therefore be set up before the click that opens
            // the form, and it acts while that click is still running.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (typeName == null || f.GetType().Name == typeName) && (ready == null || ready(f)));
                if (form != null)
                {
                    // Stopping first makes the action run once, even if the action opens another
                    // modal loop.
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
        }

        public static void Pump()
        {
            // About 200 ms in which queued messages, such as load handlers, get to run.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
