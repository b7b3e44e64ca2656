namespace DeleteSkypeHistory.UIElements
{
    partial class UCConfirmationDialog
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
            this.cbBackUp = new System.Windows.Forms.CheckBox();
            this.gbText = new System.Windows.Forms.GroupBox();
            this.rtbText = new System.Windows.Forms.RichTextBox();
            this.lblMessageToDelete = new System.Windows.Forms.Label();
            this.lblShowMessages = new System.Windows.Forms.LinkLabel();
            this.lblMessagesToDelete2 = new System.Windows.Forms.Label();
            this.gbText.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbBackUp
            // 
            this.cbBackUp.AutoSize = true;
            this.cbBackUp.Checked = true;
            this.cbBackUp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbBackUp.Location = new System.Drawing.Point(4, 325);
            this.cbBackUp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbBackUp.Name = "cbBackUp";
            this.cbBackUp.Size = new System.Drawing.Size(307, 21);
            this.cbBackUp.TabIndex = 1;
            this.cbBackUp.Text = "Backup current Skype conversations history";
            this.cbBackUp.UseVisualStyleBackColor = true;
            // 
            // gbText
            // 
            this.gbText.Controls.Add(this.rtbText);
            this.gbText.Location = new System.Drawing.Point(3, 4);
            this.gbText.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbText.Name = "gbText";
            this.gbText.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbText.Size = new System.Drawing.Size(652, 314);
            this.gbText.TabIndex = 12;
            this.gbText.TabStop = false;
            this.gbText.Text = "Warning";
            // 
            // rtbText
            // 
            this.rtbText.BackColor = System.Drawing.Color.White;
            this.rtbText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbText.DetectUrls = false;
            this.rtbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbText.Location = new System.Drawing.Point(4, 19);
            this.rtbText.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rtbText.Name = "rtbText";
            this.rtbText.ReadOnly = true;
            this.rtbText.ShortcutsEnabled = false;
            this.rtbText.Size = new System.Drawing.Size(644, 291);
            this.rtbText.TabIndex = 0;
            this.rtbText.Text = "";
            // 
            // lblMessageToDelete
            // 
            this.lblMessageToDelete.AutoSize = true;
            this.lblMessageToDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMessageToDelete.Location = new System.Drawing.Point(4, 356);
            this.lblMessageToDelete.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMessageToDelete.Name = "lblMessageToDelete";
            this.lblMessageToDelete.Size = new System.Drawing.Size(45, 18);
            this.lblMessageToDelete.TabIndex = 13;
            this.lblMessageToDelete.Text = "Click ";
            // 
            // lblShowMessages
            // 
            this.lblShowMessages.AutoSize = true;
            this.lblShowMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblShowMessages.Location = new System.Drawing.Point(44, 356);
            this.lblShowMessages.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShowMessages.Name = "lblShowMessages";
            this.lblShowMessages.Size = new System.Drawing.Size(37, 18);
            this.lblShowMessages.TabIndex = 14;
            this.lblShowMessages.TabStop = true;
            this.lblShowMessages.Text = "here";
            this.lblShowMessages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblShowMessages_LinkClicked);
            // 
            // lblMessagesToDelete2
            // 
            this.lblMessagesToDelete2.AutoSize = true;
            this.lblMessagesToDelete2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMessagesToDelete2.Location = new System.Drawing.Point(83, 356);
            this.lblMessagesToDelete2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMessagesToDelete2.Name = "lblMessagesToDelete2";
            this.lblMessagesToDelete2.Size = new System.Drawing.Size(287, 18);
            this.lblMessagesToDelete2.TabIndex = 15;
            this.lblMessagesToDelete2.Text = "to see a detailed list of messages to delete";
            // 
            // UCConfirmationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblMessagesToDelete2);
            this.Controls.Add(this.lblShowMessages);
            this.Controls.Add(this.lblMessageToDelete);
            this.Controls.Add(this.gbText);
            this.Controls.Add(this.cbBackUp);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "UCConfirmationDialog";
            this.Size = new System.Drawing.Size(659, 396);
            this.gbText.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox cbBackUp;
        private System.Windows.Forms.GroupBox gbText;
        private System.Windows.Forms.RichTextBox rtbText;
        private System.Windows.Forms.Label lblMessageToDelete;
        private System.Windows.Forms.LinkLabel lblShowMessages;
        private System.Windows.Forms.Label lblMessagesToDelete2;
    }
}
