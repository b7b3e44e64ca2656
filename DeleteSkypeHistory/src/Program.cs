/*
 * Starts the application: installs handlers for unhandled exceptions on the UI thread and in the
 * app domain and an assembly-resolve hook, then runs WizardForm as the main window. Any unhandled
 * exception shows an error report dialog, then exits.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Core.Code;
using Core.Interfaces;
using Core.SqlLite.Code;
using DeleteSkypeHistory.BusinessObjects;
using DeleteSkypeHistory.UIElements;

namespace DeleteSkypeHistory
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Registered before Application.Run so exceptions from the first form are caught too.
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            AppDomain.CurrentDomain.AssemblyResolve += LoadAssemblyHelper.CurrentDomain_AssemblyResolve;

            // Upper-cases each argument before comparing, so it matches any casing only if the
            // constant is upper case.
            bool updater = args.Any(a => a.ToUpper() == UacHelper.DEF_UPDATER_CALL_ARGUMENT);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new WizardForm(updater));
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject may not be an Exception, and then null is passed on.
            _handleException(e.ExceptionObject as Exception);
        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            _handleException(e.Exception);
        }


        private static void _handleException(Exception e)
        {
            var errorForm = new Core.UI.ErrorReportForm(e, ActivationManagerFactory.GetActivatonManager().IsActivated(), ApplicationValues.Instance);
            errorForm.ShowDialog();

            // Runs only after the modal error dialog is closed.
            Application.Exit();
        }

    }
}
