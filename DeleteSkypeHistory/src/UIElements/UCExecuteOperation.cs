namespace DeleteSkypeHistory.UIElements
{
	using System;
	using System.Drawing;
	using System.Linq;
	using Core.DataObjects;
	using Core.UI;
	using BusinessObjects;
	using Code;
	using DataObjects;
	using Enums;
	using Interfaces;
	using Core.Code;
	using Core.SqlLite.DbBL;

	/// <summary>
	/// Last wizard step. It runs the chosen operation and then writes a summary of what was done
	/// into rtbText.
	/// </summary>
	public class UCExecuteOperation : System.Windows.Forms.UserControl, IWizardControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox gbText;
		private System.Windows.Forms.RichTextBox rtbText;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Label lblShareThisApp;
		private System.Windows.Forms.Button btnFacebook;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button btnLinkedIn;
		private System.Windows.Forms.Button btnTwitter;
		private System.Windows.Forms.Button btnGooglePlus;
		private System.Windows.Forms.Button btnPinterest;
		private System.Windows.Forms.Button btnEmail;

		public UCExecuteOperation()
		{
			this.InitializeComponent();
		}

		#region IWizardControl

		/// <summary>
		/// The operation runs first and the report is built after it. An exception from either one
		/// replaces the report with error text and opens the error report dialog. The finally block
		/// closes the database connections in every case.
		/// </summary>
		public void InitializeControl(DataStorage data)
		{
			//Set font
			Font fixed9 = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME, RichTextBoxFormatter.FONT_SIZE_DEFAULT, FontStyle.Regular);
			Font fixed10 = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME, RichTextBoxFormatter.FONT_SIZE_BIG, FontStyle.Regular);
			Font fixed10bold = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME, RichTextBoxFormatter.FONT_SIZE_BIG, FontStyle.Bold);
			Font fixed8_5 = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME, RichTextBoxFormatter.FONT_SIZE_SMALL, FontStyle.Regular);

			try
			{
				try
				{
					// The report below reads data.CreatedBackup, which ExecuteOperation fills in.
					// So the report relies on this call having finished.
					BusyIndicatorForm.ExecuteActionAsync(this.ExecuteOperation, data);

					this.rtbText.Clear();

					//Skype Account:
					RichTextBoxFormatter.Append(this.rtbText, "Skype account: ", fixed10, Color.Black);
					RichTextBoxFormatter.AppendNewLine(this.rtbText, data.SkypeLogin.ToString(), fixed10bold, Color.Black);

					//Create backup
					if (data.CreateBackup)
					{
						RichTextBoxFormatter.Append(this.rtbText, "The backup has been created successfully: ", fixed9, Color.DimGray);
						// CreatedBackup is only assigned when CreateBackup is set, so it is read
						// under the same flag.
						RichTextBoxFormatter.AppendNewLine(this.rtbText, string.Format("{0}", data.CreatedBackup.CreationDate), fixed8_5, Color.DimGray);
					}

					RichTextBoxFormatter.AppendNewLine(this.rtbText);

					//Execute operation
					switch (data.Operation)
					{
						case OperationType.DeleteSelected:
							//Delete selected contact(s) history
							RichTextBoxFormatter.AppendNewLine(this.rtbText, "Skype history for the following contact(s) has been deleted succefully:", fixed10, Color.Black);

							foreach (ConversationDO contact in data.ContactsToDelete)
							{
								RichTextBoxFormatter.AppendNewLine(this.rtbText, string.Format("    {0}", contact.FullNamePlusIdentity), fixed8_5, Color.DimGray);
							}

							if (data.FilterByTimeRange)
							{
								RichTextBoxFormatter.AppendNewLine(this.rtbText);
								RichTextBoxFormatter.AppendNewLine(this.rtbText, "Only chat messages, calls and file transfers in the following time range have been removed:", fixed9, Color.Black);
								RichTextBoxFormatter.AppendNewLine(this.rtbText, string.Format("    '{0:f}'  -  '{1:f}'", data.StartTime, data.EndTime), fixed9, Color.DimGray);
							}

							break;

						case OperationType.DeleteAll:
							//Delete all history
							RichTextBoxFormatter.AppendNewLine(this.rtbText, "Skype history for all contacts has been deleted succefully", fixed10, Color.Black);

							if (data.FilterByTimeRange)
							{
								RichTextBoxFormatter.AppendNewLine(this.rtbText);
								RichTextBoxFormatter.AppendNewLine(this.rtbText, "Only chat messages, calls and file transfers in the following time range have been removed:", fixed9, Color.Black);
								RichTextBoxFormatter.AppendNewLine(this.rtbText, string.Format("    '{0:f}'  -  '{1:f}'", data.StartTime, data.EndTime), fixed9, Color.DimGray);
							}

							break;

						case OperationType.Restore:
							//Restore selected backup
							RichTextBoxFormatter.AppendNewLine(this.rtbText, "Skype history has been successfully restored from the selected backup:", fixed10, Color.Black);
							RichTextBoxFormatter.AppendNewLine(this.rtbText, string.Format("    Backup file creation time: {0}", data.BackupToRestore.CreationDate), fixed8_5, Color.DimGray);

							break;
					}

					//Infomation about application
					RichTextBoxFormatter.AppendNewLine(this.rtbText);
					RichTextBoxFormatter.AppendNewLine(this.rtbText);
					RichTextBoxFormatter.AppendNewLine(this.rtbText, "Thank you for using Delete Skype History Standard Edition applicaton", fixed9, Color.Black);
					RichTextBoxFormatter.AppendNewLine(this.rtbText, "Please visit the applicaton web-site for news: " + ApplicationValues.Instance.WebSiteUrl, fixed9, Color.Black);

					RichTextBoxFormatter.AppendNewLine(this.rtbText);
					RichTextBoxFormatter.AppendNewLine(this.rtbText, "Please click \"Close\" button to exit", fixed9, Color.DimGray);
				}
				catch (Exception ex)
				{
					// The error text is appended after whatever part of the report was already
					// written.
					RichTextBoxFormatter.AppendNewLine(this.rtbText, "Delete Skype History Standard Edition has encountered a problem", fixed10, Color.DarkRed);
					RichTextBoxFormatter.AppendNewLine(this.rtbText, "We are sorry for the inconvenience", fixed10, Color.DimGray);
					RichTextBoxFormatter.AppendNewLine(this.rtbText, "Please leave your comments: " + ApplicationValues.Instance.ContactUsUrl, fixed10, Color.DimGray);
					RichTextBoxFormatter.AppendNewLine(this.rtbText);
					RichTextBoxFormatter.AppendNewLine(this.rtbText, "Please click \"Close\" button to exit", fixed9, Color.DimGray);

					//Show error report form
					ErrorReportForm error = new ErrorReportForm(ex, ActivationManagerFactory.GetActivatonManager().IsActivated(), ApplicationValues.Instance);
					error.ShowDialog();
				}
			}
			finally
			{
				// Runs whether the operation succeeded or threw, so no connection stays open once
				// the wizard ends.
				Core.SqlLite.Code.DbContext.CloseConnections();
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

		/// <summary>
		/// This step takes no input, so the storage passes through unchanged.
		/// </summary>
		public DataStorage UpdateDataStorage(DataStorage data)
		{
			return data;
		}

		/// <summary>
		/// Final step: nothing here can block moving on.
		/// </summary>
		public bool CanPressNext(DataStorage data)
		{
			return true;
		}

		#endregion

		/// <summary>
		/// Worker passed to BusyIndicatorForm as object to object. It returns null because the
		/// results travel back through the DataStorage fields.
		/// </summary>
		private object ExecuteOperation(object dataStorage)
		{
			DataStorage data = (DataStorage)dataStorage;

			//Backup
			if (data.CreateBackup)
			{
				// The backup is taken before any delete or restore, so it holds the history as it
				// was before the change.
				data.CreatedBackup = SkypeManager.BackupSkypeDb(data.SkypeLogin.PhysicalPath, null, null);
			}

			string st;
			// Both bounds stay null unless FilterByTimeRange is set.
			DateTime? startTime = null;
			if (data.FilterByTimeRange)
				startTime = data.StartTime;
			DateTime? endTime = null;
			if (data.FilterByTimeRange)
				endTime = data.EndTime;
			// Taken once in UTC and shared by every delete call and by both config writes, so they
			// all carry the same instant.
			DateTime filterTime = DateTime.UtcNow;
			switch (data.Operation)
			{
				case OperationType.Restore:
					SkypeManager.RestoreSkypeDbFromBackup(data.SkypeLogin.PhysicalPath, data.BackupToRestore.FilePath);

					break;

				case OperationType.DeleteAll:

					// A null conversation means all contacts. DeleteSelected passes one
					// conversation per call instead.
					MessagesBL.DeleteSkypeHistory(data.SkypeLogin, null, startTime, endTime, filterTime);

					// The sync state end date and the config timestamp are rewritten only after
					// the deletes have run. Restore leaves them untouched.
					st = SkypeConfigHelper.GetRecentSyncStateValue(data.SkypeLogin);
					st = SkypeConfigHelper.SetEndDateToRecentSyncState(st, filterTime);
					SkypeConfigHelper.SetRecentSyncStateValue(data.SkypeLogin, st);
					SkypeConfigHelper.SetConfigTimestampValue(data.SkypeLogin, filterTime);
					break;

				case OperationType.DeleteSelected:

					// An empty ContactsToDelete deletes nothing, but the config values below are
					// still rewritten.
					foreach (ConversationDO conv in data.ContactsToDelete)
					{
						MessagesBL.DeleteSkypeHistory(data.SkypeLogin, conv, startTime, endTime, filterTime);
					}

					st = SkypeConfigHelper.GetRecentSyncStateValue(data.SkypeLogin);
					st = SkypeConfigHelper.SetEndDateToRecentSyncState(st, filterTime);
					SkypeConfigHelper.SetRecentSyncStateValue(data.SkypeLogin, st);
					SkypeConfigHelper.SetConfigTimestampValue(data.SkypeLogin, filterTime);
					break;
			}

			return null;
		}


		private void rtbText_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			string url = e.LinkText;
			// Adds the edition parameter to any link clicked in the report.
			WebHelper.Instance.OpenWebPage(WebHelper.Instance.TryAddParam(url, ApplicationValues.Instance.EditionUrlParameter, string.Empty));
		}

		private void btnShareThisApp_Clicked(object sender, EventArgs e)
		{
			// A sender that is none of the six buttons leaves the default enum value.
			EnumSocialMedia socialMedia = default(EnumSocialMedia);
			if (sender.Equals(this.btnEmail))
			{
				socialMedia = EnumSocialMedia.email;
			}
			else if (sender.Equals(this.btnFacebook))
			{
				socialMedia = EnumSocialMedia.facebook;
			}
			else if (sender.Equals(this.btnGooglePlus))
			{
				socialMedia = EnumSocialMedia.googleplus;
			}
			else if (sender.Equals(this.btnLinkedIn))
			{
				socialMedia = EnumSocialMedia.linkedin;
			}
			else if (sender.Equals(this.btnTwitter))
			{
				socialMedia = EnumSocialMedia.twitter;
			}
			else if (sender.Equals(this.btnPinterest))
			{
				socialMedia = EnumSocialMedia.pinterest;
			}

			// The redirect URL carries the edition and the chosen medium's enum name.
			string url = WebHelper.Instance.TryAddParam(ApplicationValues.Instance.RedirectUrl, ApplicationValues.Instance.EditionUrlParameter, string.Empty);
			url = WebHelper.Instance.TryAddParam(url, ApplicationValues.Instance.UrlUrlParameter, socialMedia.ToString());
			WebHelper.Instance.OpenWebPage(url);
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCExecuteOperation));
			this.gbText = new System.Windows.Forms.GroupBox();
			this.rtbText = new System.Windows.Forms.RichTextBox();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.lblShareThisApp = new System.Windows.Forms.Label();
			this.btnFacebook = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnLinkedIn = new System.Windows.Forms.Button();
			this.btnTwitter = new System.Windows.Forms.Button();
			this.btnGooglePlus = new System.Windows.Forms.Button();
			this.btnPinterest = new System.Windows.Forms.Button();
			this.btnEmail = new System.Windows.Forms.Button();
			this.gbText.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbText
			// 
			this.gbText.BackColor = System.Drawing.Color.White;
			this.gbText.Controls.Add(this.rtbText);
			this.gbText.Controls.Add(this.flowLayoutPanel1);
			this.gbText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbText.Location = new System.Drawing.Point(0, 0);
			this.gbText.Margin = new System.Windows.Forms.Padding(4);
			this.gbText.Name = "gbText";
			this.gbText.Padding = new System.Windows.Forms.Padding(4);
			this.gbText.Size = new System.Drawing.Size(659, 396);
			this.gbText.TabIndex = 13;
			this.gbText.TabStop = false;
			// 
			// rtbText
			// 
			this.rtbText.BackColor = System.Drawing.Color.White;
			this.rtbText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbText.Location = new System.Drawing.Point(4, 19);
			this.rtbText.Margin = new System.Windows.Forms.Padding(4);
			this.rtbText.Name = "rtbText";
			this.rtbText.ReadOnly = true;
			this.rtbText.ShortcutsEnabled = false;
			this.rtbText.Size = new System.Drawing.Size(651, 340);
			this.rtbText.TabIndex = 1;
			this.rtbText.Text = "";
			this.rtbText.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbText_LinkClicked);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.lblShareThisApp);
			this.flowLayoutPanel1.Controls.Add(this.btnFacebook);
			this.flowLayoutPanel1.Controls.Add(this.btnLinkedIn);
			this.flowLayoutPanel1.Controls.Add(this.btnTwitter);
			this.flowLayoutPanel1.Controls.Add(this.btnGooglePlus);
			this.flowLayoutPanel1.Controls.Add(this.btnPinterest);
			this.flowLayoutPanel1.Controls.Add(this.btnEmail);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 359);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(651, 33);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// lblShareThisApp
			// 
			this.lblShareThisApp.AutoSize = true;
			this.lblShareThisApp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblShareThisApp.Location = new System.Drawing.Point(3, 3);
			this.lblShareThisApp.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblShareThisApp.Name = "lblShareThisApp";
			this.lblShareThisApp.Size = new System.Drawing.Size(140, 24);
			this.lblShareThisApp.TabIndex = 0;
			this.lblShareThisApp.Text = "Share this app: ";
			// 
			// btnFacebook
			// 
			this.btnFacebook.FlatAppearance.BorderSize = 0;
			this.btnFacebook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFacebook.ImageKey = "facebook-24x24.png";
			this.btnFacebook.ImageList = this.imageList1;
			this.btnFacebook.Location = new System.Drawing.Point(149, 3);
			this.btnFacebook.Name = "btnFacebook";
			this.btnFacebook.Size = new System.Drawing.Size(26, 26);
			this.btnFacebook.TabIndex = 1;
			this.btnFacebook.UseVisualStyleBackColor = true;
			this.btnFacebook.Click += new System.EventHandler(this.btnShareThisApp_Clicked);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "email-24x24.png");
			this.imageList1.Images.SetKeyName(1, "facebook-24x24.png");
			this.imageList1.Images.SetKeyName(2, "googleplus-24x24.png");
			this.imageList1.Images.SetKeyName(3, "linkedin-24x24.png");
			this.imageList1.Images.SetKeyName(4, "pinterest-24x24.png");
			this.imageList1.Images.SetKeyName(5, "twitter-24x24.png");
			// 
			// btnLinkedIn
			// 
			this.btnLinkedIn.FlatAppearance.BorderSize = 0;
			this.btnLinkedIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLinkedIn.ImageKey = "linkedin-24x24.png";
			this.btnLinkedIn.ImageList = this.imageList1;
			this.btnLinkedIn.Location = new System.Drawing.Point(181, 3);
			this.btnLinkedIn.Name = "btnLinkedIn";
			this.btnLinkedIn.Size = new System.Drawing.Size(26, 26);
			this.btnLinkedIn.TabIndex = 2;
			this.btnLinkedIn.UseVisualStyleBackColor = true;
			this.btnLinkedIn.Click += new System.EventHandler(this.btnShareThisApp_Clicked);
			// 
			// btnTwitter
			// 
			this.btnTwitter.FlatAppearance.BorderSize = 0;
			this.btnTwitter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTwitter.ImageKey = "twitter-24x24.png";
			this.btnTwitter.ImageList = this.imageList1;
			this.btnTwitter.Location = new System.Drawing.Point(213, 3);
			this.btnTwitter.Name = "btnTwitter";
			this.btnTwitter.Size = new System.Drawing.Size(26, 26);
			this.btnTwitter.TabIndex = 3;
			this.btnTwitter.UseVisualStyleBackColor = true;
			this.btnTwitter.Click += new System.EventHandler(this.btnShareThisApp_Clicked);
			// 
			// btnGooglePlus
			// 
			this.btnGooglePlus.FlatAppearance.BorderSize = 0;
			this.btnGooglePlus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnGooglePlus.ImageKey = "googleplus-24x24.png";
			this.btnGooglePlus.ImageList = this.imageList1;
			this.btnGooglePlus.Location = new System.Drawing.Point(245, 3);
			this.btnGooglePlus.Name = "btnGooglePlus";
			this.btnGooglePlus.Size = new System.Drawing.Size(26, 26);
			this.btnGooglePlus.TabIndex = 4;
			this.btnGooglePlus.UseVisualStyleBackColor = true;
			this.btnGooglePlus.Click += new System.EventHandler(this.btnShareThisApp_Clicked);
			// 
			// btnPinterest
			// 
			this.btnPinterest.FlatAppearance.BorderSize = 0;
			this.btnPinterest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPinterest.ImageKey = "pinterest-24x24.png";
			this.btnPinterest.ImageList = this.imageList1;
			this.btnPinterest.Location = new System.Drawing.Point(277, 3);
			this.btnPinterest.Name = "btnPinterest";
			this.btnPinterest.Size = new System.Drawing.Size(26, 26);
			this.btnPinterest.TabIndex = 5;
			this.btnPinterest.UseVisualStyleBackColor = true;
			this.btnPinterest.Click += new System.EventHandler(this.btnShareThisApp_Clicked);
			// 
			// btnEmail
			// 
			this.btnEmail.FlatAppearance.BorderSize = 0;
			this.btnEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEmail.ImageKey = "email-24x24.png";
			this.btnEmail.ImageList = this.imageList1;
			this.btnEmail.Location = new System.Drawing.Point(309, 3);
			this.btnEmail.Name = "btnEmail";
			this.btnEmail.Size = new System.Drawing.Size(26, 26);
			this.btnEmail.TabIndex = 6;
			this.btnEmail.UseVisualStyleBackColor = true;
			this.btnEmail.Click += new System.EventHandler(this.btnShareThisApp_Clicked);
			// 
			// UCExecuteOperation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.gbText);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "UCExecuteOperation";
			this.Size = new System.Drawing.Size(659, 396);
			this.gbText.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

	}
}
