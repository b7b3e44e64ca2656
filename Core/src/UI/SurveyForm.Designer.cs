namespace Core.UI
{
    partial class SurveyForm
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
            this.gbReasons = new System.Windows.Forms.GroupBox();
            this.rbPrice = new System.Windows.Forms.RadioButton();
            this.rbFeatures = new System.Windows.Forms.RadioButton();
            this.rbNotWorking = new System.Windows.Forms.RadioButton();
            this.rbLater = new System.Windows.Forms.RadioButton();
            this.lblComment = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.btnSend = new Core.UI.CustomButton();
            this.btnClose = new Core.UI.CustomButton();
            this.gbReasons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbReasons
            // 
            this.gbReasons.Controls.Add(this.rbPrice);
            this.gbReasons.Controls.Add(this.rbFeatures);
            this.gbReasons.Controls.Add(this.rbNotWorking);
            this.gbReasons.Controls.Add(this.rbLater);
            this.gbReasons.Location = new System.Drawing.Point(12, 12);
            this.gbReasons.Name = "gbReasons";
            this.gbReasons.Size = new System.Drawing.Size(396, 125);
            this.gbReasons.Text = "Why didn't you order a license?";
            // 
            // rbPrice
            // 
            this.rbPrice.Checked = true;
            this.rbPrice.Location = new System.Drawing.Point(10, 20);
            this.rbPrice.Name = "rbPrice";
            this.rbPrice.Size = new System.Drawing.Size(370, 24);
            this.rbPrice.Text = "The price is too high";
            // 
            // rbFeatures
            // 
            this.rbFeatures.Location = new System.Drawing.Point(10, 45);
            this.rbFeatures.Name = "rbFeatures";
            this.rbFeatures.Size = new System.Drawing.Size(370, 24);
            this.rbFeatures.Text = "A feature I need is missing";
            // 
            // rbNotWorking
            // 
            this.rbNotWorking.Location = new System.Drawing.Point(10, 70);
            this.rbNotWorking.Name = "rbNotWorking";
            this.rbNotWorking.Size = new System.Drawing.Size(370, 24);
            this.rbNotWorking.Text = "It did not work for me";
            // 
            // rbLater
            // 
            this.rbLater.Location = new System.Drawing.Point(10, 95);
            this.rbLater.Name = "rbLater";
            this.rbLater.Size = new System.Drawing.Size(370, 24);
            this.rbLater.Text = "I will order later";
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(12, 145);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(396, 18);
            this.lblComment.Text = "Comment:";
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(12, 165);
            this.tbComment.Multiline = true;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(396, 60);
            this.tbComment.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(190, 235);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(106, 23);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(302, 235);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(106, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            // 
            // SurveyForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(420, 270);
            this.Controls.Add(this.gbReasons);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SurveyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.gbReasons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gbReasons;
        private System.Windows.Forms.RadioButton rbPrice;
        private System.Windows.Forms.RadioButton rbFeatures;
        private System.Windows.Forms.RadioButton rbNotWorking;
        private System.Windows.Forms.RadioButton rbLater;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.TextBox tbComment;
        private Core.UI.CustomButton btnSend;
        private Core.UI.CustomButton btnClose;
    }
}
