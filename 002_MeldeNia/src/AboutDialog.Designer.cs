namespace MeldeNia
{
	partial class AboutDialog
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
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = 
				new System.ComponentModel.ComponentResourceManager(
				typeof(AboutDialog));
			this.mainMenu1  = new System.Windows.Forms.MainMenu();
			this.menuItem1  = new System.Windows.Forms.MenuItem();
			this.PicBoxAppIcon  = new System.Windows.Forms.PictureBox();
			this.TelteRexWenLink  = new System.Windows.Forms.LinkLabel();
			this.LabelVersion  = new System.Windows.Forms.Label();
			this.ButtonOK  = new System.Windows.Forms.Button();
			this.LabelCard  = new System.Windows.Forms.Label();
			this.CardLabel  = new System.Windows.Forms.Label();
			this.MacInfoLabel  = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "";
			// 
			// PicBoxAppIcon
			// 
			this.PicBoxAppIcon.Image = ((System.Drawing.Image)(resources.GetObject(
				"PicBoxAppIcon.Image")));
			this.PicBoxAppIcon.Location = new System.Drawing.Point(4, 3);
			this.PicBoxAppIcon.Name = "PicBoxAppIcon";
			this.PicBoxAppIcon.Size = new System.Drawing.Size(37, 40);
			this.PicBoxAppIcon.SizeMode = 
				System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// TelteRexWenLink
			// 
			this.TelteRexWenLink.Location = new System.Drawing.Point(53, 67);
			this.TelteRexWenLink.Name = "TelteRexWenLink";
			this.TelteRexWenLink.Size = new System.Drawing.Size(134, 20);
			this.TelteRexWenLink.TabIndex = 9;
			this.TelteRexWenLink.Text = "Go to TelteRex Web site";
			this.TelteRexWenLink.Click += new System.EventHandler(this.OnTelteRexLinkClick);
			// 
			// LabelVersion
			// 
			this.LabelVersion.Location = new System.Drawing.Point(43, 5);
			this.LabelVersion.Name = "LabelVersion";
			this.LabelVersion.Size = new System.Drawing.Size(193, 26);
			this.LabelVersion.Text = "TelteRex Mobile ";
			// 
			// ButtonOK
			// 
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(84, 87);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(72, 20);
			this.ButtonOK.TabIndex = 11;
			this.ButtonOK.Text = "OK";
			// 
			// LabelCard
			// 
			this.LabelCard.Location = new System.Drawing.Point(128, 23);
			this.LabelCard.Name = "LabelCard";
			this.LabelCard.Size = new System.Drawing.Size(98, 20);
			this.LabelCard.Text = "Card Type";
			// 
			// CardLabel
			// 
			this.CardLabel.Location = new System.Drawing.Point(43, 23);
			this.CardLabel.Name = "CardLabel";
			this.CardLabel.Size = new System.Drawing.Size(86, 20);
			this.CardLabel.Text = "Network Card:";
			// 
			// MacInfoLabel
			// 
			this.MacInfoLabel.Location = new System.Drawing.Point(43, 43);
			this.MacInfoLabel.Name = "MacInfoLabel";
			this.MacInfoLabel.Size = new System.Drawing.Size(193, 20);
			this.MacInfoLabel.Text = "<...>";
			// 
			// AboutDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 111);
			this.Controls.Add(this.MacInfoLabel);
			this.Controls.Add(this.LabelCard);
			this.Controls.Add(this.CardLabel);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.LabelVersion);
			this.Controls.Add(this.TelteRexWenLink);
			this.Controls.Add(this.PicBoxAppIcon);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Location = new System.Drawing.Point(0, 100);
			this.MinimizeBox = false;
			this.Name = "AboutDialog";
			this.Text = "TelteRex";
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.PictureBox PicBoxAppIcon;
		private System.Windows.Forms.LinkLabel TelteRexWenLink;
		private System.Windows.Forms.Label LabelVersion;
		private System.Windows.Forms.Button ButtonOK;
		public System.Windows.Forms.Label LabelCard;
		public System.Windows.Forms.Label CardLabel;
		public System.Windows.Forms.Label MacInfoLabel;
		private System.Windows.Forms.MenuItem menuItem1;
	}
}
