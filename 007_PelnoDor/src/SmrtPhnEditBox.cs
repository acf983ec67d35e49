/*
 * Modal key-entry form behind IEditBox. The caller sets APName to label the access point, shows
 * the form through IEditBox.ShowDialog, then reads DialogResult and EditText. The OK and Cancel
 * menu items each set the result before closing, so the value tells which one ended the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TelteRexGuiLogic;

namespace PelnoDor
{
	/// <summary>
	/// Dialog for entering an access point key.
	/// </summary>
    public class SmrtPhnEditBox : System.Windows.Forms.Form, IEditBox
	{
		private System.ComponentModel.IContainer components;
        private MainMenu m_MainMenu;
        private MenuItem m_menuItmOK;
        private MenuItem m_MenuItmCancel;

        /// <summary>
        /// All three children dock to the bottom, and the last one added docks first. The key box
        /// therefore sits lowest (y 158), with the access point name above it (136) and the prompt
        /// above that (114).
        /// </summary>
        private TextBox m_TxtBxKey;
        private System.Windows.Forms.Label m_LblAPName;
        private System.Windows.Forms.Label m_LblDesc;
		/// <summary>
		/// We add this for Windows form-designer support
		/// </summary>
		public SmrtPhnEditBox()
		{	
            InitializeComponent();
		}
        /// <summary>
        /// Returns the text box contents as typed, with no trimming. It is empty if nothing was
        /// entered, whether OK or Cancel was chosen.
        /// </summary>
        public string EditText
        {
            get
            {
                return m_TxtBxKey.Text;
            }
        }
        public string APName
        {
            get
            {
                return m_LblAPName.Text;
            }
            set
            {
                m_LblAPName.Text = value;
            }
        }
        private void m_menuItmOK_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        private void m_MenuItmCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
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
            this.m_MainMenu = new System.Windows.Forms.MainMenu();
            this.m_menuItmOK = new System.Windows.Forms.MenuItem();
            this.m_MenuItmCancel = new System.Windows.Forms.MenuItem();
            this.m_TxtBxKey = new System.Windows.Forms.TextBox();
            this.m_LblAPName = new System.Windows.Forms.Label();
            this.m_LblDesc = new System.Windows.Forms.Label();
            this.SuspendLayout();

            // m_MainMenu
            this.m_MainMenu.MenuItems.Add(this.m_menuItmOK);
            this.m_MainMenu.MenuItems.Add(this.m_MenuItmCancel);

            // m_menuItmOK
            this.m_menuItmOK.Text = "OK";
            this.m_menuItmOK.Click += new EventHandler(m_menuItmOK_Click);

            // m_MenuItmCancel
            this.m_MenuItmCancel.Text = "Cancel";
            this.m_MenuItmCancel.Click += new EventHandler(m_MenuItmCancel_Click);
    
            // m_TxtBxKey
            this.m_TxtBxKey.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_TxtBxKey.Location = new System.Drawing.Point(0, 158);
            this.m_TxtBxKey.Name = "m_TxtBxKey";
            this.m_TxtBxKey.Size = new System.Drawing.Size(176, 22);
            this.m_TxtBxKey.TabIndex = 0;

            // m_LblAPName
            this.m_LblAPName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_LblAPName.Location = new System.Drawing.Point(0, 136);
            this.m_LblAPName.Name = "m_LblAPName";
            this.m_LblAPName.Size = new System.Drawing.Size(176, 22);

            // m_LblDesc
            this.m_LblDesc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_LblDesc.Location = new System.Drawing.Point(0, 114);
            this.m_LblDesc.Name = "m_LblDesc";
            this.m_LblDesc.Size = new System.Drawing.Size(176, 22);
            this.m_LblDesc.Text = "Enter key for access point:";

            // SmrtPhnEditBox
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ClientSize = new System.Drawing.Size(176, 180);
            
            this.Controls.Add(this.m_LblDesc);
            this.Controls.Add(this.m_LblAPName);
            this.Controls.Add(this.m_TxtBxKey);
            
            this.Menu = this.m_MainMenu;
            this.Name = "SmrtPhnEditBox";
            this.Text = "Enter Key";
            this.ResumeLayout(false);
        }
		#endregion

        #region IEditBox Members

        DialogResult IEditBox.ShowDialog()
        {
            return ShowDialog();
        }

        Form IEditBox.Owner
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


        #region IEditBox Members


        DialogResult IEditBox.DialogResult
        {
            get
            {
                return DialogResult;
            }
        }

        #endregion
    }
}
