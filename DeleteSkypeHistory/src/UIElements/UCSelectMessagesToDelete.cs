/*
 * A wizard step that gathers the time window of messages to delete and exchanges it with the
 * shared DataStorage. InitializeControl loads the stored values into the pickers,
 * UpdateDataStorage copies them back, and CanPressNext blocks a start later than the end. The
 * checkbox means "do not filter by time", so its state is the inverse of the stored flag. When the
 * activation manager reports no activation, the handlers hold the range to the last hour by
 * showing a trial message and resetting or reverting the inputs. The _isLoaded flag keeps picker
 * events raised by the code's own assignments from running those trial checks.
 */
using System;
using System.Windows.Forms;

using Core.Code;
using Core.UI;

using DeleteSkypeHistory.BusinessObjects;
using DeleteSkypeHistory.DataObjects;
using DeleteSkypeHistory.Interfaces;

namespace DeleteSkypeHistory.UIElements
{
    public partial class UCSelectMessagesToDelete : UserControl, IWizardControl
    {
        /// <summary>
        /// False while code is setting picker values; dtpEndTime_ValueChanged skips its trial check
        /// then.
        /// </summary>
        private bool _isLoaded;

        public UCSelectMessagesToDelete()
        {
            InitializeComponent();
        }

        public DateTime StartTime
        {
            get
            {
                DateTime date = dtpStartDate.Value;

                // Takes only the date from the date picker and only the time of day from the time
                // picker, so a time picker at 14:30 yields the chosen date at 14:30.
                return date.Date + dtpStartTime.Value.TimeOfDay;
            }
        }

        public DateTime EndTime
        {
            get
            {
                DateTime date = dtpEndDate.Value;

                return date.Date + dtpEndTime.Value.TimeOfDay;
            }
        }

        #region IWizardControl Members

        public void InitializeControl(DataStorage data)
        {
            _isLoaded = false;
            // A null login shows as empty text.
            tbSkypeName.Text = data.SkypeLogin == null ? string.Empty : data.SkypeLogin.ToString();
            cbxFilterByTimeRange.Checked = !data.FilterByTimeRange;
            // Both pickers receive the same value because StartTime reads the date from one and
            // the time of day from the other.
            dtpStartDate.Value = dtpStartTime.Value = data.StartTime;
            dtpEndDate.Value = dtpEndTime.Value = data.EndTime;

            // Unchecking first raises CheckedChanged, which enables btnLastHour before it is
            // clicked to reset the range to the last hour.
            if (!ActivationManagerFactory.GetActivatonManager().IsActivated())
            {
                cbxFilterByTimeRange.Checked = false;
                btnLastHour.PerformClick();
            }
            // From here on, user edits to the pickers go through the trial check.
            _isLoaded = true;
        }

        public void ActivateControl()
        {
            Visible = true;
        }

        public void DeactivateControl()
        {
            Visible = false;
        }

        public DataStorage UpdateDataStorage(DataStorage data)
        {
            data.FilterByTimeRange = !cbxFilterByTimeRange.Checked;
            data.StartTime = StartTime;
            data.EndTime = EndTime;

            return data;
        }

        public bool CanPressNext(DataStorage data)
        {
            bool canClick = true;

            // The order check applies only when a time range is used; equal start and end pass.
            if (!cbxFilterByTimeRange.Checked && StartTime > EndTime)
            {
                MessageBox.Show(this, @"Start time is greater then end time. Please select valid date range", ApplicationValues.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                canClick = false;
            }
            return canClick;
        }

        #endregion

        private void cbxFilterByTimeRange_CheckedChanged(object sender, EventArgs e)
        {
            // Every range input is enabled exactly when the "no filter" box is unchecked.
            lblStartTime.Enabled = lblEndTime.Enabled = dtpStartDate.Enabled = dtpStartTime.Enabled = dtpEndDate.Enabled = dtpEndTime.Enabled = btnLastHour.Enabled = btnLastDay.Enabled = btnLastWeek.Enabled = btnLastMonth.Enabled = !cbxFilterByTimeRange.Checked;
        }

        private void btnLastTime_Click(object sender, EventArgs e)
        {
            // The last-hour preset works in every mode; for example, at 10:15 it sets 09:15 to
            // 10:15, with _isLoaded cleared so these four assignments skip the trial check.
            if (sender == btnLastHour)
            {
                _isLoaded = false;
                dtpStartDate.Value = dtpStartTime.Value = DateTime.Now.AddHours(-1);
                dtpEndDate.Value = dtpEndTime.Value = DateTime.Now;
                _isLoaded = true;
            }
            else
            {
                // Without activation the other presets only show the message and leave the range
                // unchanged.
                if (!ActivationManagerFactory.GetActivatonManager().IsActivated())
                {
                    FormMessageBox.Show(ApplicationValues.Instance, string.Concat("You have reached a limitation of the Trial version:\n   ° delete a part of Skype history for last ", ActivationManager.DEF_TRIAL_DURATION_HOURS, " hour only.\n\nPlease register your license to unlock all features."), null, true);
                }

                if (ActivationManagerFactory.GetActivatonManager().IsActivated())
                {
                    if (sender == btnLastDay)
                    {
                        // Day, week and month presets start at midnight of today, seven days back
                        // or one calendar month back, and all end now.
                        dtpStartDate.Value = dtpStartTime.Value = DateTime.Now.Date;
                        dtpEndDate.Value = dtpEndTime.Value = DateTime.Now;
                    }
                    else if (sender == btnLastWeek)
                    {
                        dtpStartDate.Value = dtpStartTime.Value = DateTime.Now.AddDays(-7).Date;
                        dtpEndDate.Value = dtpEndTime.Value = DateTime.Now;
                    }
                    else if (sender == btnLastMonth)
                    {
                        dtpStartDate.Value = dtpStartTime.Value = DateTime.Now.AddMonths(-1).Date;
                        dtpEndDate.Value = dtpEndTime.Value = DateTime.Now;
                    }
                }
            }
        }

        /// <summary>
        /// A CheckBox toggles itself before raising Click, so flipping Checked back here undoes the
        /// user's change when not activated.
        /// </summary>
        private void cbxFilterByTimeRange_Click(object sender, EventArgs e)
        {
            if (!ActivationManagerFactory.GetActivatonManager().IsActivated())
            {
                FormMessageBox.Show(ApplicationValues.Instance, string.Concat("You have reached a limitation of the Trial version:\n   ° delete a part of Skype history for last ", ActivationManager.DEF_TRIAL_DURATION_HOURS, " hour only.\n\nPlease register your license to unlock all features."), null, true);
            }

            if (!ActivationManagerFactory.GetActivatonManager().IsActivated())
            {
                cbxFilterByTimeRange.Checked = !cbxFilterByTimeRange.Checked;
            }
        }

        /// <summary>
        /// Handles all four pickers. Because &amp;&amp; binds tighter than ||, an end picker breaks
        /// the trial rule when the range exceeds one hour, and a start picker breaks it when the
        /// start is more than an hour before now; with now at 10:30, a start of 09:00 triggers the
        /// message and a reset.
        /// </summary>
        private void dtpEndTime_ValueChanged(object sender, EventArgs e)
        {
            if (_isLoaded && !ActivationManagerFactory.GetActivatonManager().IsActivated())
            {
                bool trialLimitationTime = (sender == dtpEndDate || sender == dtpEndTime) && (EndTime - StartTime) > new TimeSpan(0, 1, 0, 0) || (sender == dtpStartDate || sender == dtpStartTime) && StartTime < DateTime.Now.AddHours(-1);

                if (trialLimitationTime)
                {
                    FormMessageBox.Show(ApplicationValues.Instance, string.Concat("You have reached a limitation of the Trial version:\n   ° delete a part of Skype history for last ", ActivationManager.DEF_TRIAL_DURATION_HOURS, " hour only.\n\nPlease register your license to unlock all features."), null, true);

                    if (_isLoaded && !ActivationManagerFactory.GetActivatonManager().IsActivated())
                    {
                        // Reuses the last-hour preset, which clears _isLoaded around its own
                        // assignments so this handler does not run the check again for them.
                        btnLastTime_Click(btnLastHour, null);
                    }
                }
            }
        }
    }
}
