/*
 * Acts as a tab control by stacking child controls, where a child's position in Controls is its
 * tab index and only the selected child is visible. Setting SelectedIndex updates that visibility
 * and raises SelectedIdxChangedEvnt for its subscribers.
 */
using System.Windows.Forms;
using TelteRexGuiLogic;

namespace PelnoDor
{
    public partial class TelteRexTabControl : UserControl, ITabCtl
    {
        private int m_selectedIdx;
        public event SelectedIdxChangedDlgt SelectedIdxChangedEvnt;

        int ITabCtl.Height
        {
            get
            {
                return Height;
            }
            set
            {
                Height = value;
            }
        }

        public int SelectedIndex
        {
            get { return m_selectedIdx; }
            set
            {
                // A value of Controls.Count or more is ignored and raises no event. Any accepted
                // value, even the current one, re-runs the loop and raises the event.
                if (Controls.Count > value)
                {
                    m_selectedIdx = value;

                    for (int i = 0; i < Controls.Count; i++)
                    {
                        if (i == value)
                        {
                            Controls[i].Visible = true;
                            Controls[i].Focus();
                        }
                        else
                            Controls[i].Visible = false;
                    }

                    if (null != SelectedIdxChangedEvnt)
                        SelectedIdxChangedEvnt(value);
                }
            }
        }

        public TelteRexTabControl()
        {
            InitializeComponent();
        }
    }
}
