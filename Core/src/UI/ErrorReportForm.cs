using System;
using System.Windows.Forms;
using Core.Code;
using Core.Exceptions;
using Core.Interfaces;

namespace Core.UI
{
    /// <summary>
    /// Shows what went wrong and lets the user send the report to the application's web site.
    /// </summary>
    public partial class ErrorReportForm : Form
    {
        private const string DEF_ACTIVATED_URL_PARAMETER = "a";
        private const string DEF_ERROR_URL_PARAMETER = "error";

        private readonly IApplicationValues _appValues;
        private readonly bool _isActivated;

        public ErrorReportForm(Exception exception, bool isActivated, IApplicationValues appValues)
        {
            InitializeComponent();
            _appValues = appValues;
            _isActivated = isActivated;
            Text = appValues.ApplicationName;
            // An AsyncException carries the real error inside.
            var error = exception is AsyncException && exception.InnerException != null ? exception.InnerException : exception;
            tbError.Text = error == null ? string.Empty : error.ToString();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Each parameter that does not fit is left out by TryAddParam.
            var url = WebHelper.Instance.TryAddParam(_appValues.SendErrorUrl, _appValues.AppVersionUrlParameter, Application.ProductVersion);
            url = WebHelper.Instance.TryAddParam(url, _appValues.EditionUrlParameter, string.Empty);
            url = WebHelper.Instance.TryAddParam(url, DEF_ACTIVATED_URL_PARAMETER, _isActivated.ToString());
            url = WebHelper.Instance.TryAddParam(url, DEF_ERROR_URL_PARAMETER, tbError.Text);
            WebHelper.Instance.OpenWebPage(url);
            Close();
        }
    }
}
