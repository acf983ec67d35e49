/*
 * Edits the settings of one OTApp. Update copies the app's name, network option and close option
 * into the text box and combo boxes, and loads the app's icon, which OnPaint draws at the top
 * left. Save writes the edited values back and disposes that icon, so Update must run before the
 * panel is painted or saved. The delete button marks the app empty and then runs the done button's
 * click through ControlForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Util;


namespace OneTouch
{
    public class AppOptionsPanel : UserControl
    {
        private OTApp m_CurrOTApp;
        private Button m_CurrDoneBtn;
        /// <summary>
        /// Loaded by Update, drawn by OnPaint and disposed by Save.
        /// </summary>
        private Icon m_AppIcon;

        private IContainer components = null;
        private Label LabelName;
        private TextBox TextBoxName;
        private Label label1;
        private ComboBox ComboBoxNetwork;
        private Label label2;
        private ComboBox ComboBoxClose;
        private Microsoft.WindowsCE.Forms.InputPanel InputPanel;
        private Button m_btnDel;

        public AppOptionsPanel()
        {
            InitializeComponent();
        }

        // Set the panel's info. according to the selections of _OTApp
        public void Update(
            OTApp _OTApp,
            Button _DoneBtn)
        {
            m_CurrOTApp = _OTApp;
            m_CurrDoneBtn = _DoneBtn;

            m_AppIcon = ShellIcon.GetAdjustedIcon(_OTApp.LnkFullPath);

            TextBoxName.Text = _OTApp.AppName;
            // The combo index is the enum's integer value, so the items added in
            // InitializeComponent must stay in the order of the enum's values.
            ComboBoxNetwork.SelectedIndex = (int)_OTApp.WaitForInternet;
            ComboBoxClose.SelectedIndex = (int)_OTApp.DisconnectWiFiOption;
        }

        // Save the request...
        public void Save()
        {
            // Invalid file characters are stripped first; if nothing is left, as when the text
            // holds only invalid characters, the old AppName is kept.
            string appName = Globals.RemoveInvalidFileChars(TextBoxName.Text);
            if (appName != string.Empty)
                m_CurrOTApp.AppName = appName;

            // Casting the index back is the reverse of the mapping in Update.
            m_CurrOTApp.WaitForInternet
                = (EOTNetParams)ComboBoxNetwork.SelectedIndex;
            m_CurrOTApp.DisconnectWiFiOption
                = (EDisconnectParams)ComboBoxClose.SelectedIndex;

            m_AppIcon.Dispose();
        }

        #region Event handlers

        /// <summary>
        /// The soft keyboard is shown only while the name box has focus.
        /// </summary>
        private void OnEditFocus(object sender, EventArgs e)
        {
            InputPanel.Enabled = true;
        }

        private void OnEditLostFocus(object sender, EventArgs e)
        {
            InputPanel.Enabled = false;
        }

        #endregion  // Event handlers

        private void OnPaint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawIcon(m_AppIcon, 2, 2);
        }

        private void m_btnDel_Click(object sender, EventArgs e)
        {
            // Marking the app empty and then clicking done reuses the normal done path to close
            // the panel.
            m_CurrOTApp.IsEmpty = true;
            ControlForm.DoneBtnPerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// label2 and ComboBoxClose are created hidden, yet Update and Save still read and write
        /// the close option through ComboBoxClose.
        /// </summary>
        private void InitializeComponent()
        {
            LabelName = new Label();
            TextBoxName = new TextBox();
            label1 = new Label();
            ComboBoxNetwork = new ComboBox();
            label2 = new Label();
            ComboBoxClose = new ComboBox();
            InputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            m_btnDel = new Button();
            this.SuspendLayout();
            // 
            // LabelName
            // 
            LabelName.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            LabelName.Location = new Point(50, 0);
            LabelName.Name = "LabelName";
            LabelName.Size = new Size(49, 24);
            LabelName.Text = "Name:";
            // 
            // TextBoxName
            // 
            TextBoxName.Location = new Point(50, 27);
            TextBoxName.Name = "TextBoxName";
            TextBoxName.Size = new Size(181, 21);
            TextBoxName.TabIndex = 2;
            TextBoxName.GotFocus += new EventHandler(OnEditFocus);
            TextBoxName.LostFocus += new EventHandler(OnEditLostFocus);
            // 
            // label1
            // 
            label1.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            label1.Location = new Point(0, 63);
            label1.Name = "label1";
            label1.Size = new Size(228, 24);
            label1.Text = "This application:";
            // 
            // ComboBoxNetwork
            // 
            ComboBoxNetwork.Items.Add("Requires WiFi Connection");
            ComboBoxNetwork.Items.Add("Requires GPRS Connection");
            ComboBoxNetwork.Items.Add("Requires GPRS first then WiFi");
            ComboBoxNetwork.Items.Add("Does not need connectivity");
            ComboBoxNetwork.Location = new Point(50, 90);
            ComboBoxNetwork.Name = "ComboBoxNetwork";
            ComboBoxNetwork.Size = new Size(181, 22);
            ComboBoxNetwork.TabIndex = 8;
            // 
            // label2
            // 
            label2.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            label2.Location = new Point(0, 121);
            label2.Name = "label2";
            label2.Size = new Size(228, 24);
            label2.Text = "When I close this application:";
            label2.Visible = false;
            // 
            // ComboBoxClose
            // 
            ComboBoxClose.Items.Add("Turn WiFi Off");
            ComboBoxClose.Items.Add("Ask me what to do");
            ComboBoxClose.Items.Add("Do nothing");
            ComboBoxClose.Location = new Point(50, 148);
            ComboBoxClose.Name = "ComboBoxClose";
            ComboBoxClose.Size = new Size(184, 22);
            ComboBoxClose.TabIndex = 11;
            ComboBoxClose.Visible = false;
            // 
            // m_btnDel
            // 
            m_btnDel.Location = new Point(50, 195);
            m_btnDel.Name = "m_btnDel";
            m_btnDel.Size = new Size(178, 20);
            m_btnDel.TabIndex = 15;
            m_btnDel.Text = "Delete this button";
            m_btnDel.Click += new EventHandler(m_btnDel_Click);
            // 
            // AppOptionsPanel
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(m_btnDel);
            this.Controls.Add(ComboBoxClose);
            this.Controls.Add(label2);
            this.Controls.Add(ComboBoxNetwork);
            this.Controls.Add(label1);
            this.Controls.Add(TextBoxName);
            this.Controls.Add(LabelName);
            this.Name = "AppOptionsPanel";
            this.Size = new Size(234, 250);
            this.Paint += new PaintEventHandler(OnPaint);
            this.ResumeLayout(false);
        }
    }
}
