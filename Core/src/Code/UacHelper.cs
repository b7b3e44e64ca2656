using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Core.Code
{
    public static class UacHelper
    {
        public const string DEF_UPDATER_CALL_ARGUMENT = "UPDATER_CALL";

        /// <summary>
        /// True when the application's folder cannot be written, so an update needs admin rights.
        /// </summary>
        public static bool IsNeedAdminRights()
        {
            try
            {
                var probe = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Guid.NewGuid().ToString("N") + ".tmp");
                File.WriteAllText(probe, string.Empty);
                File.Delete(probe);
                return false;
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
            {
                return true;
            }
        }

        /// <summary>
        /// Starts the application again elevated, asking it to check for updates at once, and exits when that start succeeds.
        /// </summary>
        public static void StartNewProcessAndExitAppOnSuccess()
        {
            var info = new ProcessStartInfo(Application.ExecutablePath, DEF_UPDATER_CALL_ARGUMENT)
            {
                Verb = "runas",
                UseShellExecute = true
            };
            if (Process.Start(info) != null)
            {
                Environment.Exit(0);
            }
        }
    }
}
