/*
 * Asks why the user did not order a licence and sends the chosen reason and comment as URL
 * parameters to the feedback page. It then records in the application's config that the survey was
 * sent.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Core.Code;
using Core.Interfaces;

namespace Core.UI
{
    /// <summary>
    /// Asks, on closing the trial, why no licence was ordered. Once sent it is not asked again.
    /// </summary>
    public partial class SurveyForm : Form
    {
        private const string DEF_SURVEY_PARAMETER = "LicenseOrderSurvey";
        private const string DEF_ANSWER_URL_PARAMETER = "answer";
        private const string DEF_COMMENT_URL_PARAMETER = "comment";

        private readonly IApplicationValues _appValues;

        public SurveyForm(IApplicationValues appValues)
        {
            InitializeComponent();
            _appValues = appValues;
            Text = appValues.ApplicationName;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Radio buttons in one group box are exclusive, so at most one is checked; rbPrice
            // starts checked.
            var answer = gbReasons.Controls.OfType<RadioButton>().FirstOrDefault(a => a.Checked);
            // The edition parameter is added with an empty value.
            var url = WebHelper.Instance.TryAddParam(_appValues.LeaveFeedbackUrl, _appValues.EditionUrlParameter, string.Empty);
            url = WebHelper.Instance.TryAddParam(url, DEF_ANSWER_URL_PARAMETER, answer == null ? string.Empty : answer.Text);
            url = WebHelper.Instance.TryAddParam(url, DEF_COMMENT_URL_PARAMETER, tbComment.Text);
            WebHelper.Instance.OpenWebPage(url);
            // The flag is written only on Send, so leaving with Close sets nothing.
            SurveyHelper.SetConfigParameter(_appValues.Application, DEF_SURVEY_PARAMETER, bool.TrueString);
            Close();
        }
    }
}
