namespace DeleteSkypeHistory.UIElements
{
    partial class ShowMessagesToDeleteForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                this._dateSeparatorFont.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblMessagesBelow = new System.Windows.Forms.Label();
            this.tvTree = new System.Windows.Forms.TreeView();
            this.dgvGrid = new System.Windows.Forms.DataGridView();
            this.lblTrialLimitation = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(965, 565);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblMessagesBelow
            // 
            this.lblMessagesBelow.AutoSize = true;
            this.lblMessagesBelow.Location = new System.Drawing.Point(12, 15);
            this.lblMessagesBelow.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMessagesBelow.Name = "lblMessagesBelow";
            this.lblMessagesBelow.Size = new System.Drawing.Size(948, 17);
            this.lblMessagesBelow.TabIndex = 2;
            this.lblMessagesBelow.Text = "Messages below meet your selection options and will be deleted. Also all calls history and file transfer logs will be deleted according to specifed filters.";
            // 
            // tvTree
            // 
            this.tvTree.HideSelection = false;
            this.tvTree.Location = new System.Drawing.Point(16, 65);
            this.tvTree.Margin = new System.Windows.Forms.Padding(4);
            this.tvTree.Name = "tvTree";
            this.tvTree.Size = new System.Drawing.Size(277, 491);
            this.tvTree.TabIndex = 3;
            this.tvTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvTree_NodeMouseClick);
            // 
            // dgvGrid
            // 
            this.dgvGrid.AllowUserToAddRows = false;
            this.dgvGrid.AllowUserToDeleteRows = false;
            this.dgvGrid.AllowUserToResizeColumns = false;
            this.dgvGrid.AllowUserToResizeRows = false;
            this.dgvGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvGrid.BackgroundColor = System.Drawing.Color.White;
            this.dgvGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGrid.ColumnHeadersVisible = false;
            this.dgvGrid.EnableHeadersVisualStyles = false;
            this.dgvGrid.GridColor = System.Drawing.Color.Black;
            this.dgvGrid.Location = new System.Drawing.Point(303, 65);
            this.dgvGrid.Margin = new System.Windows.Forms.Padding(4);
            this.dgvGrid.MultiSelect = false;
            this.dgvGrid.Name = "dgvGrid";
            this.dgvGrid.ReadOnly = true;
            this.dgvGrid.RowHeadersVisible = false;
            rowsCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGrid.RowsDefaultCellStyle = rowsCellStyle;
            this.dgvGrid.ShowCellErrors = false;
            this.dgvGrid.ShowEditingIcon = false;
            this.dgvGrid.ShowRowErrors = false;
            this.dgvGrid.Size = new System.Drawing.Size(763, 492);
            this.dgvGrid.TabIndex = 22;
            this.dgvGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvGrid_CellFormatting);
            this.dgvGrid.SelectionChanged += new System.EventHandler(this.dgvGrid_SelectionChanged);
            // 
            // lblTrialLimitation
            // 
            this.lblTrialLimitation.AutoSize = true;
            this.lblTrialLimitation.ForeColor = System.Drawing.Color.Red;
            this.lblTrialLimitation.Location = new System.Drawing.Point(13, 40);
            this.lblTrialLimitation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTrialLimitation.Name = "lblTrialLimitation";
            this.lblTrialLimitation.Size = new System.Drawing.Size(913, 17);
            this.lblTrialLimitation.TabIndex = 23;
            this.lblTrialLimitation.Text = "You are using the Trial version that has some limitations. Some messages can be filtered out. Please register your license to unlock all features.";
            this.lblTrialLimitation.Visible = false;
            // 
            // ShowMessagesToDeleteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1081, 602);
            this.Controls.Add(this.lblTrialLimitation);
            this.Controls.Add(this.dgvGrid);
            this.Controls.Add(this.tvTree);
            this.Controls.Add(this.lblMessagesBelow);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "ShowMessagesToDeleteForm";
            this.Shown += new System.EventHandler(this.ShowMessagesToDeleteForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblMessagesBelow;
        private System.Windows.Forms.TreeView tvTree;
        private System.Windows.Forms.DataGridView dgvGrid;
        private System.Windows.Forms.Label lblTrialLimitation;
    }
}
