namespace DeleteSkypeHistory.UIElements
{
    partial class WizardForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardForm));
            this.pnlSplitter = new System.Windows.Forms.Panel();
            this.pnlHolder = new System.Windows.Forms.Panel();
            this.pnlSteps = new System.Windows.Forms.Panel();
            this.lblDalbeLia = new System.Windows.Forms.LinkLabel();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblNextSteps = new System.Windows.Forms.Label();
            this.lnkRequestFeature = new System.Windows.Forms.LinkLabel();
            this.lnkLeaveFeedback = new System.Windows.Forms.LinkLabel();
            this.lblCheckForUpdates = new System.Windows.Forms.LinkLabel();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.btnClose = new Core.UI.CustomButton();
            this.btnAbout = new Core.UI.CustomButton();
            this.btnBack = new Core.UI.CustomButton();
            this.btnNext = new Core.UI.CustomButton();
            this.pnlSteps.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSplitter
            // 
            this.pnlSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSplitter.Location = new System.Drawing.Point(12, 354);
            this.pnlSplitter.Name = "pnlSplitter";
            this.pnlSplitter.Size = new System.Drawing.Size(687, 2);
            this.pnlSplitter.TabIndex = 2;
            // 
            // pnlHolder
            // 
            this.pnlHolder.Location = new System.Drawing.Point(208, 24);
            this.pnlHolder.Name = "pnlHolder";
            this.pnlHolder.Size = new System.Drawing.Size(492, 322);
            this.pnlHolder.TabIndex = 0;
            // 
            // pnlSteps
            // 
            this.pnlSteps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlSteps.BackColor = System.Drawing.Color.FromArgb(235, 235, 255);
            this.pnlSteps.Controls.Add(this.lblDalbeLia);
            this.pnlSteps.Controls.Add(this.lblStep4);
            this.pnlSteps.Controls.Add(this.lblStep3);
            this.pnlSteps.Controls.Add(this.lblStep2);
            this.pnlSteps.Controls.Add(this.lblStep1);
            this.pnlSteps.Controls.Add(this.lblNextSteps);
            this.pnlSteps.Location = new System.Drawing.Point(0, 0);
            this.pnlSteps.Name = "pnlSteps";
            this.pnlSteps.Size = new System.Drawing.Size(202, 344);
            this.pnlSteps.TabIndex = 5;
            // 
            // lblDalbeLia
            // 
            this.lblDalbeLia.AutoSize = true;
            this.lblDalbeLia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblDalbeLia.Location = new System.Drawing.Point(6, 319);
            this.lblDalbeLia.Name = "lblDalbeLia";
            this.lblDalbeLia.Size = new System.Drawing.Size(142, 15);
            this.lblDalbeLia.TabIndex = 7;
            this.lblDalbeLia.TabStop = true;
            this.lblDalbeLia.Text = "DalbeLia, Inc. © 2014";
            this.lblDalbeLia.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDalbeLia_LinkClicked);
            // 
            // lblStep4
            // 
            this.lblStep4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStep4.ForeColor = System.Drawing.Color.FromArgb(0, 30, 60);
            this.lblStep4.Location = new System.Drawing.Point(12, 140);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.Size = new System.Drawing.Size(187, 23);
            this.lblStep4.TabIndex = 4;
            this.lblStep4.Text = "D. Summary";
            // 
            // lblStep3
            // 
            this.lblStep3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStep3.ForeColor = System.Drawing.Color.FromArgb(0, 30, 60);
            this.lblStep3.Location = new System.Drawing.Point(12, 117);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(187, 23);
            this.lblStep3.TabIndex = 3;
            this.lblStep3.Text = "C. Confirm";
            // 
            // lblStep2
            // 
            this.lblStep2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStep2.ForeColor = System.Drawing.Color.FromArgb(0, 30, 60);
            this.lblStep2.Location = new System.Drawing.Point(12, 94);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(187, 23);
            this.lblStep2.TabIndex = 2;
            this.lblStep2.Text = "B. Preferences";
            // 
            // lblStep1
            // 
            this.lblStep1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStep1.ForeColor = System.Drawing.Color.FromArgb(0, 30, 60);
            this.lblStep1.Location = new System.Drawing.Point(12, 71);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(187, 23);
            this.lblStep1.TabIndex = 1;
            this.lblStep1.Text = "A. Start";
            // 
            // lblNextSteps
            // 
            this.lblNextSteps.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblNextSteps.ForeColor = System.Drawing.Color.FromArgb(0, 30, 60);
            this.lblNextSteps.Location = new System.Drawing.Point(3, 33);
            this.lblNextSteps.Name = "lblNextSteps";
            this.lblNextSteps.Size = new System.Drawing.Size(190, 23);
            this.lblNextSteps.TabIndex = 0;
            this.lblNextSteps.Text = "What next?";
            // 
            // lnkRequestFeature
            // 
            this.lnkRequestFeature.AutoSize = true;
            this.lnkRequestFeature.Location = new System.Drawing.Point(619, 4);
            this.lnkRequestFeature.Name = "lnkRequestFeature";
            this.lnkRequestFeature.Size = new System.Drawing.Size(78, 13);
            this.lnkRequestFeature.TabIndex = 2;
            this.lnkRequestFeature.TabStop = true;
            this.lnkRequestFeature.Text = "request feature";
            this.lnkRequestFeature.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRequestFeature_LinkClicked);
            // 
            // lnkLeaveFeedback
            // 
            this.lnkLeaveFeedback.AutoSize = true;
            this.lnkLeaveFeedback.Location = new System.Drawing.Point(514, 4);
            this.lnkLeaveFeedback.Name = "lnkLeaveFeedback";
            this.lnkLeaveFeedback.Size = new System.Drawing.Size(81, 13);
            this.lnkLeaveFeedback.TabIndex = 2;
            this.lnkLeaveFeedback.TabStop = true;
            this.lnkLeaveFeedback.Text = "leave feedback";
            this.lnkLeaveFeedback.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLeaveFeedback_LinkClicked);
            // 
            // lblCheckForUpdates
            // 
            this.lblCheckForUpdates.AutoSize = true;
            this.lblCheckForUpdates.Location = new System.Drawing.Point(397, 4);
            this.lblCheckForUpdates.Name = "lblCheckForUpdates";
            this.lblCheckForUpdates.Size = new System.Drawing.Size(93, 13);
            this.lblCheckForUpdates.TabIndex = 6;
            this.lblCheckForUpdates.TabStop = true;
            this.lblCheckForUpdates.Text = "check for updates";
            this.lblCheckForUpdates.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCheckForUpdates_LinkClicked);
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSerialNumber.ForeColor = System.Drawing.Color.Red;
            this.lblSerialNumber.Location = new System.Drawing.Point(208, 2);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(86, 17);
            this.lblSerialNumber.TabIndex = 7;
            this.lblSerialNumber.Text = "Trial version";
            this.lblSerialNumber.Click += new System.EventHandler(this.lblSerialNumber_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(593, 364);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(106, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAbout.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.btnAbout.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbout.Location = new System.Drawing.Point(12, 364);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(106, 23);
            this.btnAbout.TabIndex = 1;
            this.btnAbout.TabStop = false;
            this.btnAbout.Text = "About";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Location = new System.Drawing.Point(481, 364);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(106, 23);
            this.btnBack.TabIndex = 2;
            this.btnBack.TabStop = false;
            this.btnBack.Text = "<< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Location = new System.Drawing.Point(593, 364);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(106, 23);
            this.btnNext.TabIndex = 3;
            this.btnNext.TabStop = false;
            this.btnNext.Text = "Next >>";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnNext.Enter += new System.EventHandler(this.btnNext_Enter);
            // 
            // WizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(711, 392);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.lblCheckForUpdates);
            this.Controls.Add(this.lnkLeaveFeedback);
            this.Controls.Add(this.lnkRequestFeature);
            this.Controls.Add(this.pnlSteps);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.pnlHolder);
            this.Controls.Add(this.pnlSplitter);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "WizardForm";
            this.Text = "Delete Skype History";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WizardForm_FormClosing);
            this.Load += new System.EventHandler(this.WizardForm_Load);
            this.Shown += new System.EventHandler(this.WizardForm_Shown);
            this.pnlSteps.ResumeLayout(false);
            this.pnlSteps.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlSplitter;
        private System.Windows.Forms.Panel pnlHolder;
        private Core.UI.CustomButton btnNext;
        private Core.UI.CustomButton btnBack;
        private Core.UI.CustomButton btnAbout;
        private Core.UI.CustomButton btnClose;
        private System.Windows.Forms.Panel pnlSteps;
        private System.Windows.Forms.Label lblNextSteps;
        private System.Windows.Forms.LinkLabel lnkRequestFeature;
        private System.Windows.Forms.LinkLabel lnkLeaveFeedback;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblStep4;
        private System.Windows.Forms.LinkLabel lblCheckForUpdates;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.LinkLabel lblDalbeLia;
    }
}
