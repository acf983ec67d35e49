/*
 * Shows a modal single-line text prompt on the shared borderless frame and exposes it through
 * IEditBox. The designer wires Load, Paint and Closing. The load and closing handlers here switch
 * the shared input panel on and off around the base frame setup and pen disposal.
 */
using System;
using System.Windows.Forms;

using TelteRexGuiLogic;

namespace MeldeNia
{
    //------------------------------------------------------------------
    partial class EditBoxForm : FormDialog, IEditBox
    {
        //------------------------------------------------------------------
        public EditBoxForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        //------------------------------------------------------------------
		private void OnFormLoad(object sender, System.EventArgs e)
		{
			//
            // Open input panel
            //
			((IEnabledAble)TelteRexFormLogic.InputPnl).Enabled = true;
			
			// The base then centres the dialog over its owner and creates the frame pen and
			// rectangle that the paint handler needs.
			base.OnFormLoad(sender, e);
		}
        //------------------------------------------------------------------
		private void OnFormClosing(
                        object sender,
                        System.ComponentModel.CancelEventArgs e)
		{
            //
            // Close input panel
            //
            ((IEnabledAble)TelteRexFormLogic.InputPnl).Enabled = false;

			// This call is needed because the designer hooks Closing to this method only; the base
			// call disposes the frame pen.
			base.OnFormClosing(sender, e);
		}
        //------------------------------------------------------------------
		public string EditText
		{
			get {return this.EditTextBox.Text; }
		}
        //------------------------------------------------------------------
		public string APName
		{
			set {this.Text = "Enter key for: " + value;}
			// Returns the whole caption, so after setting Home it reads "Enter key for: Home".
			get {return this.Text;}
		}
        //------------------------------------------------------------------
		private void OnCancel(object sender, System.EventArgs e)
		{
		}
        //------------------------------------------------------------------
        #region IEditBox Members
        DialogResult IEditBox.ShowDialog()
        {
            return this.ShowDialog();
        } 
        //------------------------------------------------------------------
        System.Windows.Forms.Form IEditBox.Owner
        {
            get { return base.Owner; }
            set { base.Owner = value; }
        }
        //------------------------------------------------------------------
        System.Windows.Forms.DialogResult IEditBox.DialogResult
        {
            // Lets the caller read the outcome after ShowDialog. Through the buttons' DialogResult
            // settings, Connect yields OK and Cancel yields Cancel.
            get { return base.DialogResult; }
        }
        #endregion
    }
}
