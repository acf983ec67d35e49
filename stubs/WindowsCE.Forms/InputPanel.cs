// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the device's soft keyboard. While it is
// enabled it covers a strip at the bottom of the screen; this machine has no soft keyboard, so
// the strip is only reported.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
        private const int PanelHeight = 80;

        private bool m_Enabled;

        public event EventHandler EnabledChanged;

        public bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled != value)
                {
                    m_Enabled = value;
                    if (EnabledChanged != null)
                        EnabledChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The strip the keyboard covers; empty while it is not shown.
        /// </summary>
        public Rectangle Bounds
        {
            get
            {
                if (!m_Enabled)
                    return Rectangle.Empty;
                Rectangle Screen = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                return new Rectangle(Screen.Left, Screen.Bottom - PanelHeight, Screen.Width, PanelHeight);
            }
        }
    }
}
