/*
 * Shows sound and GPS check boxes plus three start-up choices built from SmrtPhnRadioBtn, a
 * CheckBox subclass, and exposes every child through get/set properties. The choices exclude each
 * other only because RdBtn_Clicked makes them do so. AutoCheck is off, so a click never toggles a
 * box by itself. Focus goes to the Turn Wi-Fi on choice whenever the tab gains it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TelteRexGuiLogic;


namespace PelnoDor
{
	/// <summary>
	/// Summary description for OptionsTab.
	/// </summary>
	public class OptionsTab : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel m_pnlDisableSound;
		private System.Windows.Forms.CheckBox m_CheckBoxSounds;
		private System.Windows.Forms.CheckBox m_CheckBoxGPS;
		private System.Windows.Forms.Panel m_pnlTelterexStrtd;
		private System.Windows.Forms.Label m_lblOnTelterexStrtp;
		private SmrtPhnRadioBtn m_rdBtnTurnWiFiOn;
		private SmrtPhnRadioBtn m_rdBtnAskConfirm;
		private SmrtPhnRadioBtn m_rdBtnDoNothing;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
            this.m_pnlDisableSound = new System.Windows.Forms.Panel();
            this.m_CheckBoxSounds = new System.Windows.Forms.CheckBox();
            this.m_CheckBoxGPS = new System.Windows.Forms.CheckBox();
            this.m_pnlTelterexStrtd = new System.Windows.Forms.Panel();
            this.m_lblOnTelterexStrtp = new System.Windows.Forms.Label();
            this.m_rdBtnDoNothing = new PelnoDor.SmrtPhnRadioBtn();
            this.m_rdBtnAskConfirm = new PelnoDor.SmrtPhnRadioBtn();
            this.m_rdBtnTurnWiFiOn = new PelnoDor.SmrtPhnRadioBtn();
            this.m_pnlDisableSound.SuspendLayout();
            this.m_pnlTelterexStrtd.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlDisableSound
            // 
            this.m_pnlDisableSound.BackColor = System.Drawing.SystemColors.Control;
            this.m_pnlDisableSound.Controls.Add(this.m_CheckBoxSounds);
            this.m_pnlDisableSound.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlDisableSound.Location = new System.Drawing.Point(0, 0);
            this.m_pnlDisableSound.Name = "m_pnlDisableSound";
            this.m_pnlDisableSound.Size = new System.Drawing.Size(176, 25);
            // 
            // m_CheckBoxSounds
            // 
            this.m_CheckBoxSounds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CheckBoxSounds.Location = new System.Drawing.Point(0, 0);
            this.m_CheckBoxSounds.Name = "m_CheckBoxSounds";
            this.m_CheckBoxSounds.Size = new System.Drawing.Size(176, 25);
            this.m_CheckBoxSounds.TabIndex = 5;
            this.m_CheckBoxSounds.Text = "Enable sounds";
            // 
            // m_CheckBoxGPS
            // 
            this.m_CheckBoxGPS.Location = new System.Drawing.Point(3, 157);
            this.m_CheckBoxGPS.Name = "m_CheckBoxGPS";
            this.m_CheckBoxGPS.Size = new System.Drawing.Size(100, 20);
            this.m_CheckBoxGPS.TabIndex = 4;
            this.m_CheckBoxGPS.Text = "Enable GPS";
            // 
            // m_pnlTelterexStrtd
            // 
            this.m_pnlTelterexStrtd.BackColor = System.Drawing.SystemColors.Control;
            this.m_pnlTelterexStrtd.Controls.Add(this.m_rdBtnDoNothing);
            this.m_pnlTelterexStrtd.Controls.Add(this.m_rdBtnAskConfirm);
            this.m_pnlTelterexStrtd.Controls.Add(this.m_rdBtnTurnWiFiOn);
            this.m_pnlTelterexStrtd.Controls.Add(this.m_lblOnTelterexStrtp);
            this.m_pnlTelterexStrtd.Location = new System.Drawing.Point(3, 31);
            this.m_pnlTelterexStrtd.Name = "m_pnlTelterexStrtd";
            this.m_pnlTelterexStrtd.Size = new System.Drawing.Size(170, 108);
            // 
            // m_lblOnTelterexStrtp
            // 
            this.m_lblOnTelterexStrtp.Location = new System.Drawing.Point(3, 5);
            this.m_lblOnTelterexStrtp.Name = "m_lblOnTelterexStrtp";
            this.m_lblOnTelterexStrtp.Size = new System.Drawing.Size(137, 20);
            this.m_lblOnTelterexStrtp.Text = "When TelteRex is started:";
            // 
            // m_rdBtnDoNothing
            // 
            this.m_rdBtnDoNothing.AutoCheck = false;
            this.m_rdBtnDoNothing.Location = new System.Drawing.Point(15, 79);
            this.m_rdBtnDoNothing.Name = "m_rdBtnDoNothing";
            this.m_rdBtnDoNothing.Size = new System.Drawing.Size(152, 22);
            this.m_rdBtnDoNothing.TabIndex = 3;
            this.m_rdBtnDoNothing.Text = "Do nothing";
            // 
            // m_rdBtnAskConfirm
            // 
            this.m_rdBtnAskConfirm.AutoCheck = false;
            this.m_rdBtnAskConfirm.Location = new System.Drawing.Point(15, 51);
            this.m_rdBtnAskConfirm.Name = "m_rdBtnAskConfirm";
            this.m_rdBtnAskConfirm.Size = new System.Drawing.Size(152, 22);
            this.m_rdBtnAskConfirm.TabIndex = 2;
            this.m_rdBtnAskConfirm.Text = "Ask for confirmation";
            // 
            // m_rdBtnTurnWiFiOn
            // 
            this.m_rdBtnTurnWiFiOn.AutoCheck = false;
            this.m_rdBtnTurnWiFiOn.Location = new System.Drawing.Point(15, 23);
            this.m_rdBtnTurnWiFiOn.Name = "m_rdBtnTurnWiFiOn";
            this.m_rdBtnTurnWiFiOn.Size = new System.Drawing.Size(152, 22);
            this.m_rdBtnTurnWiFiOn.TabIndex = 1;
            this.m_rdBtnTurnWiFiOn.Text = "Turn Wi-Fi on";
            // 
            // OptionsTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_pnlTelterexStrtd);
            this.Controls.Add(this.m_CheckBoxGPS);
            this.Controls.Add(this.m_pnlDisableSound);
            this.Name = "OptionsTab";
            this.Size = new System.Drawing.Size(176, 180);
            this.GotFocus += new System.EventHandler(this.OptionsTab_GotFocus);
            this.m_pnlDisableSound.ResumeLayout(false);
            this.m_pnlTelterexStrtd.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		public OptionsTab()
		{
			InitializeComponent();
		
			m_rdBtnAskConfirm.Click += new EventHandler(RdBtn_Clicked);
			m_rdBtnDoNothing.Click += new EventHandler(RdBtn_Clicked);
			m_rdBtnTurnWiFiOn.Click += new EventHandler(RdBtn_Clicked);

			// Repeats the designer's AutoCheck = false. If it were true, a click would toggle the
			// box first, the handler would then find it already checked and return, and the old
			// choice would stay checked too.
			m_rdBtnTurnWiFiOn.AutoCheck = false;
			m_rdBtnDoNothing.AutoCheck = false;
			m_rdBtnAskConfirm.AutoCheck = false;
			m_rdBtnTurnWiFiOn.Focus();

		}
		/// <summary>
		/// Makes the clicked button the only checked one. For example, with Do nothing checked,
		/// clicking Ask for confirmation clears Turn Wi-Fi on and Do nothing and checks Ask.
		/// Clicking the button that is already checked returns early, so a choice can be changed
		/// but never cleared.
		/// </summary>
		private void RdBtn_Clicked(object sender, EventArgs e)
		{
			SmrtPhnRadioBtn clickedBtn = sender as SmrtPhnRadioBtn;
			if (clickedBtn == null)
				return;
			if (clickedBtn.Checked)
				return;
			// The three sets run in a fixed order and each change raises events. A listener can
			// briefly see two boxes checked (moving to Turn Wi-Fi on from another choice) or none
			// (moving away from Turn Wi-Fi on).
			if (m_rdBtnTurnWiFiOn == clickedBtn)
			{
				m_rdBtnTurnWiFiOn.Checked = true;
			}
			else
			{
				m_rdBtnTurnWiFiOn.Checked = false;
			}
			if (m_rdBtnDoNothing == clickedBtn)
			{
				m_rdBtnDoNothing.Checked = true;
			}
			else
			{
				m_rdBtnDoNothing.Checked = false;
			}
			if (m_rdBtnAskConfirm == clickedBtn)
			{
				m_rdBtnAskConfirm.Checked = true;
			}
			else
			{
				m_rdBtnAskConfirm.Checked = false;
			}
		}

		public SmrtPhnRadioBtn RdBtnDoNothing
		{
			get
			{
				return m_rdBtnDoNothing;	
			}
			set
			{
				m_rdBtnDoNothing = value;
			}
		}

		public SmrtPhnRadioBtn RdBtnAskConfirm
		{
			get
			{
				return m_rdBtnAskConfirm;	
			}
			set
			{
				m_rdBtnAskConfirm = value;
			}
		}

		public SmrtPhnRadioBtn RdBtnTurnWiFiOn
		{
			get
			{
				return m_rdBtnTurnWiFiOn;	
			}
			set
			{
				m_rdBtnTurnWiFiOn = value;
			}
		}

		public System.Windows.Forms.Label LblOnTelterexStrtp
		{
			get
			{
				return m_lblOnTelterexStrtp;	
			}
			set
			{
				m_lblOnTelterexStrtp = value;
			}
		}

		public System.Windows.Forms.Panel PnlTelterexStrtd
		{
			get
			{
				return m_pnlTelterexStrtd;	
			}
			set
			{
				m_pnlTelterexStrtd = value;
			}
		}

		public System.Windows.Forms.CheckBox CheckBoxGPS
		{
			get
			{
				return m_CheckBoxGPS;	
			}
			set
			{
				m_CheckBoxGPS = value;
			}
		}

		public System.Windows.Forms.CheckBox CheckBoxSounds
		{
			get
			{
				return m_CheckBoxSounds;	
			}
			set
			{
				m_CheckBoxSounds = value;
			}
		}

		public System.Windows.Forms.Panel PnlDisableSound
		{
			get
			{
				return m_pnlDisableSound;	
			}
			set
			{
				m_pnlDisableSound = value;
			}
		}

		private void OptionsTab_GotFocus(object sender, EventArgs e)
		{
			m_rdBtnTurnWiFiOn.Focus();
		}
	}
}
