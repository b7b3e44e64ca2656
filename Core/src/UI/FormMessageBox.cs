/*
 * Shows a modal message box through the static Show, which builds a private instance, runs it
 * against the owner and disposes it on return. Register and Buy appear only when showRegister is
 * set.
 */
using System;
using System.Windows.Forms;
using Core.Code;
using Core.Interfaces;

namespace Core.UI
{
    /// <summary>
    /// Message box of the application; for trial limits it also offers Register and Buy.
    /// </summary>
    public partial class FormMessageBox : Form
    {
        private readonly IApplicationValues _appValues;

        private FormMessageBox(IApplicationValues appValues, string text, bool showRegister)
        {
            InitializeComponent();
            _appValues = appValues;
            Text = appValues.ApplicationName;
            lblText.Text = text;
            // Both trial buttons share one flag, so they are shown or hidden together.
            btnRegister.Visible = btnBuy.Visible = showRegister;
        }

        public static DialogResult Show(IApplicationValues appValues, string text, IWin32Window owner, bool showRegister)
        {
            using (var form = new FormMessageBox(appValues, text, showRegister))
            {
                // OK comes from the OK button. Closing the window another way gives Cancel.
                return form.ShowDialog(owner);
            }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The trial form's result is ignored, and this box stays open afterwards.
            _appValues.TrialForm.ShowDialog(this);
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            WebHelper.Instance.OpenWebPage(_appValues.OrderUrl);
        }
    }
}
