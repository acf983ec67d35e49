/*
 * Adapts a Windows Forms button to the IBtnCtl interface, so the GUI logic can drive the button
 * without using Forms types directly.
 */
using System;

namespace MeldeNia
{
    using TelteRexGuiLogic;
    using System.Windows.Forms;

    public class TelteRexButtonControl : Button, IBtnCtl
    {
        #region Interface implementation

        #region Properties

        /// <summary>
        /// Each explicit property forwards to the inherited Button member, so a value set through
        /// the interface and one set on the control are the same state.
        /// </summary>
        bool IBtnCtl.Visible { get { return this.Visible; } set { this.Visible = value; } }
        bool IBtnCtl.Enabled { get { return this.Enabled; } set { this.Enabled = value; } }
        bool IBtnCtl.Capture { get { return this.Capture; } set { this.Capture = value; } }

        #endregion

        #region Events

        /// <summary>
        /// Handlers attach to the button's own events, so a handler subscribed through either path
        /// fires on a click or key press and can be removed through the other.
        /// </summary>
        event EventHandler IBtnCtl.Click { add { this.Click += value; } remove { this.Click -= value; } }
        event KeyEventHandler IBtnCtl.KeyDown { add { this.KeyDown += value; } remove { this.KeyDown -= value; } }

        #endregion

        #endregion
    }
}
