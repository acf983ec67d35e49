/*
 * Builds a fixed 176-pixel-wide home screen of labels, a link and four picture boxes, and hands
 * each child out through a get/set property so other code can fill in the text and images. Nothing
 * here sets an image or updates a value after start-up. Whenever the control gains focus, it
 * passes the focus on to the "View spots" link. A property setter replaces only the field, not the
 * control already placed in Controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TelteRexGuiLogic;

namespace PelnoDor
{
	/// <summary>
	/// Summary description for HomeTab.
	/// </summary>
	public class HomeTab : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private Label m_LabelSignal;
		private System.Windows.Forms.Label m_LabelTotalAP;
		private System.Windows.Forms.LinkLabel m_LabelViewSpots;
		/// <summary>
		/// Top-docked children stack in the reverse of the order they are added, so m_LabelSignal
		/// (added last) lands at y 0, this panel at 19 and m_LabelSrvrData at 33. Inside the panel,
		/// the right-docked 58-pixel link leaves the fill-docked label 118 of the 176 pixels.
		/// </summary>
		private Panel m_PnlMdl;
        private Label m_LabelSrvrData;
		private PictureBox m_PicBoxAutoManual;
		private PictureBox m_PicBoxWiFiOnOff;
		private PictureBox m_pictureBoxWorkBitMap;
		private PictureBox m_PicBoxSlider;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this check is what lets Dispose
				// run without a null reference.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_LabelSignal = new System.Windows.Forms.Label();
            this.m_LabelTotalAP = new System.Windows.Forms.Label();
            this.m_LabelViewSpots = new System.Windows.Forms.LinkLabel();
            this.m_PnlMdl = new System.Windows.Forms.Panel();
            this.m_LabelSrvrData = new System.Windows.Forms.Label();
            this.m_PicBoxAutoManual = new System.Windows.Forms.PictureBox();
            this.m_PicBoxWiFiOnOff = new System.Windows.Forms.PictureBox();
            this.m_pictureBoxWorkBitMap = new System.Windows.Forms.PictureBox();
            this.m_PicBoxSlider = new System.Windows.Forms.PictureBox();
            this.m_PnlMdl.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_LabelSignal
            // 
            this.m_LabelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_LabelSignal.Location = new System.Drawing.Point(0, 0);
            this.m_LabelSignal.Name = "m_LabelSignal";
            this.m_LabelSignal.Size = new System.Drawing.Size(176, 19);
            this.m_LabelSignal.Text = "Label Signal";
            // 
            // m_LabelTotalAP
            // 
            this.m_LabelTotalAP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTotalAP.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_LabelTotalAP.Location = new System.Drawing.Point(0, 0);
            this.m_LabelTotalAP.Name = "m_LabelTotalAP";
            this.m_LabelTotalAP.Size = new System.Drawing.Size(118, 14);
            this.m_LabelTotalAP.Text = "Label Total AP";
            // 
            // m_LabelViewSpots
            // 
            this.m_LabelViewSpots.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_LabelViewSpots.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.m_LabelViewSpots.Location = new System.Drawing.Point(118, 0);
            this.m_LabelViewSpots.Name = "m_LabelViewSpots";
            this.m_LabelViewSpots.Size = new System.Drawing.Size(58, 14);
            this.m_LabelViewSpots.TabIndex = 60;
            this.m_LabelViewSpots.Text = "View spots";
            this.m_LabelViewSpots.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_PnlMdl
            // 
            this.m_PnlMdl.BackColor = System.Drawing.Color.Transparent;
            this.m_PnlMdl.Controls.Add(this.m_LabelTotalAP);
            this.m_PnlMdl.Controls.Add(this.m_LabelViewSpots);
            this.m_PnlMdl.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PnlMdl.Location = new System.Drawing.Point(0, 19);
            this.m_PnlMdl.Name = "m_PnlMdl";
            this.m_PnlMdl.Size = new System.Drawing.Size(176, 14);
            // 
            // m_LabelSrvrData
            // 
            this.m_LabelSrvrData.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_LabelSrvrData.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.m_LabelSrvrData.Location = new System.Drawing.Point(0, 33);
            this.m_LabelSrvrData.Name = "m_LabelSrvrData";
            this.m_LabelSrvrData.Size = new System.Drawing.Size(176, 25);
            this.m_LabelSrvrData.Text = "Server connection not available";
            // 
            // m_PicBoxAutoManual
            // 
            this.m_PicBoxAutoManual.Location = new System.Drawing.Point(88, 56);
            this.m_PicBoxAutoManual.Name = "m_PicBoxAutoManual";
            this.m_PicBoxAutoManual.Size = new System.Drawing.Size(85, 49);
            this.m_PicBoxAutoManual.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // m_PicBoxWiFiOnOff
            // 
            this.m_PicBoxWiFiOnOff.Location = new System.Drawing.Point(2, 56);
            this.m_PicBoxWiFiOnOff.Name = "m_PicBoxWiFiOnOff";
            this.m_PicBoxWiFiOnOff.Size = new System.Drawing.Size(85, 49);
            this.m_PicBoxWiFiOnOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // m_pictureBoxWorkBitMap
            // 
            this.m_pictureBoxWorkBitMap.Location = new System.Drawing.Point(0, 108);
            this.m_pictureBoxWorkBitMap.Name = "m_pictureBoxWorkBitMap";
            this.m_pictureBoxWorkBitMap.Size = new System.Drawing.Size(176, 17);
            this.m_pictureBoxWorkBitMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // m_PicBoxSlider
            // 
            this.m_PicBoxSlider.Location = new System.Drawing.Point(0, 124);
            this.m_PicBoxSlider.Name = "m_PicBoxSlider";
            this.m_PicBoxSlider.Size = new System.Drawing.Size(176, 29);
            this.m_PicBoxSlider.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // HomeTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_PicBoxSlider);
            this.Controls.Add(this.m_pictureBoxWorkBitMap);
            this.Controls.Add(this.m_PicBoxAutoManual);
            this.Controls.Add(this.m_PicBoxWiFiOnOff);
            this.Controls.Add(this.m_LabelSrvrData);
            this.Controls.Add(this.m_PnlMdl);
            this.Controls.Add(this.m_LabelSignal);
            this.Name = "HomeTab";
            this.Size = new System.Drawing.Size(176, 180);
            this.m_PnlMdl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
		public HomeTab()
		{
			InitializeComponent();
			// Subscribed after InitializeComponent so that the link the handler focuses already
			// exists.
			GotFocus += new EventHandler(HomeTab_GotFocus);
		}

		/// <summary>
		/// The "View spots" link takes the focus each time the tab gains it.
		/// </summary>
		private void HomeTab_GotFocus(object sender, EventArgs e)
		{
			m_LabelViewSpots.Focus();
		}

		public System.Windows.Forms.Label LabelSignal
		{
			get
			{
				return m_LabelSignal;
			}
			set
			{
				m_LabelSignal = value;
			}
		}

		public System.Windows.Forms.Label LabelTotalAP
		{
			get
			{
				return m_LabelTotalAP;
			}
			set
			{
				m_LabelTotalAP = value;
			}
		}

		public System.Windows.Forms.LinkLabel LabelViewSpots
		{
			get
			{
				return m_LabelViewSpots;
			}
			set
			{
				m_LabelViewSpots = value;
			}
		}

		public System.Windows.Forms.Panel PnlMdl
		{
			get
			{
				return m_PnlMdl;
			}
			set
			{
				m_PnlMdl = value;
			}
		}

		public System.Windows.Forms.Label LabelSrvrData
		{
			get
			{
				return m_LabelSrvrData;
			}
			set
			{
				m_LabelSrvrData = value;
			}
		}


		public PictureBox PicBoxAutoManual
		{
			get
			{
				return m_PicBoxAutoManual;
			}
			set
			{
				m_PicBoxAutoManual = value;
			}
		}

		public PictureBox PicBoxWiFiOnOff
		{
			get
			{
				return m_PicBoxWiFiOnOff;
			}
			set
			{
				m_PicBoxWiFiOnOff = value;
			}
		}

		public PictureBox PictureBoxWorkBitMap
		{
			get
			{
				return m_pictureBoxWorkBitMap;
			}
			set
			{
				m_pictureBoxWorkBitMap = value;
			}
		}

		public PictureBox PicBoxSlider
		{
			get
			{
				return m_PicBoxSlider;
			}
			set
			{
				m_PicBoxSlider = value;
			}
		}
	}
}
