namespace DeleteSkypeHistory.UIElements
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using Core.Code;
	using DataObjects;
	using Interfaces;

	/// <summary>
	/// Wizard step for choosing exactly one backup of the selected account to restore.
	/// </summary>
	public class UCSelectBackup : System.Windows.Forms.UserControl, IWizardControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox gbSelectBackup;
		private System.Windows.Forms.CheckedListBox clbBackups;
		private System.Windows.Forms.TextBox tbSkypeName;
		private System.Windows.Forms.Label lblSelectSkypeAccount;

		public UCSelectBackup()
		{
			this.InitializeComponent();
		}

		#region IWizardControl

		/// <summary>
		/// The list is rebuilt on every visit. A previous choice is matched by CreationDate,
		/// because the backup objects are reloaded each time.
		/// </summary>
		public void InitializeControl(DataStorage data)
		{
			this.clbBackups.Items.Clear();
			this.tbSkypeName.Text = data.SkypeLogin.ToString();

			List<Core.DataObjects.BackupInfo> backups = SkypeManager.GetSkypeBackups(data.SkypeLogin).ToList();
			// Newest first, so index 0 is the latest backup.
			backups = backups.OrderByDescending(a => a.CreationDate).ToList();

			foreach (Core.DataObjects.BackupInfo backup in backups)
			{
				bool isChecked = data.BackupToRestore != null && data.BackupToRestore.CreationDate == backup.CreationDate;
				this.clbBackups.Items.Add(backup, isChecked);
			}

			// With no match, the newest backup is checked. An empty list stays unchecked, and
			// CanPressNext then blocks moving on.
			if (this.clbBackups.CheckedItems.Count == 0 && this.clbBackups.Items.Count > 0)
			{
				//Select first backup
				this.clbBackups.SetItemCheckState(0, CheckState.Checked);
			}
		}

		public void ActivateControl()
		{
			this.Visible = true;
		}

		public void DeactivateControl()
		{
			this.Visible = false;
		}

		public DataStorage UpdateDataStorage(DataStorage data)
		{
			// Only the first checked item is used. Null when nothing is checked.
			data.BackupToRestore = this.clbBackups.CheckedItems.Count > 0 ? ((Core.DataObjects.BackupInfo)this.clbBackups.CheckedItems[0]) : null;
			return data;
		}

		public bool CanPressNext(DataStorage data)
		{
			bool result = this.clbBackups.CheckedItems.Count > 0;
			if (!result)
			{
				System.Windows.Forms.MessageBox.Show(this, "Please select backup to restore Skype communication history", "Delete Skype History", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
				
			return result;
		}

		#endregion

		/// <summary>
		/// ItemCheck fires before the new state is applied. So CheckedItems still holds the old
		/// selection, and unchecking every other index keeps the selection to a single item.
		/// </summary>
		private void clbBackups_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			//Uncheck all but one
			for (int i = 0; i < this.clbBackups.CheckedItems.Count; i++)
			{
				int index = this.clbBackups.Items.IndexOf(this.clbBackups.CheckedItems[i]);
				if (index != e.Index)
				{
					this.clbBackups.SetItemCheckState(index, CheckState.Unchecked);
				}
			}
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbSelectBackup = new System.Windows.Forms.GroupBox();
			this.clbBackups = new System.Windows.Forms.CheckedListBox();
			this.tbSkypeName = new System.Windows.Forms.TextBox();
			this.lblSelectSkypeAccount = new System.Windows.Forms.Label();
			this.gbSelectBackup.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbSelectBackup
			// 
			this.gbSelectBackup.BackColor = System.Drawing.Color.White;
			this.gbSelectBackup.Controls.Add(this.clbBackups);
			this.gbSelectBackup.Location = new System.Drawing.Point(3, 26);
			this.gbSelectBackup.Name = "gbSelectBackup";
			this.gbSelectBackup.Size = new System.Drawing.Size(488, 293);
			this.gbSelectBackup.TabIndex = 0;
			this.gbSelectBackup.TabStop = false;
			this.gbSelectBackup.Text = "Please select backup to restore";
			// 
			// clbBackups
			// 
			this.clbBackups.BackColor = System.Drawing.Color.White;
			this.clbBackups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbBackups.CheckOnClick = true;
			this.clbBackups.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clbBackups.FormattingEnabled = true;
			this.clbBackups.Location = new System.Drawing.Point(3, 16);
			this.clbBackups.Name = "clbBackups";
			this.clbBackups.Size = new System.Drawing.Size(482, 274);
			this.clbBackups.TabIndex = 0;
			this.clbBackups.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbBackups_ItemCheck);
			// 
			// tbSkypeName
			// 
			this.tbSkypeName.BackColor = System.Drawing.Color.White;
			this.tbSkypeName.Location = new System.Drawing.Point(121, 0);
			this.tbSkypeName.Name = "tbSkypeName";
			this.tbSkypeName.ReadOnly = true;
			this.tbSkypeName.ShortcutsEnabled = false;
			this.tbSkypeName.Size = new System.Drawing.Size(367, 20);
			this.tbSkypeName.TabIndex = 12;
			// 
			// lblSelectSkypeAccount
			// 
			this.lblSelectSkypeAccount.AutoSize = true;
			this.lblSelectSkypeAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblSelectSkypeAccount.Location = new System.Drawing.Point(0, 3);
			this.lblSelectSkypeAccount.Name = "lblSelectSkypeAccount";
			this.lblSelectSkypeAccount.Size = new System.Drawing.Size(115, 17);
			this.lblSelectSkypeAccount.TabIndex = 11;
			this.lblSelectSkypeAccount.Text = "Skype Account";
			// 
			// UCSelectBackup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tbSkypeName);
			this.Controls.Add(this.lblSelectSkypeAccount);
			this.Controls.Add(this.gbSelectBackup);
			this.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.Name = "UCSelectBackup";
			this.Size = new System.Drawing.Size(494, 322);
			this.gbSelectBackup.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
