namespace DeleteSkypeHistory.UIElements
{
    partial class FormTrialVersion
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
            this.lblLimits = new System.Windows.Forms.Label();
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.tbLicenseKey = new System.Windows.Forms.TextBox();
            this.lblResult = new System.Windows.Forms.Label();
            this.btnActivate = new Core.UI.CustomButton();
            this.btnBuy = new Core.UI.CustomButton();
            this.btnClose = new Core.UI.CustomButton();
            this.SuspendLayout();
            // 
            // lblLimits
            // 
            this.lblLimits.Location = new System.Drawing.Point(12, 12);
            this.lblLimits.Name = "lblLimits";
            this.lblLimits.Size = new System.Drawing.Size(436, 70);
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.Location = new System.Drawing.Point(12, 92);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.Size = new System.Drawing.Size(90, 20);
            this.lblLicenseKey.Text = "License key:";
            // 
            // tbLicenseKey
            // 
            this.tbLicenseKey.Location = new System.Drawing.Point(108, 89);
            this.tbLicenseKey.Name = "tbLicenseKey";
            this.tbLicenseKey.Size = new System.Drawing.Size(340, 20);
            this.tbLicenseKey.TabIndex = 0;
            // 
            // lblResult
            // 
            this.lblResult.ForeColor = System.Drawing.Color.DarkRed;
            this.lblResult.Location = new System.Drawing.Point(12, 118);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(436, 20);
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(118, 148);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(106, 23);
            this.btnActivate.TabIndex = 1;
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnBuy
            // 
            this.btnBuy.Location = new System.Drawing.Point(230, 148);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(106, 23);
            this.btnBuy.TabIndex = 2;
            this.btnBuy.Text = "Buy";
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(342, 148);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(106, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            // 
            // FormTrialVersion
            // 
            this.AcceptButton = this.btnActivate;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(460, 183);
            this.Controls.Add(this.lblLimits);
            this.Controls.Add(this.lblLicenseKey);
            this.Controls.Add(this.tbLicenseKey);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTrialVersion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblLimits;
        private System.Windows.Forms.Label lblLicenseKey;
        private System.Windows.Forms.TextBox tbLicenseKey;
        private System.Windows.Forms.Label lblResult;
        private Core.UI.CustomButton btnActivate;
        private Core.UI.CustomButton btnBuy;
        private Core.UI.CustomButton btnClose;
    }
}
