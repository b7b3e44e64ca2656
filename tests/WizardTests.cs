/*
 * Drives WizardForm end to end on the sample profile. Each test opens a Sandbox, builds the
 * profile, opens the wizard with start, moves between steps with next and btnBack, and reads the
 * current step from the private _activeControl field. Modal dialogs are answered by Ui.WhenShown
 * handlers registered before the click that opens them. Outcomes are checked on texts in the
 * wizard and its dialogs, on row counts read with Sandbox.Scalar, on backup files and config.xml,
 * and on the URLs logged by the sandbox's opener.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Core.Code;
using Core.DataObjects;
using Core.Enums;
using Core.UI;
using DeleteSkypeHistory.BusinessObjects;
using DeleteSkypeHistory.UIElements;
using Xunit;

namespace DeleteSkypeHistory.Tests
{
    /// <summary>
    /// The wizard as a user drives it, on the sample profile, in the trial (the licence-server stand-in refuses every key).
    /// </summary>
    public class WizardTests
    {
        /// <summary>
        /// The message box is matched by this type name with T = Form, and its private msgbox_text
        /// field gives the message text the tests check.
        /// </summary>
        private const string DEF_MESSAGE_BOX = "MessageBoxForm";

        /// <summary>
        /// Marks the licence as accepted and the order survey as answered beforehand, so their
        /// dialogs only show when a test passes false; Pump then lets the form's load work run.
        /// </summary>
        private static WizardForm start(bool licenseAccepted = true, bool surveyAnswered = true)
        {
            if (licenseAccepted)
                ActivationManagerFactory.GetActivatonManager().SetLicenseAccepted();
            if (surveyAnswered)
                SurveyHelper.SetConfigParameter(ApplicationEnum.DeleteSkypeHistory_StandardEdition, "LicenseOrderSurvey", "True");
            var wizard = new WizardForm(false);
            wizard.Show();
            Ui.Pump();
            return wizard;
        }

        /// <summary>
        /// Returns the step control now shown, read from the wizard's private field.
        /// </summary>
        private static object step(WizardForm wizard)
        {
            return Ui.Field(wizard, "_activeControl");
        }

        private static void next(WizardForm wizard)
        {
            Ui.Click(wizard, "btnNext");
            Ui.Pump();
        }

        private static string text(Control root, string name)
        {
            return Ui.Get<Control>(root, name).Text;
        }

        /// <summary>
        /// Clears the selection first, so only the given index is selected when a move button is
        /// clicked.
        /// </summary>
        private static void select(WizardForm wizard, string list, int index)
        {
            var box = Ui.Get<ListBox>(wizard, list);
            box.ClearSelected();
            box.SetSelected(index, true);
        }

        /// <summary>
        /// Queues an OK click on the next visible FormMessageBox; it is called just before a click
        /// that the trial answers with a message.
        /// </summary>
        private static void answerTrialMessage()
        {
            Ui.WhenShown<FormMessageBox>(f => Ui.Click(f, "btnOk"));
        }

        [Fact]
        public void Start_AsksForTheLicenceAndWarnsWithoutAccounts()
        {
            using (var box = new Sandbox())
            {
                string warning = null;
                // Both handlers are registered before start, since the licence dialog and the
                // no-accounts warning show while the wizard opens; no profile has been made yet,
                // so the warning appears.
                Ui.WhenShown<AcceptLicenseForm>(f => Ui.Click(f, "btnAccept"));
                Ui.WhenShown<Form>(f => { warning = (string)Ui.Field(f, "msgbox_text"); f.Close(); }, DEF_MESSAGE_BOX);
                var wizard = start(licenseAccepted: false);
                Assert.True(ActivationManagerFactory.GetActivatonManager().IsLicenseAccepted());
                Assert.StartsWith("No Skype accounts", warning);
                wizard.Dispose();

                // Resetting the flag brings the licence dialog back, and declining it leaves the
                // wizard hidden even though a profile now exists.
                SurveyHelper.SetConfigParameter(ApplicationEnum.DeleteSkypeHistory_StandardEdition, "LicenseAccepted", "False");
                box.MakeProfile();
                Ui.WhenShown<AcceptLicenseForm>(f => Ui.Click(f, "btnDecline"));
                wizard = start(licenseAccepted: false);
                Assert.False(wizard.Visible);
            }
        }

        [Fact]
        public void DeleteSelected_DeletesOneContactsLastHour()
        {
            using (var box = new Sandbox())
            {
                var account = box.MakeProfile();
                var wizard = start();
                Assert.Equal("sample.owner", Ui.Get<ComboBox>(wizard, "cbAccounts").Text);
                next(wizard);

                var all = Ui.Get<ListBox>(wizard, "lbAllContacts");
                // The filter ignores case, so "SMITH" keeps only Alice; once she is moved right
                // and the filter is cleared, she no longer appears among all contacts.
                Ui.Get<TextBox>(wizard, "tbFilter").Text = "SMITH";
                Assert.Equal(new[] { "Alice Smith(alice.smith)" }, all.Items.Cast<string>());
                select(wizard, "lbAllContacts", 0);
                Ui.Click(wizard, "btnRight");
                Ui.Get<TextBox>(wizard, "tbFilter").Text = "";
                Assert.Equal(new[] { "Bob Jones(bob.jones)", "Carol White(carol.white)" }, all.Items.Cast<string>());

                // The trial allows one contact.
                select(wizard, "lbAllContacts", 0);
                // The second move is refused with a trial message that is answered with OK, so
                // only Alice stays in lbContactsToDelete.
                answerTrialMessage();
                Ui.Click(wizard, "btnRight");
                Assert.Equal(new[] { "Alice Smith(alice.smith)" }, Ui.Get<ListBox>(wizard, "lbContactsToDelete").Items.Cast<string>());
                next(wizard);

                // The trial keeps the last hour.
                var startTime = Ui.Get<DateTimePicker>(wizard, "dtpStartTime").Value;
                answerTrialMessage();
                Ui.Click(wizard, "btnLastWeek");
                answerTrialMessage();
                Ui.Click(wizard, "cbxFilterByTimeRange");
                Assert.Equal(startTime, Ui.Get<DateTimePicker>(wizard, "dtpStartTime").Value);
                Assert.False(Ui.Get<CheckBox>(wizard, "cbxFilterByTimeRange").Checked);
                Assert.Equal(DateTime.Now.AddHours(-1), startTime, TimeSpan.FromMinutes(2));
                next(wizard);

                // The summary lists the chosen contact indented by four spaces and ending in a
                // newline, and backup is on by default.
                Assert.Contains("    Alice Smith(alice.smith)\n", text((Control)step(wizard), "rtbText"));
                Assert.True(Ui.Get<CheckBox>(wizard, "cbBackUp").Checked);
                next(wizard);

                Assert.IsType<UCExecuteOperation>(step(wizard));
                Assert.Contains("has been deleted succefully", Ui.Get<RichTextBox>((Control)step(wizard), "rtbText").Text);
                Assert.True(SkypeManager.ExistBackup(account));
                // Messages 4, 5, 6 and 12, call 1 and chats 1 and 3 are gone, while 8 messages and
                // 2 calls and chats together remain.
                Assert.Equal(0, box.Scalar(account, "select count(*) from Messages where id in (4, 5, 6, 12)"));
                Assert.Equal(8, box.Scalar(account, "select count(*) from Messages"));
                Assert.Equal(0, box.Scalar(account, "select count(*) from Calls where id = 1") + box.Scalar(account, "select count(*) from Chats where id in (1, 3)"));
                Assert.Equal(2, box.Scalar(account, "select count(*) from Calls") + box.Scalar(account, "select count(*) from Chats"));

                // After the run, both the timestamp attribute and the second RecentSyncState field
                // must lie within the last 60 seconds.
                var config = System.Xml.Linq.XDocument.Load(Path.Combine(box.ProfileFolder, "config.xml")).Root;
                var now = SqlLiteDataConverter.ConvertLocalDateToGlobalTimestamp(DateTime.Now);
                Assert.InRange(long.Parse(config.Attribute("timestamp").Value), now - 60, now);
                Assert.InRange(long.Parse(config.Element("RecentSyncState").Value.Split(';')[1]), now - 60, now);
            }
        }

        [Fact]
        public void DeleteAll_DeletesTheLastHourOfEveryContact()
        {
            using (var box = new Sandbox())
            {
                var account = box.MakeProfile();
                var wizard = start();
                // With Delete all, next skips the contact step and lands on the message step.
                Ui.Get<RadioButton>(wizard, "rbDeleteAll").Checked = true;
                next(wizard);
                Assert.IsType<UCSelectMessagesToDelete>(step(wizard));
                next(wizard);
                Assert.Contains("delete history for all contacts", text((Control)step(wizard), "rtbText"));
                // With backup unchecked, no backup file is made.
                Ui.Get<CheckBox>(wizard, "cbBackUp").Checked = false;
                next(wizard);

                Assert.Contains("for all contacts has been deleted", Ui.Get<RichTextBox>((Control)step(wizard), "rtbText").Text);
                Assert.False(SkypeManager.ExistBackup(account));
                // Lists the ids 1 to 12 still present, one query each: 1, 2, 3, 7, 9, 10 and 11
                // survive, so 4, 5, 6, 8 and 12 went, and one call remains.
                Assert.Equal("1,2,3,7,9,10,11", string.Join(",", Enumerable.Range(1, 12).Where(i => box.Scalar(account, "select count(*) from Messages where id = " + i) == 1)));
                Assert.Equal(1, box.Scalar(account, "select count(*) from Calls"));
            }
        }

        [Fact]
        public void Preview_ShowsChatsAndMessagesWithDateRows()
        {
            using (var box = new Sandbox())
            {
                // The sample's first message to Alice is ten minutes old; read the clock with the profile, not a minute later.
                var sent = DateTime.Now.AddMinutes(-10);
                box.MakeProfile();
                var wizard = start();
                // Contacts chosen for Delete selected before Delete all is picked narrow nothing.
                next(wizard);
                // Picks the third listed contact, goes back and switches to Delete all; the step
                // reached after two nexts holds the preview link.
                select(wizard, "lbAllContacts", 2);
                Ui.Click(wizard, "btnRight");
                Ui.Click(wizard, "btnBack");
                Ui.Get<RadioButton>(wizard, "rbDeleteAll").Checked = true;
                next(wizard);
                next(wizard);

                string[] tree = null, empty = null, groups = null;
                string[][] grid = null, again = null;
                // Once the grid has data, reads the top-level nodes, the first node's chat groups,
                // the last node's entries and the grid rows. It then clicks the last node and the
                // first one again, and the rows read after that must equal the first ones.
                Ui.WhenShown<ShowMessagesToDeleteForm>(f =>
                {
                    var view = Ui.Get<TreeView>(f, "tvTree");
                    var nodes = view.Nodes.Cast<TreeNode>().ToList();
                    Func<string[][]> rows = () => ((System.Collections.Generic.List<BaseMessageModel>)Ui.Get<DataGridView>(f, "dgvGrid").DataSource)
                        .Select(m => new[] { m.Author, m.Message, m.Time }).ToArray();
                    tree = nodes.Select(n => n.Text).ToArray();
                    groups = nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                    empty = nodes.Last().Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                    grid = rows();
                    Ui.Invoke(view, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(nodes.Last(), MouseButtons.Left, 1, 0, 0));
                    Ui.Invoke(view, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(nodes[0], MouseButtons.Left, 1, 0, 0));
                    again = rows();
                    Ui.Click(f, "btnOk");
                }, ready: f => Ui.Get<DataGridView>(f, "dgvGrid").DataSource != null);
                Ui.ClickLink(wizard, "lblShowMessages");

                Assert.Equal(new[] { "Alice Smith(alice.smith)", "Bob Jones(bob.jones)", "Chats with no messages" }, tree);
                Assert.Equal(new[] { "Weekend plans" }, groups);
                Assert.Equal(new[] { "Carol White(carol.white)", "Dave Stranger(dave.stranger)" }, empty);
                // The grid opens with a date row, which has no author and the long date as its
                // message, followed by Alice's message with its short time; the owner's reply
                // comes next, four rows in all.
                Assert.Equal(sent.ToLongDateString(), grid[0][1]);
                Assert.Null(grid[0][0]);
                Assert.Equal(new[] { "Alice Smith", "Can you send me the photos?", sent.ToShortTimeString() }, grid[1]);
                Assert.Equal("Sample Owner", grid[2][0]);
                Assert.Equal(4, grid.Length);
                Assert.Equal(grid, again);
            }
        }

        [Fact]
        public void Restore_PutsBackTheChosenBackup()
        {
            using (var box = new Sandbox())
            {
                var account = box.MakeProfile();
                var wizard = start();
                // Restore is disabled while no backup exists.
                Assert.False(Ui.Get<RadioButton>(wizard, "rbRestore").Enabled);
                wizard.Dispose();

                // A backup removed after step 1 leaves the list empty.
                var removed = SkypeManager.BackupSkypeDb(account.PhysicalPath, null, "main-20231231-100000.backup");
                wizard = start();
                Ui.Get<RadioButton>(wizard, "rbRestore").Checked = true;
                File.Delete(removed.FilePath);
                next(wizard);
                Assert.Empty(Ui.Get<CheckedListBox>(wizard, "clbBackups").Items);
                wizard.Dispose();

                // Makes a backup of the full database, deletes all messages, then makes a newer
                // backup; contacts are deleted afterwards so the live database differs from both.
                // "select 0" gives Scalar a value.
                SkypeManager.BackupSkypeDb(account.PhysicalPath, null, "main-20240101-100000.backup");
                box.Scalar(account, "delete from Messages; select 0");
                var newest = SkypeManager.BackupSkypeDb(account.PhysicalPath, null, "main-20240102-100000.backup");
                box.Scalar(account, "delete from Contacts; select 0");
                wizard = start();
                Ui.Get<RadioButton>(wizard, "rbRestore").Checked = true;
                next(wizard);

                var backups = Ui.Get<CheckedListBox>(wizard, "clbBackups");
                // Backups are listed newest first with the dates their file names carry, and the
                // newest is checked by default.
                Assert.Equal(new[] { new DateTime(2024, 1, 2, 10, 0, 0), new DateTime(2024, 1, 1, 10, 0, 0) }, backups.Items.Cast<BackupInfo>().Select(a => a.CreationDate));
                Assert.Equal(new[] { 0 }, backups.CheckedIndices.Cast<int>());
                next(wizard);
                Assert.Contains("restore from the selected backup", text((Control)step(wizard), "rtbText"));
                next(wizard);

                Assert.Contains("successfully restored", Ui.Get<RichTextBox>((Control)step(wizard), "rtbText").Text);
                // Restoring makes main.db byte for byte equal to the newest backup.
                Assert.Equal(File.ReadAllBytes(newest.FilePath), File.ReadAllBytes(account.PhysicalPath));
            }
        }

        [Fact]
        public void BackAndNext_KeepChoicesAndRefuseWrongOnes()
        {
            using (var box = new Sandbox())
            {
                box.MakeProfile();
                var wizard = start();
                next(wizard);
                var chosen = Ui.Get<ListBox>(wizard, "lbContactsToDelete");
                // Chooses the second contact, goes on to the message step, back twice to the first
                // step and forward again; the choice survives the round trip.
                select(wizard, "lbAllContacts", 1);
                Ui.Click(wizard, "btnRight");
                next(wizard);
                Ui.Click(wizard, "btnBack");
                Assert.IsType<UCSelectContactsToDelete>(step(wizard));
                Ui.Click(wizard, "btnBack");
                Assert.IsType<UCSelectOperationType>(step(wizard));
                next(wizard);
                Assert.Equal(new[] { "Bob Jones(bob.jones)" }, chosen.Items.Cast<string>());

                // Moving the only chosen contact back leaves none, so next shows a refusal and
                // stays on the contact step.
                select(wizard, "lbContactsToDelete", 0);
                Ui.Click(wizard, "btnLeft");
                string refused = null;
                Ui.WhenShown<Form>(f => { refused = (string)Ui.Field(f, "msgbox_text"); f.Close(); }, DEF_MESSAGE_BOX);
                next(wizard);
                Assert.StartsWith("Please select one or more contacts", refused);
                Assert.IsType<UCSelectContactsToDelete>(step(wizard));

                select(wizard, "lbAllContacts", 0);
                Ui.Click(wizard, "btnRight");
                next(wizard);
                // A start date tomorrow is later than the end, so next refuses and stays on the
                // step.
                Ui.Get<DateTimePicker>(wizard, "dtpStartDate").Value = DateTime.Now.AddDays(1);
                Ui.WhenShown<Form>(f => { refused = (string)Ui.Field(f, "msgbox_text"); f.Close(); }, DEF_MESSAGE_BOX);
                next(wizard);
                Assert.StartsWith("Start time is greater then end time", refused);
                Assert.IsType<UCSelectMessagesToDelete>(step(wizard));
            }
        }

        [Fact]
        public void AboutLicenceAndLinks_ShowTheTrialAndOpenTheUrls()
        {
            using (var box = new Sandbox())
            {
                box.MakeProfile();
                var wizard = start();
                Assert.Equal("Trial version", text(wizard, "lblSerialNumber"));

                string about = null;
                Ui.WhenShown<AboutForm>(f => { about = text(f, "lblName") + "|" + text(f, "lblLicense"); Ui.Click(f, "btnOk"); });
                Ui.Click(wizard, "btnAbout");
                Assert.Equal("Delete Skype History Standard Edition|Trial version", about);

                string refusal = null;
                // Both handlers are registered before the serial label is clicked. In the trial
                // form a made-up key is refused and the label keeps its trial text, then Buy and
                // Close are clicked, and the message box that follows is answered with Register
                // and OK.
                Ui.WhenShown<FormTrialVersion>(f =>
                {
                    Ui.Get<TextBox>(f, "tbLicenseKey").Text = "AAAA-BBBB-CCCC-DDDD";
                    Ui.Click(f, "btnActivate");
                    refusal = text(f, "lblResult");
                    Ui.Click(f, "btnBuy");
                    Ui.Click(f, "btnClose");
                });
                Ui.WhenShown<FormMessageBox>(f =>
                {
                    Ui.Click(f, "btnRegister");
                    Ui.Click(f, "btnOk");
                });
                Ui.Click(wizard, "lblSerialNumber");
                Assert.Equal("The license key was not accepted by the license server.", refusal);
                Assert.Equal("Trial version", text(wizard, "lblSerialNumber"));

                Ui.ClickLink(wizard, "lnkRequestFeature");
                Ui.ClickLink(wizard, "lnkLeaveFeedback");
                Ui.ClickLink(wizard, "lblDalbeLia");
                Ui.Click(wizard, "btnFacebook");
                Ui.Click(wizard, "btnEmail");
                // The scripts run as separate processes and may append in any order, so both lists
                // are sorted before they are compared.
                Assert.Equal(new[]
                {
                    "http://vendor.example/order.php",
                    "http://vendor.example/RequestFeature.php?e=se",
                    "http://vendor.example/LeaveFeedback.php?e=se",
                    "http://dalbeliainc.example",
                    "http://vendor.example/redirect.php?e=se&u=facebook",
                    "http://vendor.example/redirect.php?e=se&u=email",
                }.OrderBy(a => a), box.OpenedUrls(6).OrderBy(a => a));
            }
        }

        [Fact]
        public void Closing_AsksTheSurveyOnce()
        {
            using (var box = new Sandbox())
            {
                box.MakeProfile();
                int asked = 0;
                // The first close shows the survey and Send is clicked. The second start again
                // presets no answer, yet the survey does not show, so asked stays 1 and only one
                // URL is logged.
                Ui.WhenShown<SurveyForm>(f => { asked++; Ui.Click(f, "btnSend"); });
                start(surveyAnswered: false).Close();
                Ui.WhenShown<SurveyForm>(f => { asked++; f.Close(); });
                start(surveyAnswered: false).Close();
                Assert.Equal(1, asked);
                Assert.Single(box.OpenedUrls(1));
            }
        }

        [Fact]
        public void FailingOperation_ShowsTheErrorReport()
        {
            using (var box = new Sandbox())
            {
                var account = box.MakeProfile();
                // Overwriting main.db with 4096 'x' characters makes it unreadable to SQLite, so
                // the run opens the error report with the "not a database" message and the final
                // step reports a problem.
                File.WriteAllText(account.PhysicalPath, new string('x', 4096));
                var wizard = start();
                Ui.Get<RadioButton>(wizard, "rbDeleteAll").Checked = true;
                next(wizard);
                next(wizard);
                string report = null;
                Ui.WhenShown<ErrorReportForm>(f => { report = text(f, "tbError"); Ui.Click(f, "btnClose"); });
                next(wizard);

                Assert.Contains("not a database", report);
                Assert.Contains("has encountered a problem", Ui.Get<RichTextBox>((Control)step(wizard), "rtbText").Text);
            }
        }
    }
}
