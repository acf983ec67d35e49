/*
 * Adapts a radio button to ICheckAble by forwarding Checked and the KeyDown event to the control
 * itself.
 */
using TelteRexGuiLogic;

namespace MeldeNia
{
    public class TelteRexRadioButton : System.Windows.Forms.RadioButton, ICheckAble
    {
        #region ICheckBox Members
        bool ICheckAble.Checked
        {
            get { return this.Checked; }
            set { this.Checked = value;  }
        }
        //------------------------------------------------------------------
        event System.Windows.Forms.KeyEventHandler ICheckAble.KeyDown
        {
            // Handlers added through the interface are attached to the control's own KeyDown
            // event. They therefore fire on real key presses and are removed the same way.
            add { this.KeyDown += value; }
            remove { this.KeyDown -= value; }
        }
        //------------------------------------------------------------------

        #endregion
    }
}
