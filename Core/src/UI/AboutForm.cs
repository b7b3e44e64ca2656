/*
 * Fills the About dialog from IApplicationValues. The licence label reads
 * ActivationManager.IsActivated once, while the form is being built, so an activation made while
 * the dialog is open does not show until it is opened again.
 */
using System.Windows.Forms;
using Core.Code;
using Core.Interfaces;

namespace Core.UI
{
    public partial class AboutForm : Form
    {
        private readonly IApplicationValues _appValues;

        public AboutForm(IApplicationValues appValues)
        {
            // This must run first, because it creates the controls that the lines below fill.
            InitializeComponent();
            _appValues = appValues;
            Text = "About " + appValues.ApplicationName;
            Icon = appValues.AppIcon;
            pbIcon.Image = appValues.AppIcon128;
            lblName.Text = appValues.ApplicationName + " " + appValues.AppEdition;
            lblVersion.Text = "Version " + Application.ProductVersion;
            lblLicense.Text = appValues.ActivationManager.IsActivated() ? "Licensed version" : "Trial version";
            lnkWebSite.Text = appValues.WebSiteUrl;
        }

        private void lnkWebSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the stored WebSiteUrl, not the text shown on the link.
            WebHelper.Instance.OpenWebPage(_appValues.WebSiteUrl);
        }
    }
}
