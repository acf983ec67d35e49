/*
 * Supplies a borderless dialog base and an about dialog built on it. On load the base centres the
 * dialog over its owner. It then draws a 3-pixel black frame on each paint and disposes the pen
 * when the form closes. The base does not attach its own handlers: AboutDialog hooks Paint and
 * Closing in its constructor, and its designer hooks Load to the derived OnFormLoad, which fills
 * in version and adapter text before calling the base. The owner must be set before showing,
 * because loading reads the owner's bounds.
 */
using System;

using Prot;
using Profs = Prot.Profs;
using Util;
using TelteRexGuiLogic;

namespace MeldeNia
{
    //------------------------------------------------------------------
    internal class FormDialog : System.Windows.Forms.Form
    {
        //------------------------------------------------------------------
        System.Drawing.Pen					m_BlackPen;
		/// <summary>
		/// The frame rectangle is taken from the form's bounds at load time and is not recomputed
		/// if the form is resized.
		/// </summary>
		System.Drawing.Rectangle			m_MyRect;
        //------------------------------------------------------------------
		void EndDialog(System.Windows.Forms.DialogResult _DlgRes)
		{
			this.DialogResult = _DlgRes;
			this.Close();
		}
        //------------------------------------------------------------------
		protected void OnCancel(object sender, System.EventArgs e)
		{
			this.EndDialog(System.Windows.Forms.DialogResult.Cancel);
		}
        //------------------------------------------------------------------
		protected void OnOK(object sender, System.EventArgs e)
		{
			this.EndDialog(System.Windows.Forms.DialogResult.OK);
		}
        //------------------------------------------------------------------
		protected void OnFormLoad(object sender, System.EventArgs e)
		{
			// Integer centring against the owner's bounds: an owner 240 wide and 320 tall with a
			// dialog 240 by 111 gives Top 104 and Left 0.
			this.Top = (this.Owner.Bounds.Height - this.Bounds.Height) / 2;
			this.Left = (this.Owner.Bounds.Width - this.Bounds.Width) / 2;
			m_BlackPen = new System.Drawing.Pen(
                            System.Drawing.Color.Black, 
                            3f)
            ;
			m_MyRect = new System.Drawing.Rectangle(
                        0, 
                        0, 
                        this.Bounds.Width, 
                        this.Bounds.Height)
            ;
		}
        //------------------------------------------------------------------
		protected void OnFormClosing(
            object sender, 
            System.ComponentModel.CancelEventArgs e
            )
		{
			// The pen is created in OnFormLoad, so this handler relies on load having run first.
			m_BlackPen.Dispose();
		}
        //------------------------------------------------------------------
		protected void OnPaint(
            object sender,
            System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.DrawRectangle(m_BlackPen, m_MyRect);
        }
        //------------------------------------------------------------------
    }

    //------------------------------------------------------------------
    partial class AboutDialog : FormDialog, IAboutDlg
    {
        //------------------------------------------------------------------
        #region Members
		//------------------------------------------------------------------
        public AboutDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();


			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
        }
        //------------------------------------------------------------------
		private void OnTelteRexLinkClick(object sender, System.EventArgs e)
		{
			Globals.OpenTelteRexWebPage();
		}
        //------------------------------------------------------------------
		private void OnFormLoad(object sender, System.EventArgs e)
		{
			//
			// Update version
			//
			Version SwVer = Profs.Client.SWVersion;
			// This appends to the designer text "TelteRex Mobile ", whose trailing space separates
			// it from the version.
			this.LabelVersion.Text = this.LabelVersion.Text + SwVer;
			this.LabelVersion.Text += " Release";
            //
			// Display network adapter info
			//
			this.LabelCard.Text = TelteRexFormLogic.UnqInst.TelteRexStats.AdapterName;
			this.MacInfoLabel.Text = TelteRexFormLogic.UnqInst.TelteRexStats.AdapterMac;
			
			// The designer sends Load only to this handler. Without this call the frame pen and
			// rectangle would never be created, and the base paint handler would be handed a null
			// pen.
			base.OnFormLoad(sender, e);
		}
        #endregion

        #region IAboutDlg Members
        System.Windows.Forms.DialogResult IAboutDlg.ShowDialog()
        {
            // Inside the class this call resolves to Form.ShowDialog, not back to this explicit
            // implementation, so it runs the form modally.
            return this.ShowDialog();
        } 
        //------------------------------------------------------------------
        System.Windows.Forms.Form IAboutDlg.Owner
        {
            get { return base.Owner; }
            set { base.Owner = value; }
        }
        //------------------------------------------------------------------
        #endregion
    } //~AboutDialog
}
