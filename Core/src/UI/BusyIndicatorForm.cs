using System;
using System.Threading;
using System.Windows.Forms;
using Core.Exceptions;

namespace Core.UI
{
    /// <summary>
    /// Runs an operation on a worker thread while a small modal form shows the busy animation.
    /// </summary>
    public partial class BusyIndicatorForm : Form
    {
        private readonly OperationDelegate _operation;
        private readonly object _param;
        private object _result;
        private Exception _error;

        private BusyIndicatorForm(OperationDelegate operation, object param)
        {
            InitializeComponent();
            _operation = operation;
            _param = param;
        }

        /// <summary>
        /// Returns the operation's result; an exception of the operation is thrown as AsyncException.
        /// The UI thread keeps pumping messages while it waits, so the operation may Invoke back to it.
        /// </summary>
        public static object ExecuteActionAsync(OperationDelegate operation, object param)
        {
            using (var form = new BusyIndicatorForm(operation, param))
            {
                form.ShowDialog();
                if (form._error != null)
                    throw new AsyncException(form._error);
                return form._result;
            }
        }

        private void BusyIndicatorForm_Shown(object sender, EventArgs e)
        {
            var worker = new Thread(() =>
            {
                try
                {
                    _result = _operation(_param);
                }
                catch (Exception ex)
                {
                    _error = ex;
                }
                BeginInvoke((MethodInvoker)Close);
            });
            worker.IsBackground = true;
            worker.Start();
        }
    }
}
