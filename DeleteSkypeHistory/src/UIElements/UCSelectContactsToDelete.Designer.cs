namespace DeleteSkypeHistory.UIElements
{
    partial class UCSelectContactsToDelete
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
            this.lblSelectSkypeAccount = new System.Windows.Forms.Label();
            this.btnRight = new Core.UI.CustomButton();
            this.btnLeft = new Core.UI.CustomButton();
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.lblFilter = new System.Windows.Forms.Label();
            this.tbSkypeName = new System.Windows.Forms.TextBox();
            this.gbContacts = new System.Windows.Forms.GroupBox();
            this.lbContactsToDelete = new System.Windows.Forms.ListBox();
            this.lblContactsToDeleteHistory = new System.Windows.Forms.Label();
            this.lbAllContacts = new System.Windows.Forms.ListBox();
            this.gbContacts.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelectSkypeAccount
            // 
            this.lblSelectSkypeAccount.AutoSize = true;
            this.lblSelectSkypeAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSelectSkypeAccount.Location = new System.Drawing.Point(3, 3);
            this.lblSelectSkypeAccount.Name = "lblSelectSkypeAccount";
            this.lblSelectSkypeAccount.Size = new System.Drawing.Size(115, 17);
            this.lblSelectSkypeAccount.TabIndex = 2;
            this.lblSelectSkypeAccount.Text = "Skype Account";
            // 
            // btnRight
            // 
            this.btnRight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.btnRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRight.Location = new System.Drawing.Point(228, 127);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(38, 23);
            this.btnRight.TabIndex = 6;
            this.btnRight.Text = ">>";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.btnLeft.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.btnLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeft.Location = new System.Drawing.Point(228, 156);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(38, 23);
            this.btnLeft.TabIndex = 7;
            this.btnLeft.Text = "<<";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // tbFilter
            // 
            this.tbFilter.Location = new System.Drawing.Point(57, 24);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(157, 20);
            this.tbFilter.TabIndex = 8;
            this.tbFilter.TextChanged += new System.EventHandler(this.tbFilter_TextChanged);
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFilter.Location = new System.Drawing.Point(6, 27);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(45, 17);
            this.lblFilter.TabIndex = 9;
            this.lblFilter.Text = "Name";
            // 
            // tbSkypeName
            // 
            this.tbSkypeName.BackColor = System.Drawing.Color.White;
            this.tbSkypeName.Location = new System.Drawing.Point(124, 0);
            this.tbSkypeName.Name = "tbSkypeName";
            this.tbSkypeName.ReadOnly = true;
            this.tbSkypeName.ShortcutsEnabled = false;
            this.tbSkypeName.Size = new System.Drawing.Size(367, 20);
            this.tbSkypeName.TabIndex = 10;
            // 
            // gbContacts
            // 
            this.gbContacts.Controls.Add(this.lbContactsToDelete);
            this.gbContacts.Controls.Add(this.lblContactsToDeleteHistory);
            this.gbContacts.Controls.Add(this.lbAllContacts);
            this.gbContacts.Controls.Add(this.tbFilter);
            this.gbContacts.Controls.Add(this.lblFilter);
            this.gbContacts.Controls.Add(this.btnLeft);
            this.gbContacts.Controls.Add(this.btnRight);
            this.gbContacts.Location = new System.Drawing.Point(0, 26);
            this.gbContacts.Name = "gbContacts";
            this.gbContacts.Size = new System.Drawing.Size(491, 293);
            this.gbContacts.TabIndex = 11;
            this.gbContacts.TabStop = false;
            this.gbContacts.Text = "Select one or more accounts to clean conversations with them";
            // 
            // lbContactsToDelete
            // 
            this.lbContactsToDelete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbContactsToDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbContactsToDelete.FormattingEnabled = true;
            this.lbContactsToDelete.HorizontalScrollbar = true;
            this.lbContactsToDelete.Location = new System.Drawing.Point(279, 52);
            this.lbContactsToDelete.Name = "lbContactsToDelete";
            this.lbContactsToDelete.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbContactsToDelete.Size = new System.Drawing.Size(205, 236);
            this.lbContactsToDelete.TabIndex = 12;
            // 
            // lblContactsToDeleteHistory
            // 
            this.lblContactsToDeleteHistory.AutoSize = true;
            this.lblContactsToDeleteHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblContactsToDeleteHistory.Location = new System.Drawing.Point(276, 27);
            this.lblContactsToDeleteHistory.Name = "lblContactsToDeleteHistory";
            this.lblContactsToDeleteHistory.Size = new System.Drawing.Size(168, 17);
            this.lblContactsToDeleteHistory.TabIndex = 11;
            this.lblContactsToDeleteHistory.Text = "Contacts to delete history";
            // 
            // lbAllContacts
            // 
            this.lbAllContacts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbAllContacts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbAllContacts.FormattingEnabled = true;
            this.lbAllContacts.HorizontalScrollbar = true;
            this.lbAllContacts.Location = new System.Drawing.Point(9, 52);
            this.lbAllContacts.Name = "lbAllContacts";
            this.lbAllContacts.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbAllContacts.Size = new System.Drawing.Size(205, 236);
            this.lbAllContacts.TabIndex = 10;
            this.lbAllContacts.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbAllContacts_MouseDoubleClick);
            // 
            // UCSelectContactsToDelete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbContacts);
            this.Controls.Add(this.tbSkypeName);
            this.Controls.Add(this.lblSelectSkypeAccount);
            this.Name = "UCSelectContactsToDelete";
            this.Size = new System.Drawing.Size(494, 322);
            this.gbContacts.ResumeLayout(false);
            this.gbContacts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSelectSkypeAccount;
        private System.Windows.Forms.TextBox tbFilter;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.TextBox tbSkypeName;
        private System.Windows.Forms.GroupBox gbContacts;
        private System.Windows.Forms.ListBox lbContactsToDelete;
        private System.Windows.Forms.Label lblContactsToDeleteHistory;
        private System.Windows.Forms.ListBox lbAllContacts;
        private Core.UI.CustomButton btnRight;
        private Core.UI.CustomButton btnLeft;
    }
}
