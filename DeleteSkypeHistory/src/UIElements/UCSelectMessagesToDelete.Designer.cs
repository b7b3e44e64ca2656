namespace DeleteSkypeHistory.UIElements
{
    partial class UCSelectMessagesToDelete
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblSelectSkypeAccount = new System.Windows.Forms.Label();
            tbSkypeName = new System.Windows.Forms.TextBox();
            gbContacts = new System.Windows.Forms.GroupBox();
            cbxFilterByTimeRange = new System.Windows.Forms.CheckBox();
            btnLastMonth = new Core.UI.CustomButton();
            btnLastWeek = new Core.UI.CustomButton();
            btnLastDay = new Core.UI.CustomButton();
            btnLastHour = new Core.UI.CustomButton();
            lblEndTime = new System.Windows.Forms.Label();
            lblStartTime = new System.Windows.Forms.Label();
            dtpEndDate = new System.Windows.Forms.DateTimePicker();
            dtpStartDate = new System.Windows.Forms.DateTimePicker();
            dtpEndTime = new System.Windows.Forms.DateTimePicker();
            dtpStartTime = new System.Windows.Forms.DateTimePicker();
            gbContacts.SuspendLayout();
            SuspendLayout();
            //
            // lblSelectSkypeAccount
            //
            lblSelectSkypeAccount.AutoSize = true;
            lblSelectSkypeAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lblSelectSkypeAccount.Location = new System.Drawing.Point(3, 3);
            lblSelectSkypeAccount.Name = "lblSelectSkypeAccount";
            lblSelectSkypeAccount.Size = new System.Drawing.Size(115, 17);
            lblSelectSkypeAccount.TabIndex = 2;
            lblSelectSkypeAccount.Text = "Skype Account";
            //
            // tbSkypeName
            //
            tbSkypeName.BackColor = System.Drawing.Color.White;
            tbSkypeName.Location = new System.Drawing.Point(124, 0);
            tbSkypeName.Name = "tbSkypeName";
            tbSkypeName.ReadOnly = true;
            tbSkypeName.ShortcutsEnabled = false;
            tbSkypeName.Size = new System.Drawing.Size(367, 20);
            tbSkypeName.TabIndex = 10;
            //
            // gbContacts
            //
            gbContacts.Controls.Add(cbxFilterByTimeRange);
            gbContacts.Controls.Add(btnLastMonth);
            gbContacts.Controls.Add(btnLastWeek);
            gbContacts.Controls.Add(btnLastDay);
            gbContacts.Controls.Add(btnLastHour);
            gbContacts.Controls.Add(lblEndTime);
            gbContacts.Controls.Add(lblStartTime);
            gbContacts.Controls.Add(dtpEndDate);
            gbContacts.Controls.Add(dtpStartDate);
            gbContacts.Controls.Add(dtpEndTime);
            gbContacts.Controls.Add(dtpStartTime);
            gbContacts.Location = new System.Drawing.Point(0, 26);
            gbContacts.Name = "gbContacts";
            gbContacts.Size = new System.Drawing.Size(491, 293);
            gbContacts.TabIndex = 11;
            gbContacts.TabStop = false;
            gbContacts.Text = "Select start and end time to clean conversations with selected contacts";
            //
            // cbxFilterByTimeRange
            //
            cbxFilterByTimeRange.AutoSize = true;
            cbxFilterByTimeRange.Checked = true;
            cbxFilterByTimeRange.CheckState = System.Windows.Forms.CheckState.Checked;
            cbxFilterByTimeRange.Location = new System.Drawing.Point(6, 32);
            cbxFilterByTimeRange.Name = "cbxFilterByTimeRange";
            cbxFilterByTimeRange.Size = new System.Drawing.Size(438, 17);
            cbxFilterByTimeRange.TabIndex = 9;
            cbxFilterByTimeRange.Text = "I want to remove all history for selected contacts and don\'t filter messages by time range";
            cbxFilterByTimeRange.UseVisualStyleBackColor = true;
            cbxFilterByTimeRange.CheckedChanged += cbxFilterByTimeRange_CheckedChanged;
            cbxFilterByTimeRange.Click += cbxFilterByTimeRange_Click;
            //
            // btnLastMonth
            //
            btnLastMonth.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnLastMonth.Enabled = false;
            btnLastMonth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            btnLastMonth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            btnLastMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnLastMonth.Location = new System.Drawing.Point(402, 92);
            btnLastMonth.Name = "btnLastMonth";
            btnLastMonth.Size = new System.Drawing.Size(80, 23);
            btnLastMonth.TabIndex = 8;
            btnLastMonth.TabStop = false;
            btnLastMonth.Text = "Last month";
            btnLastMonth.UseVisualStyleBackColor = true;
            btnLastMonth.Click += btnLastTime_Click;
            //
            // btnLastWeek
            //
            btnLastWeek.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnLastWeek.Enabled = false;
            btnLastWeek.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            btnLastWeek.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            btnLastWeek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnLastWeek.Location = new System.Drawing.Point(316, 92);
            btnLastWeek.Name = "btnLastWeek";
            btnLastWeek.Size = new System.Drawing.Size(80, 23);
            btnLastWeek.TabIndex = 7;
            btnLastWeek.TabStop = false;
            btnLastWeek.Text = "Last week";
            btnLastWeek.UseVisualStyleBackColor = true;
            btnLastWeek.Click += btnLastTime_Click;
            //
            // btnLastDay
            //
            btnLastDay.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnLastDay.Enabled = false;
            btnLastDay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            btnLastDay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            btnLastDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnLastDay.Location = new System.Drawing.Point(402, 56);
            btnLastDay.Name = "btnLastDay";
            btnLastDay.Size = new System.Drawing.Size(80, 23);
            btnLastDay.TabIndex = 6;
            btnLastDay.TabStop = false;
            btnLastDay.Text = "Today";
            btnLastDay.UseVisualStyleBackColor = true;
            btnLastDay.Click += btnLastTime_Click;
            //
            // btnLastHour
            //
            btnLastHour.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnLastHour.Enabled = false;
            btnLastHour.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            btnLastHour.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            btnLastHour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnLastHour.Location = new System.Drawing.Point(316, 56);
            btnLastHour.Name = "btnLastHour";
            btnLastHour.Size = new System.Drawing.Size(80, 23);
            btnLastHour.TabIndex = 5;
            btnLastHour.TabStop = false;
            btnLastHour.Text = "Last hour";
            btnLastHour.UseVisualStyleBackColor = true;
            btnLastHour.Click += btnLastTime_Click;
            //
            // lblEndTime
            //
            lblEndTime.AutoSize = true;
            lblEndTime.Enabled = false;
            lblEndTime.Location = new System.Drawing.Point(15, 102);
            lblEndTime.Name = "lblEndTime";
            lblEndTime.Size = new System.Drawing.Size(48, 13);
            lblEndTime.TabIndex = 5;
            lblEndTime.Text = "End time";
            //
            // lblStartTime
            //
            lblStartTime.AutoSize = true;
            lblStartTime.Enabled = false;
            lblStartTime.Location = new System.Drawing.Point(15, 65);
            lblStartTime.Name = "lblStartTime";
            lblStartTime.Size = new System.Drawing.Size(51, 13);
            lblStartTime.TabIndex = 4;
            lblStartTime.Text = "Start time";
            //
            // dtpEndDate
            //
            dtpEndDate.CustomFormat = "dddd, MMM dd, yyyy";
            dtpEndDate.Enabled = false;
            dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpEndDate.Location = new System.Drawing.Point(82, 96);
            dtpEndDate.Name = "dtpEndDate";
            dtpEndDate.Size = new System.Drawing.Size(167, 20);
            dtpEndDate.TabIndex = 3;
            dtpEndDate.ValueChanged += dtpEndTime_ValueChanged;
            //
            // dtpStartDate
            //
            dtpStartDate.CustomFormat = "dddd, MMM dd, yyyy";
            dtpStartDate.Enabled = false;
            dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpStartDate.Location = new System.Drawing.Point(82, 59);
            dtpStartDate.Name = "dtpStartDate";
            dtpStartDate.Size = new System.Drawing.Size(167, 20);
            dtpStartDate.TabIndex = 1;
            dtpStartDate.ValueChanged += dtpEndTime_ValueChanged;
            //
            // dtpEndTime
            //
            dtpEndTime.CustomFormat = "HH:mm";
            dtpEndTime.Enabled = false;
            dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpEndTime.Location = new System.Drawing.Point(255, 96);
            dtpEndTime.Name = "dtpEndTime";
            dtpEndTime.ShowUpDown = true;
            dtpEndTime.Size = new System.Drawing.Size(55, 20);
            dtpEndTime.TabIndex = 4;
            dtpEndTime.ValueChanged += dtpEndTime_ValueChanged;
            //
            // dtpStartTime
            //
            dtpStartTime.CustomFormat = "HH:mm";
            dtpStartTime.Enabled = false;
            dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpStartTime.Location = new System.Drawing.Point(255, 59);
            dtpStartTime.Name = "dtpStartTime";
            dtpStartTime.ShowUpDown = true;
            dtpStartTime.Size = new System.Drawing.Size(55, 20);
            dtpStartTime.TabIndex = 2;
            dtpStartTime.ValueChanged += dtpEndTime_ValueChanged;
            //
            // UCSelectMessagesToDelete
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gbContacts);
            Controls.Add(tbSkypeName);
            Controls.Add(lblSelectSkypeAccount);
            Name = "UCSelectMessagesToDelete";
            Size = new System.Drawing.Size(494, 322);
            gbContacts.ResumeLayout(false);
            gbContacts.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSelectSkypeAccount;
        private System.Windows.Forms.TextBox tbSkypeName;
        private System.Windows.Forms.GroupBox gbContacts;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.Label lblEndTime;
        private Core.UI.CustomButton btnLastMonth;
        private Core.UI.CustomButton btnLastWeek;
        private Core.UI.CustomButton btnLastDay;
        private Core.UI.CustomButton btnLastHour;
        private System.Windows.Forms.CheckBox cbxFilterByTimeRange;
    }
}
