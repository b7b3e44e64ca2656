/*
 * Runs a multi-step wizard in which several step controls share one panel, one shown at a time,
 * and a single DataStorage is passed from step to step. Next and Back ask the active step to write
 * its input into the storage and deactivate it. They then pick the following step from the active
 * control's type and the chosen operation, initialize and activate it, and bold the matching
 * sidebar label. Load adds every step hidden and calls the Back handler while no step is active,
 * which opens the first one. Around the wizard the form shows license state, asks for license
 * acceptance on first show, runs an update check and opens web pages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DeleteSkypeHistory.BusinessObjects;
using Core.UI;
using DeleteSkypeHistory.DataObjects;
using DeleteSkypeHistory.Interfaces;
using Core.Code;
using System.IO;
using Core.Exceptions;
using DeleteSkypeHistory.Enums;

namespace DeleteSkypeHistory.UIElements
{
    public partial class WizardForm : Form
    {
        #region DataMembers
        /// <summary>
        /// The step currently shown. It is null only until the Load handler runs, and the Back
        /// handler relies on that null to choose the first step.
        /// </summary>
        private IWizardControl _activeControl;
        /// <summary>
        /// Each step control is created once with the form and reused on every visit rather than
        /// rebuilt, so the same instance is seen going forward and back.
        /// </summary>
        private UCExecuteOperation _executeOperationUC = new UCExecuteOperation();
        private UCSelectOperationType _selectTypeUC = new UCSelectOperationType();
        private UCSelectContactsToDelete _selectContactsUC = new UCSelectContactsToDelete();
        private UCSelectMessagesToDelete _selectMessagesUC = new UCSelectMessagesToDelete();
        private UCConfirmationDialog _confirmationDialogUC = new UCConfirmationDialog();
        private UCSelectBackup _selectBackupUC = new UCSelectBackup();
        /// <summary>
        /// The one storage passed through all steps; every transition replaces it with whatever the
        /// leaving step's UpdateDataStorage returns.
        /// </summary>
        private DataStorage _data = new DataStorage();

        /// <summary>
        /// Both fonts are shared by all four step labels and differ only in Bold, so highlighting
        /// never allocates new fonts.
        /// </summary>
        private Font DEF_FONT_NORMAL = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME, RichTextBoxFormatter.FONT_SIZE_DEFAULT, FontStyle.Regular);
        private Font DEF_FONT_HIGHLIGHTED = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME, RichTextBoxFormatter.FONT_SIZE_DEFAULT, FontStyle.Bold);

        /// <summary>
        /// Set only by the second constructor; when true, the Shown handler starts the update
        /// check.
        /// </summary>
        private bool _isUpdate;
        #endregion

        public WizardForm() 
        {
            InitializeComponent();
            // Subscribing here lets the license label refresh when activation is raised elsewhere
            // while the form is open.
            ActivationManagerFactory.GetActivatonManager().OnActivate += WizardForm_Activate;
            Text = ApplicationValues.Instance.ApplicationName + " " + ApplicationValues.Instance.AppEdition;
        }

        /// <summary>
        /// Chains to the default constructor, so components and the activation subscription exist
        /// before the flag is stored.
        /// </summary>
        public WizardForm(bool isUpdate):this()
        {
            _isUpdate = isUpdate;
        }

        #region WizardControlHandlers
        /// <summary>
        /// Values 1 to 3 bold the matching label; any other value, such as 4 or 0, falls to default
        /// and bolds the fourth label.
        /// </summary>
        private void highlightWizardStep(int step)
        {
            switch (step)
            {
                case 1:
                    lblStep1.Font = DEF_FONT_HIGHLIGHTED;
                    lblStep2.Font = DEF_FONT_NORMAL;
                    lblStep3.Font = DEF_FONT_NORMAL;
                    lblStep4.Font = DEF_FONT_NORMAL;
                    break;
                case 2:
                    lblStep1.Font = DEF_FONT_NORMAL;
                    lblStep2.Font = DEF_FONT_HIGHLIGHTED;
                    lblStep3.Font = DEF_FONT_NORMAL;
                    lblStep4.Font = DEF_FONT_NORMAL;
                    break;
                case 3:
                    lblStep1.Font = DEF_FONT_NORMAL;
                    lblStep2.Font = DEF_FONT_NORMAL;
                    lblStep3.Font = DEF_FONT_HIGHLIGHTED;
                    lblStep4.Font = DEF_FONT_NORMAL;
                    break;
                default:
                    lblStep1.Font = DEF_FONT_NORMAL;
                    lblStep2.Font = DEF_FONT_NORMAL;
                    lblStep3.Font = DEF_FONT_NORMAL;
                    lblStep4.Font = DEF_FONT_HIGHLIGHTED;
                    break;
            }
        }

        private void matchWizardStep()
        {
            // The three selection steps all map to sidebar step 2; if the active control matches
            // no branch, the fonts are left as they were.
            if (_activeControl is UCSelectOperationType)
                highlightWizardStep(1);
            else if (_activeControl is UCSelectContactsToDelete)
                highlightWizardStep(2);
            else if (_activeControl is UCSelectMessagesToDelete)
                highlightWizardStep(2);
            else if (_activeControl is UCSelectBackup)
                highlightWizardStep(2);
            else if (_activeControl is UCConfirmationDialog)
                highlightWizardStep(3);
            else if (_activeControl is UCExecuteOperation)
                highlightWizardStep(4);
        }

        private void UpdateLicenseLabel()
        {
            if (ActivationManagerFactory.GetActivatonManager().IsActivated())
            {
                lblSerialNumber.Text = "Licensed version";
                lblSerialNumber.ForeColor = Color.DarkBlue;
            }
            else
            {
                lblSerialNumber.Text = "Trial version";
                lblSerialNumber.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// A licensed user gets the About dialog, a trial user a message about trial limitations.
        /// </summary>
        private void lblSerialNumber_Click(object sender, EventArgs e)
        {
             if (ActivationManagerFactory.GetActivatonManager().IsActivated())
             {
                 AboutForm about = new AboutForm(ApplicationValues.Instance);
                 about.ShowDialog();
             }
             else
                 FormMessageBox.Show(ApplicationValues.Instance, "You are using the Trial version that has some limitations.\n\nPlease register your license to unlock all features.", null, true);
        }

        #endregion

        #region FormHandlers
        private void WizardForm_Load(object sender, EventArgs e)
        {
            UpdateLicenseLabel();

            // Each step is added to the holder hidden, and showing is left to ActivateControl, so
            // only the step chosen by navigation becomes visible.
            pnlHolder.Controls.Add(_executeOperationUC);
            _executeOperationUC.Visible = false;
            pnlHolder.Controls.Add(_selectBackupUC);
            _selectBackupUC.Visible = false;
            pnlHolder.Controls.Add(_confirmationDialogUC);
            _confirmationDialogUC.Visible = false;
            pnlHolder.Controls.Add(_selectContactsUC);
            _selectContactsUC.Visible = false;
            pnlHolder.Controls.Add(_selectMessagesUC);
            _selectMessagesUC.Visible = false;
            pnlHolder.Controls.Add(_selectTypeUC);
            _selectTypeUC.Visible = false;
            // Called with null arguments while no step is active, this selects and activates the
            // operation-type step and disables Back.
            btnBack_Click(null, null);
        }

        private void WizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // TryParse leaves the flag false on null or unparseable text, so the survey dialog
            // appears unless the stored value parses as true; closing itself is never cancelled.
            if (!ApplicationValues.Instance.ActivationManager.IsActivated())
            {
                bool isSurveyAnswered = false;
                bool.TryParse(SurveyHelper.IsSetConfigParameter(ApplicationValues.Instance.Application, "LicenseOrderSurvey"), out isSurveyAnswered);
                if (!isSurveyAnswered)
                {
                    SurveyForm frm = new SurveyForm(ApplicationValues.Instance);
                    frm.ShowDialog();
                }
            }
        }
        #endregion

        #region Methods
        private void btnNext_Click(object sender, EventArgs e)
        {
            // If the active step refuses, nothing changes: no storage update, no transition.
            if (!_activeControl.CanPressNext(_data))
                return;
            // The storage is updated before deactivation so the step's input is captured while it
            // is still the active control.
            _data = _activeControl.UpdateDataStorage(_data);
            _activeControl.DeactivateControl();
            // Forward routes: DeleteSelected goes type, contacts, messages, confirm, execute;
            // DeleteAll goes type, messages, confirm, execute; Restore goes type, backup, confirm,
            // execute. If the operation matches none of the first three branches, the type step
            // stays active and is activated again.
            if (_activeControl is UCSelectOperationType && _data.Operation == OperationType.DeleteSelected)
                _activeControl = _selectContactsUC;
            else if (_activeControl is UCSelectOperationType && _data.Operation == OperationType.DeleteAll)
                _activeControl = _selectMessagesUC;
            else if (_activeControl is UCSelectOperationType && _data.Operation == OperationType.Restore)
                _activeControl = _selectBackupUC;
            else if (_activeControl is UCSelectContactsToDelete)
                _activeControl = _selectMessagesUC;
            else if (_activeControl is UCSelectMessagesToDelete)
                _activeControl = _confirmationDialogUC;
            else if (_activeControl is UCSelectBackup)
                _activeControl = _confirmationDialogUC;
            else if (_activeControl is UCConfirmationDialog)
            {
                // The execute step is the last one: Back and Next are hidden and Close, placed at
                // the same spot as Next in the designer, is shown instead.
                _activeControl = _executeOperationUC;
                btnBack.Visible = false;
                btnNext.Visible = false;
                btnClose.Visible = true;
            }
            // Next activates before initializing, while Back does the opposite order.
            _activeControl.ActivateControl();
            _activeControl.InitializeControl(_data);
            // Both buttons are re-enabled here even after moving to the execute step, where they
            // are already hidden.
            btnBack.Enabled = true;
            btnNext.Enabled = true;
            matchWizardStep();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (_activeControl == null)
                _activeControl = _selectTypeUC;
            else
            {
                _data = _activeControl.UpdateDataStorage(_data);
                _activeControl.DeactivateControl();
                // Back routes mirror Next: the contacts and backup steps return to the type step,
                // the messages step returns to the type step for DeleteAll or to contacts for
                // DeleteSelected, and confirmation returns to messages or backup by operation. A
                // control with no matching branch stays active.
                if (_activeControl is UCSelectContactsToDelete || _activeControl is UCSelectBackup || (_activeControl is UCSelectMessagesToDelete && _data.Operation == OperationType.DeleteAll))
                    _activeControl = _selectTypeUC;
                else if (_activeControl is UCSelectMessagesToDelete && _data.Operation == OperationType.DeleteSelected)
                    _activeControl = _selectContactsUC;
                else if (_activeControl is UCConfirmationDialog && _data.Operation == OperationType.DeleteSelected)
                    _activeControl = _selectMessagesUC;
                else if (_activeControl is UCConfirmationDialog && _data.Operation == OperationType.DeleteAll)
                    _activeControl = _selectMessagesUC;
                else if (_activeControl is UCConfirmationDialog && _data.Operation == OperationType.Restore)
                    _activeControl = _selectBackupUC;
            }
            _activeControl.InitializeControl(_data);
            _activeControl.ActivateControl();

            btnNext.Enabled = true;
            // Back is disabled only on the operation-type step, which has no earlier step.
            btnBack.Enabled = !(_activeControl is UCSelectOperationType);
            matchWizardStep();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            AboutForm about = new AboutForm(ApplicationValues.Instance);
            about.ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void WizardForm_Shown(object sender, EventArgs e)
        {
            // Until the license is accepted, the form shows the acceptance dialog; Yes stores the
            // acceptance and any other result closes the form.
            if (!ActivationManagerFactory.GetActivatonManager().IsLicenseAccepted())
            {
                AcceptLicenseForm form = new AcceptLicenseForm(Properties.Resources.License, ApplicationValues.Instance);
                DialogResult res = form.ShowDialog(this);
                if (res == DialogResult.Yes)
                    ActivationManagerFactory.GetActivatonManager().SetLicenseAccepted();
                else
                    Close();
            }
            // The update check is run here, after the form is shown, when the form was constructed
            // with the update flag.
            if (_isUpdate)
                lblCheckForUpdates_LinkClicked(null, null);

            // A storage with no login makes the form show a warning that no account was found.
            if (_data == null || _data.SkypeLogin == null)
            {
                MessageBox.Show(this, "No Skype accounts is found on your computer.\nPlease check that Skype is installed and you logged-in to it before", "Delete Skype History", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        private void btnNext_Enter(object sender, EventArgs e)
        {
            // Whenever Next receives focus, focus is moved to the form itself, so the button does
            // not keep keyboard focus.
            this.Focus();
        }

        private void lnkRequestFeature_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The request-feature address gets the edition parameter added through TryAddParam
            // before it is opened.
            WebHelper.Instance.OpenWebPage(WebHelper.Instance.TryAddParam(ApplicationValues.Instance.RequestFeatureUrl,
                ApplicationValues.Instance.EditionUrlParameter, ""));
        }

        private void lnkLeaveFeedback_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WebHelper.Instance.OpenWebPage(WebHelper.Instance.TryAddParam( ApplicationValues.Instance.LeaveFeedbackUrl,
                ApplicationValues.Instance.EditionUrlParameter, ""));
        }

        private void lblCheckForUpdates_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string message = string.Empty;
                // The UAC helper is asked first whether admin rights are needed, and if so it is
                // called to start a new process.
                if (UacHelper.IsNeedAdminRights())
                    UacHelper.StartNewProcessAndExitAppOnSuccess();

                // Inside the busy indicator the update info is fetched into the Windows temp
                // folder; only a newer version triggers downloads, with the updater updated first
                // and the application second.
                BusyIndicatorForm.ExecuteActionAsync(new OperationDelegate((d) =>
                {
                    UpdaterManager updater = new UpdaterManager();
                    var inf = updater.CheckForUpdates(ApplicationValues.Instance.UpdateUrl, FileSystemHelper.GetPathToWindowsTempFolder().FullName);
                    if (inf != null && inf.IsVersionGreaterThanCurrent(inf.Version))
                    {
                        // If updating the updater fails, an UpdaterException is thrown so the
                        // catch below reports the failure instead of updating the application.
                        bool isUpdated = updater.DownloadDataAndUpdateUpdater(Path.GetDirectoryName(Application.ExecutablePath), inf.UrlToUpdater);
                        if (isUpdated)
                            updater.DownloadDataAndUpdateApplication(inf.UrlToApplication, Path.GetFileName(Application.ExecutablePath), "updater.exe");
                        else
                            throw new UpdaterException("The application website is not accessable./nPlease check your Internet connection as well as firewall and antivirus.");
                    }
                    else
                        message = "Congratulation! You are using the latest version of the application.";

                    return null;
                }), null);

                // The message is set only in the branch where no newer version was found.
                if (!string.IsNullOrEmpty(message))
                    MessageBox.Show(this, message, ApplicationValues.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception)
            {
                // Any exception from the check or the downloads ends here with a message that
                // includes the web-site address.
                MessageBox.Show("Something wrong has happend during the update process.\nThe application has not been updated.\n\nPlease download manually the latest version from the web-site:\n" + ApplicationValues.Instance.WebSiteUrl);
            }
        }

        private void WizardForm_Activate(object sender, ActivationEventArgs e)
        {
            // Handler for the activation event subscribed in the constructor; it only refreshes
            // the license label.
            UpdateLicenseLabel();
        }

        private void lblDalbeLia_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WebHelper.Instance.OpenWebPage("http://dalbeliainc.example");
        }
    }
}
