/*
 * Adapts the Windows CE soft input panel to the IInputPnl and IEnabledAble interfaces. Bounds and
 * Enabled are forwarded straight to the underlying panel, so the GUI logic can show, hide and
 * measure it.
 */
using TelteRexGuiLogic;

namespace MeldeNia
{
    public class TelteRexInputPanel : Microsoft.WindowsCE.Forms.InputPanel, 
        TelteRexGuiLogic.IInputPnl, 
        TelteRexGuiLogic.IEnabledAble
    {
        #region IInputPanel Members

        System.Drawing.Rectangle TelteRexGuiLogic.IInputPnl.Bounds
        {
            get { return this.Bounds; }
        }
        //------------------------------------------------------------------
        #endregion

        #region IEnabled Members

        bool IEnabledAble.Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }
        #endregion
    }
}
