namespace Core.UI
{
    partial class AcceptLicenseForm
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
            this.tbLicense = new System.Windows.Forms.TextBox();
            this.btnAccept = new Core.UI.CustomButton();
            this.btnDecline = new Core.UI.CustomButton();
            this.SuspendLayout();
            // 
            // tbLicense
            // 
            this.tbLicense.BackColor = System.Drawing.Color.White;
            this.tbLicense.Location = new System.Drawing.Point(12, 12);
            this.tbLicense.Multiline = true;
            this.tbLicense.Name = "tbLicense";
            this.tbLicense.ReadOnly = true;
            this.tbLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbLicense.Size = new System.Drawing.Size(510, 300);
            this.tbLicense.TabIndex = 2;
            // 
            // btnAccept
            // 
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnAccept.Location = new System.Drawing.Point(304, 322);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(106, 23);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "Accept";
            // 
            // btnDecline
            // 
            this.btnDecline.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnDecline.Location = new System.Drawing.Point(416, 322);
            this.btnDecline.Name = "btnDecline";
            this.btnDecline.Size = new System.Drawing.Size(106, 23);
            this.btnDecline.TabIndex = 1;
            this.btnDecline.Text = "Decline";
            // 
            // AcceptLicenseForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(534, 357);
            this.Controls.Add(this.tbLicense);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnDecline);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AcceptLicenseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tbLicense;
        private Core.UI.CustomButton btnAccept;
        private Core.UI.CustomButton btnDecline;
    }
}
