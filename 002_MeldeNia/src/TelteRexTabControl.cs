/*
 * Adapts a tab control to ITabCtl by forwarding Height and SelectedIndex to the control's own
 * properties, so setting SelectedIndex through the interface switches the visible tab.
 */
using TelteRexGuiLogic;


namespace MeldeNia
{
    //------------------------------------------------------------------
    public class TelteRexTabControl : System.Windows.Forms.TabControl, ITabCtl
    {
        #region ITabCtl Members

        int ITabCtl.Height
        {
            get { return this.Height;}
            set { this.Height = value; }
        }
        //------------------------------------------------------------------
        int ITabCtl.SelectedIndex
        {
            get { return this.SelectedIndex; }
            set { this.SelectedIndex = value;}
        }
        //------------------------------------------------------------------
        #endregion
    } //~ TelteRexTabControl
}
