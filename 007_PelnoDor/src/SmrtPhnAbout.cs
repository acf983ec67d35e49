/*
 * About form for the smartphone GUI, used through IAboutDlg. On Load it appends the application
 * version to one label and shows the network adapter's name and MAC address in two others. The OK
 * menu item closes the form; the web-site menu item opens the TelteRex web page and then closes
 * it. The link opens the page and leaves the form open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TelteRexGuiLogic;
using Prot;
using Profs = Prot.Profs;

namespace PelnoDor
{
	/// <summary>
	/// About dialog for the smartphone GUI.
	/// </summary>
	public class SmrtPhnAbout : System.Windows.Forms.Form, IAboutDlg
	{
		private System.ComponentModel.IContainer components;
		private MainMenu m_MainMenu;
		public System.Windows.Forms.Label MacInfoLabel;
		public Label LabelCard;
		public Label CardLabel;
		private System.Windows.Forms.Label LabelVersion;
		private System.Windows.Forms.LinkLabel TelteRexWenLink;
		private PictureBox PicBoxAppIcon;
		private Panel m_PnlTop;
		private MenuItem m_MenuItmOK;
		private MenuItem m_MenuItmWebSite;
		/// <summary>
		/// We add this for Windows form-designer support
		/// </summary>
		public SmrtPhnAbout()
		{	
            InitializeComponent();
		}


		private void OnTelteRexLinkClick(object sender, System.EventArgs e)
		{
		}

		private void SmrtPhnAbout_Load(object sender, System.EventArgs e)
		{
            Version appVer = Profs.Client.SWVersion;
            LabelVersion.Text += appVer;
            LabelVersion.Text += " Release";
			// Adapter details are read from the shared TelteRexFormLogic.UnqInst when the form
			// loads, not when it is constructed.
			LabelCard.Text = TelteRexFormLogic.UnqInst.TelteRexStats.AdapterName;
			MacInfoLabel.Text = TelteRexFormLogic.UnqInst.TelteRexStats.AdapterMac;
		}

		private void TelteRexWenLink_Click(object sender, System.EventArgs e)
		{
            Util.Globals.OpenTelteRexWebPage();
		}

		private void m_MenuItmWebSite_Click(object sender, System.EventArgs e)
		{
            Util.Globals.OpenTelteRexWebPage();
			Close();
		}

		private void m_MenuItmOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmrtPhnAbout));
            this.m_MainMenu = new System.Windows.Forms.MainMenu();
            this.MacInfoLabel = new System.Windows.Forms.Label();
            this.LabelCard = new System.Windows.Forms.Label();
            this.CardLabel = new System.Windows.Forms.Label();
            this.LabelVersion = new System.Windows.Forms.Label();
            this.TelteRexWenLink = new System.Windows.Forms.LinkLabel();
            this.PicBoxAppIcon = new System.Windows.Forms.PictureBox();
            this.m_PnlTop = new System.Windows.Forms.Panel();
            this.m_MenuItmOK = new System.Windows.Forms.MenuItem();
            this.m_MenuItmWebSite = new System.Windows.Forms.MenuItem();
            this.m_PnlTop.SuspendLayout();
            this.SuspendLayout();

            // m_MainMenu
            this.m_MainMenu.MenuItems.Add(this.m_MenuItmOK);
            this.m_MainMenu.MenuItems.Add(this.m_MenuItmWebSite);

            // MacInfoLabel
            this.MacInfoLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.MacInfoLabel.Location = new System.Drawing.Point(0, 110);
            this.MacInfoLabel.Name = "MacInfoLabel";
            this.MacInfoLabel.Size = new System.Drawing.Size(176, 20);
            this.MacInfoLabel.Text = "<...>";

            // LabelCard
            this.LabelCard.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelCard.Location = new System.Drawing.Point(0, 90);
            this.LabelCard.Name = "LabelCard";
            this.LabelCard.Size = new System.Drawing.Size(176, 20);
            this.LabelCard.Text = "Card Type";
            this.LabelCard.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            // CardLabel
            this.CardLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CardLabel.Location = new System.Drawing.Point(0, 70);
            this.CardLabel.Name = "CardLabel";
            this.CardLabel.Size = new System.Drawing.Size(176, 20);
            this.CardLabel.Text = "Network Card:";
            this.CardLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            // LabelVersion
            this.LabelVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelVersion.Location = new System.Drawing.Point(0, 44);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new System.Drawing.Size(176, 26);
            this.LabelVersion.Text = "TelteRex Mobile ";
            this.LabelVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            // TelteRexWenLink
            this.TelteRexWenLink.Dock = System.Windows.Forms.DockStyle.Top;
            this.TelteRexWenLink.Location = new System.Drawing.Point(0, 130);
            this.TelteRexWenLink.Name = "TelteRexWenLink";
            this.TelteRexWenLink.Size = new System.Drawing.Size(176, 20);
            this.TelteRexWenLink.TabIndex = 17;
            this.TelteRexWenLink.Text = "Go to TelteRex Web site";
            this.TelteRexWenLink.Click += new System.EventHandler(this.TelteRexWenLink_Click);

            // PicBoxAppIcon
            this.PicBoxAppIcon.Image = ((System.Drawing.Image)(resources.GetObject("PicBoxAppIcon.Image")));
            this.PicBoxAppIcon.Location = new System.Drawing.Point(3, 2);
            this.PicBoxAppIcon.Name = "PicBoxAppIcon";
            this.PicBoxAppIcon.Size = new System.Drawing.Size(37, 40);
            this.PicBoxAppIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;

            // m_PnlTop
            this.m_PnlTop.Controls.Add(this.PicBoxAppIcon);
            this.m_PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PnlTop.Location = new System.Drawing.Point(0, 0);
            this.m_PnlTop.Name = "m_PnlTop";
            this.m_PnlTop.Size = new System.Drawing.Size(176, 44);

            // m_MenuItmOK
            this.m_MenuItmOK.Text = "OK";
            this.m_MenuItmOK.Click += new System.EventHandler(this.m_MenuItmOK_Click);

            // m_MenuItmWebSite
            this.m_MenuItmWebSite.Text = "TelteRex Web Site";
            this.m_MenuItmWebSite.Click += new System.EventHandler(this.m_MenuItmWebSite_Click);

            // SmrtPhnAbout
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.TelteRexWenLink);
            this.Controls.Add(this.MacInfoLabel);
            this.Controls.Add(this.LabelCard);
            this.Controls.Add(this.CardLabel);
            this.Controls.Add(this.LabelVersion);
            this.Controls.Add(this.m_PnlTop);
            this.Menu = this.m_MainMenu;
            this.Name = "SmrtPhnAbout";
            this.Text = "About TelteRex";
            this.Load += new System.EventHandler(this.SmrtPhnAbout_Load);
            this.m_PnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		#region IAboutDlg Members

		/// <summary>
		/// Forwards to Form.ShowDialog so that callers holding only the interface can show the
		/// dialog modally.
		/// </summary>
		DialogResult IAboutDlg.ShowDialog()
		{
			return ShowDialog();
		}

		Form IAboutDlg.Owner
		{
			get
			{
				return Owner;
			}
			set
			{
				Owner = value;
			}
		}


		#endregion
	}
}
