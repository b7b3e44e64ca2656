/*
 * Builds a wizard step that summarises the user's choices before a delete or restore runs.
 * InitializeControl keeps the passed storage in _data and writes a formatted, read-only summary
 * into the rich text box: the account, then either the contacts and optional time range to delete
 * or the backup to restore. It then appends warnings if the Skype database is locked or the
 * product is not activated, and sets the backup checkbox from the stored choice. UpdateDataStorage
 * copies the checkbox back. CanPressNext lets the wizard move on only if Skype can be closed. The
 * link handler opens a modal message list built from _data, so InitializeControl must run before
 * the link is clicked.
 */
using System.Windows.Forms;
using Core.Code;
using Core.DataObjects;
using DeleteSkypeHistory.BusinessObjects;
using DeleteSkypeHistory.DataObjects;
using DeleteSkypeHistory.Enums;
using DeleteSkypeHistory.Interfaces;
using Core.SqlLite.Code;

namespace DeleteSkypeHistory.UIElements
{
	/// <summary>
	/// Displays Confirmation dialog in the Wizard
	/// </summary>
    public partial class UCConfirmationDialog : UserControl, IWizardControl
    {
        /// <summary>
        /// Null until InitializeControl runs; the link handler passes it to the message list form.
        /// </summary>
        private DataStorage _data;

        /// <summary>
        /// Initializes a new Conformation dialog
        /// </summary>
        public UCConfirmationDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the control
        /// </summary>
        /// <param name="data">Skype options selected by the user</param>
        public void InitializeControl(DataStorage data)
        {
            _data = data;

            // The "Click here to see..." sentence is split across three labels, so all three share
            // one condition and show or hide together.
            lblMessageToDelete.Visible = _data.Operation != OperationType.Restore;
            lblMessagesToDelete2.Visible = _data.Operation != OperationType.Restore;
            lblShowMessages.Visible = _data.Operation != OperationType.Restore;

            // Runs before the lock check further down, so that check sees this program's
            // connections already closed.
            DbContext.CloseConnections();

            // Four fonts: default size for time-range text, big regular for headings, big bold for
            // the login, small for list entries.
            var defaultFont = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME, RichTextBoxFormatter.FONT_SIZE_DEFAULT, System.Drawing.FontStyle.Regular);
            var messageFont = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME, RichTextBoxFormatter.FONT_SIZE_BIG, System.Drawing.FontStyle.Regular);
            var boldMessageFont = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME, RichTextBoxFormatter.FONT_SIZE_BIG, System.Drawing.FontStyle.Bold);
            var smallerFont = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME, RichTextBoxFormatter.FONT_SIZE_SMALL, System.Drawing.FontStyle.Regular);

            // Clearing first means a repeated call rebuilds the summary instead of appending to
            // the old one.
            rtbText.Clear();

            // Append adds no line break, so the bold login that follows stays on the same line as
            // its caption.
            RichTextBoxFormatter.Append(rtbText, "Skype account: ", messageFont, System.Drawing.Color.Black);
            RichTextBoxFormatter.AppendNewLine(rtbText, data.SkypeLogin.ToString(), boldMessageFont, System.Drawing.Color.Black);
            RichTextBoxFormatter.AppendNewLine(rtbText);

            switch (data.Operation)
            {
                case OperationType.DeleteAll:
                    RichTextBoxFormatter.AppendNewLine(rtbText,
                        "Please verify selected options and click \"Next\" button to delete history for all contacts",
                        messageFont, System.Drawing.Color.Black);
                    // The "f" format prints the long date plus the short time in the current
                    // culture.
                    if (data.FilterByTimeRange)
                    {
                        RichTextBoxFormatter.AppendNewLine(rtbText);
                        RichTextBoxFormatter.AppendNewLine(rtbText,
                        "Only chat messages, calls and file transfers in the following time range will be removed:",
                        defaultFont, System.Drawing.Color.Black);
                        RichTextBoxFormatter.AppendNewLine(rtbText,
                        $"    '{data.StartTime:f}'  -  '{data.EndTime:f}'", defaultFont, System.Drawing.Color.DimGray);
                    }
                    break;
                case OperationType.DeleteSelected:
                    RichTextBoxFormatter.AppendNewLine(rtbText,
                        "Please verify selected options  and click \"Next\" button to delete history for the following contacts:",
                        messageFont, System.Drawing.Color.Black);
                    // One indented grey line per contact; with an empty list only the heading is
                    // shown.
                    foreach (ConversationDO conversation in data.ContactsToDelete)
                    {
                        RichTextBoxFormatter.AppendNewLine(rtbText,
                        $"    {conversation.FullNamePlusIdentity}", smallerFont, System.Drawing.Color.DimGray);
                    }
                    
                    if (data.FilterByTimeRange)
                    {
                        RichTextBoxFormatter.AppendNewLine(rtbText);
                        RichTextBoxFormatter.AppendNewLine(rtbText,
                        "Only chat messages, calls and file transfers in the following time range will be removed:",
                        defaultFont, System.Drawing.Color.Black);
                        RichTextBoxFormatter.AppendNewLine(rtbText,
                        $"    '{data.StartTime:f}'  -  '{data.EndTime:f}'", defaultFont, System.Drawing.Color.DimGray);
                    }
                    break;
                case OperationType.Restore:
                    RichTextBoxFormatter.AppendNewLine(rtbText,
                        "Please verify selected options and click \"Next\" button to restore from the selected backup:",
                        messageFont, System.Drawing.Color.Black);
                    // A restore shows only the backup's creation time; no time range applies.
                    RichTextBoxFormatter.AppendNewLine(rtbText,
                        $"    Backup file creation time: {data.BackupToRestore.CreationDate}", smallerFont, System.Drawing.Color.DimGray); 
                    break;
            }

            // Tracks whether the "Warning!" heading has been written, so that it appears only once
            // when both warnings apply.
            bool skypeIsRunningMessageWritten = false;
            // Example: with the database locked and no activation, the output is two blank lines,
            // "Warning!", the Skype message, one blank line, then the trial message.
            if (SkypeManager.CheckIfSkypeDbIsLocked(data.SkypeLogin.PhysicalPath))
            {
                RichTextBoxFormatter.AppendNewLine(rtbText);
                RichTextBoxFormatter.AppendNewLine(rtbText);
                RichTextBoxFormatter.AppendNewLine(rtbText, "Warning! ", messageFont, System.Drawing.Color.DarkRed);
                
                skypeIsRunningMessageWritten = true;
                // The wording depends on whether the login belongs to the Store app.
                string msg = data.SkypeLogin.IsWin8App
                    ? "Skype application is running as Windows 8 Store app and should be closed!"
                    : "Skype application is running and should be closed!";

                RichTextBoxFormatter.AppendNewLine(rtbText, msg, messageFont, System.Drawing.Color.Red);
            }

            if (!ActivationManagerFactory.GetActivatonManager().IsActivated())
            {
                RichTextBoxFormatter.AppendNewLine(rtbText);
                // Without the Skype warning, this block adds its own second blank line and
                // heading.
                if (!skypeIsRunningMessageWritten)
                {
                    RichTextBoxFormatter.AppendNewLine(rtbText);
                    RichTextBoxFormatter.AppendNewLine(rtbText, "Warning! ", messageFont, System.Drawing.Color.DarkRed);
                }
                RichTextBoxFormatter.AppendNewLine(rtbText, "You are using the Trial version that has some limitations." + "\n" +
                    "Please register your license to unlock all features.", messageFont, System.Drawing.Color.Red);
            }

            // Overrides the designer default of checked with the choice already held in storage.
            cbBackUp.Checked = data.CreateBackup;
        }

        /// <summary>
        /// Activates the control
        /// </summary>
        public void ActivateControl()
        {
            // The wizard switches between steps by showing and hiding their controls.
            this.Visible = true;
        }

        /// <summary>
        /// Deactivates the control
        /// </summary>
        public void DeactivateControl()
        {
            this.Visible = false;
        }

        /// <summary>
        /// Updatedts the storage with the parameters selected by the user
        /// </summary>
        /// <param name="data">Skype options selected by the user</param>
        public DataStorage UpdateDataStorage(DataStorage data)
        {
            // Only the backup flag is written back; the same instance is returned.
            data.CreateBackup = cbBackUp.Checked;

            return data;
        }

        /// <summary>
        /// Returns true whether you can move to the next step
        /// </summary>
        /// <param name="data">Skype options selected by the user</param>
        public bool CanPressNext(DataStorage data)
        {
            // The wizard can only advance when this returns true, that is, when the Skype instance
            // for this login's path could be closed.
            return SkypeManager.TryToCloseSkype(data.SkypeLogin.PhysicalPath, data.SkypeLogin.IsWin8App,
                                            ApplicationValues.Instance);
        }

        private void lblShowMessages_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ShowDialog blocks until the form closes. The form is then disposed explicitly, and
            // connections are closed again as in InitializeControl.
            var messageDisplayForm = new ShowMessagesToDeleteForm(_data);
            messageDisplayForm.ShowDialog(this);
            messageDisplayForm.Dispose();
            DbContext.CloseConnections();
        }
    }
}
