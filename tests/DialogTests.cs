/*
 * Tests Core's shared dialogs and the licence and settings state with xUnit, mostly inside a
 * Sandbox. Forms are driven through the Ui helper, which fetches controls by name and clicks them.
 * The URLs the dialogs open are then read back from the sandbox and compared.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Core.Code;
using Core.Enums;
using Core.Exceptions;
using Core.UI;
using DeleteSkypeHistory.BusinessObjects;
using Xunit;

namespace DeleteSkypeHistory.Tests
{
    /// <summary>
    /// The shared dialogs of Core, the licence and trial state and the settings store.
    /// </summary>
    public class DialogTests
    {
        [Fact]
        public void BusyIndicator_ReturnsTheResultOrWrapsTheError()
        {
            // The action's return value comes back through ExecuteActionAsync: 21 doubled is 42.
            Assert.Equal(42, BusyIndicatorForm.ExecuteActionAsync(p => (int)p * 2, 21));

            var failure = new InvalidOperationException("boom");
            // A failing action is rethrown as AsyncException, with the very same exception
            // instance as InnerException.
            var error = Assert.Throws<AsyncException>(() => BusyIndicatorForm.ExecuteActionAsync(p => { throw failure; }, null));
            Assert.Same(failure, error.InnerException);
        }

        [Fact]
        public void Licence_StaysTrialAndRemembersTheAgreement()
        {
            using (new Sandbox())
            {
                var manager = new ActivationManager(ApplicationEnum.DeleteSkypeHistory_StandardEdition);
                bool raised = false;
                manager.OnActivate += (s, e) => raised = true;

                // Activation is refused for this key, so the manager stays unactivated and
                // OnActivate is never raised.
                Assert.False(manager.IsActivated());
                Assert.False(manager.Activate("AAAA-BBBB-CCCC-DDDD"));
                Assert.False(manager.IsActivated());
                Assert.False(raised);

                Assert.False(manager.IsLicenseAccepted());
                manager.SetLicenseAccepted();
                // The agreement is stored per application: a fresh manager for the same edition
                // sees it, and one for another application does not.
                Assert.True(new ActivationManager(ApplicationEnum.DeleteSkypeHistory_StandardEdition).IsLicenseAccepted());
                Assert.False(new ActivationManager(ApplicationEnum.TransferSkypeHistory).IsLicenseAccepted());
            }
        }

        [Fact]
        public void Settings_AreReadBackPerApplication()
        {
            using (new Sandbox())
            {
                Assert.Null(SurveyHelper.IsSetConfigParameter(ApplicationEnum.DeleteSkypeAccount, "LicenseOrderSurvey"));
                SurveyHelper.SetConfigParameter(ApplicationEnum.DeleteSkypeAccount, "LicenseOrderSurvey", "True");
                SurveyHelper.SetConfigParameter(ApplicationEnum.DeleteSkypeAccount, "Other", "a=b");
                // The second write to Other replaces the first.
                SurveyHelper.SetConfigParameter(ApplicationEnum.DeleteSkypeAccount, "Other", "c");
                Assert.Equal("True", SurveyHelper.IsSetConfigParameter(ApplicationEnum.DeleteSkypeAccount, "LicenseOrderSurvey"));
                Assert.Equal("c", SurveyHelper.IsSetConfigParameter(ApplicationEnum.DeleteSkypeAccount, "Other"));
                // Settings are kept per application, so the network edition has none.
                Assert.Null(SurveyHelper.IsSetConfigParameter(ApplicationEnum.DeleteSkypeHistory_NetworkEdition, "LicenseOrderSurvey"));
            }
        }

        [Fact]
        public void ErrorReport_SendsTheErrorUnlessTooLong()
        {
            using (var box = new Sandbox())
            {
                using (var form = new ErrorReportForm(new AsyncException(new InvalidOperationException("disk full")), false, ApplicationValues.Instance))
                {
                    Assert.StartsWith("System.InvalidOperationException: disk full", Ui.Get<TextBox>(form, "tbError").Text);
                    Ui.Click(form, "btnSend");
                }
                // With a 3000-character message, the report URL is expected to carry no error part
                // at all.
                using (var form = new ErrorReportForm(new Exception(new string('x', 3000)), false, ApplicationValues.Instance))
                {
                    Ui.Click(form, "btnSend");
                }

                var urls = box.OpenedUrls(2);
                Assert.StartsWith("http://vendor.example/senderror.php?v=" + Application.ProductVersion + "&e=se&a=False&error=System.InvalidOperationException: disk full", urls[0]);
                Assert.Equal("http://vendor.example/senderror.php?v=" + Application.ProductVersion + "&e=se&a=False", urls[1]);
            }
        }

        [Fact]
        public void Survey_SendsTheAnswerAndIsRemembered()
        {
            using (var box = new Sandbox())
            {
                using (var form = new SurveyForm(ApplicationValues.Instance))
                {
                    Ui.Get<RadioButton>(form, "rbFeatures").Checked = true;
                    Ui.Get<TextBox>(form, "tbComment").Text = "needs export";
                    Ui.Click(form, "btnSend");
                }

                Assert.Equal("http://vendor.example/LeaveFeedback.php?e=se&answer=A feature I need is missing&comment=needs export", box.OpenedUrls(1).Single());
                Assert.Equal("True", SurveyHelper.IsSetConfigParameter(ApplicationEnum.DeleteSkypeHistory_StandardEdition, "LicenseOrderSurvey"));
            }
        }

        [Fact]
        public void CloseSkypePrompt_RetryGivesOkAndCancelGivesCancel()
        {
            // The same form is shown twice: Retry closes it with OK and Cancel closes it with
            // Cancel.
            using (var form = new CloseSkypeForm("/tmp/main.db", true, ApplicationValues.Instance))
            {
                Ui.WhenShown<CloseSkypeForm>(f => Ui.Click(f, "btnRetry"));
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                Ui.WhenShown<CloseSkypeForm>(f => Ui.Click(f, "btnCancel"));
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
            }
        }
    }
}
