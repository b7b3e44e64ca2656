/*
 * Shows the trial limits and lets the user activate with a licence key or open the order page. A
 * successful activation closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using Core.Code;
using DeleteSkypeHistory.BusinessObjects;

namespace DeleteSkypeHistory.UIElements
{
    /// <summary>
    /// The trial's limits, the licence key entry and Buy.
    /// </summary>
    public partial class FormTrialVersion : Form
    {
        public FormTrialVersion()
        {
            InitializeComponent();
            Text = ApplicationValues.Instance.ApplicationName + " " + ApplicationValues.Instance.AppEdition;
            Icon = ApplicationValues.Instance.AppIcon;
            // The hour count comes from ActivationManager.DEF_TRIAL_DURATION_HOURS, so the text
            // follows that constant.
            lblLimits.Text = string.Concat("The Trial version has these limitations:\n",
                "   ° delete a part of Skype history for either 1 or all contacts at once;\n",
                "   ° delete a part of Skype history for last ", ActivationManager.DEF_TRIAL_DURATION_HOURS, " hour only.");
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // The key is trimmed of surrounding spaces before it goes to the shared
            // ActivationManager.
            if (ActivationManagerFactory.GetActivatonManager().Activate(tbLicenseKey.Text.Trim()))
            {
                lblResult.Text = "Thank you! The application is registered.";
                // Setting DialogResult on a modal dialog closes it right away.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // On failure the dialog stays open, so another key can be tried.
                lblResult.Text = "The license key was not accepted by the license server.";
            }
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            WebHelper.Instance.OpenWebPage(ApplicationValues.Instance.OrderUrl);
        }
    }
}
