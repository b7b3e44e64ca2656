namespace DeleteSkypeHistory.UIElements
{
    partial class UCSelectOperationType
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

        private void InitializeComponent()
        {
            this.lblSelectSkypeAccount = new System.Windows.Forms.Label();
            this.cbAccounts = new System.Windows.Forms.ComboBox();
            this.gbOperation = new System.Windows.Forms.GroupBox();
            this.rbDeleteSelected = new System.Windows.Forms.RadioButton();
            this.rbDeleteAll = new System.Windows.Forms.RadioButton();
            this.rbRestore = new System.Windows.Forms.RadioButton();
            this.gbOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelectSkypeAccount
            // 
            this.lblSelectSkypeAccount.AutoSize = true;
            this.lblSelectSkypeAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSelectSkypeAccount.Location = new System.Drawing.Point(0, 3);
            this.lblSelectSkypeAccount.Name = "lblSelectSkypeAccount";
            this.lblSelectSkypeAccount.Size = new System.Drawing.Size(115, 17);
            this.lblSelectSkypeAccount.TabIndex = 2;
            this.lblSelectSkypeAccount.Text = "Skype Account";
            // 
            // cbAccounts
            // 
            this.cbAccounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccounts.Location = new System.Drawing.Point(121, 0);
            this.cbAccounts.Name = "cbAccounts";
            this.cbAccounts.Size = new System.Drawing.Size(367, 21);
            this.cbAccounts.TabIndex = 0;
            this.cbAccounts.SelectedIndexChanged += new System.EventHandler(this.cbAccounts_SelectedIndexChanged);
            // 
            // gbOperation
            // 
            this.gbOperation.BackColor = System.Drawing.Color.White;
            this.gbOperation.Controls.Add(this.rbDeleteSelected);
            this.gbOperation.Controls.Add(this.rbDeleteAll);
            this.gbOperation.Controls.Add(this.rbRestore);
            this.gbOperation.Location = new System.Drawing.Point(3, 36);
            this.gbOperation.Name = "gbOperation";
            this.gbOperation.Size = new System.Drawing.Size(488, 120);
            this.gbOperation.TabIndex = 1;
            this.gbOperation.TabStop = false;
            this.gbOperation.Text = "Please select what you want to do";
            // 
            // rbDeleteSelected
            // 
            this.rbDeleteSelected.Location = new System.Drawing.Point(15, 25);
            this.rbDeleteSelected.Name = "rbDeleteSelected";
            this.rbDeleteSelected.Size = new System.Drawing.Size(460, 24);
            this.rbDeleteSelected.TabIndex = 0;
            this.rbDeleteSelected.Text = "Delete history for selected contacts";
            // 
            // rbDeleteAll
            // 
            this.rbDeleteAll.Location = new System.Drawing.Point(15, 55);
            this.rbDeleteAll.Name = "rbDeleteAll";
            this.rbDeleteAll.Size = new System.Drawing.Size(460, 24);
            this.rbDeleteAll.TabIndex = 1;
            this.rbDeleteAll.Text = "Delete all history";
            // 
            // rbRestore
            // 
            this.rbRestore.Location = new System.Drawing.Point(15, 85);
            this.rbRestore.Name = "rbRestore";
            this.rbRestore.Size = new System.Drawing.Size(460, 24);
            this.rbRestore.TabIndex = 2;
            this.rbRestore.Text = "Restore history from a backup";
            // 
            // UCSelectOperationType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbOperation);
            this.Controls.Add(this.cbAccounts);
            this.Controls.Add(this.lblSelectSkypeAccount);
            this.Name = "UCSelectOperationType";
            this.Size = new System.Drawing.Size(494, 322);
            this.gbOperation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSelectSkypeAccount;
        private System.Windows.Forms.ComboBox cbAccounts;
        private System.Windows.Forms.GroupBox gbOperation;
        private System.Windows.Forms.RadioButton rbDeleteSelected;
        private System.Windows.Forms.RadioButton rbDeleteAll;
        private System.Windows.Forms.RadioButton rbRestore;
    }
}
