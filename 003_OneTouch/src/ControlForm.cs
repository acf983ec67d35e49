using System;
using System.Windows.Forms;

namespace OneTouch
{
    /// <summary>
    /// A form that hosts one panel above a Done button, which closes it with OK.
    /// </summary>
    public class ControlForm : Form
    {
        private static ControlForm m_Current;

        private Button m_DoneBtn;

        public ControlForm(Control _Panel, string _Title)
        {
            m_DoneBtn = new Button();
            m_DoneBtn.Text = "Done";
            m_DoneBtn.Dock = DockStyle.Bottom;
            m_DoneBtn.DialogResult = DialogResult.OK;
            _Panel.Dock = DockStyle.Fill;
            this.Controls.Add(_Panel);
            this.Controls.Add(m_DoneBtn);
            this.ClientSize = new System.Drawing.Size(240, 300);
            this.Text = _Title;
            this.AcceptButton = m_DoneBtn;
            m_Current = this;
        }

        public Button DoneBtn
        {
            get { return m_DoneBtn; }
        }

        /// <summary>
        /// Clicks the Done button of the form made last.
        /// </summary>
        public static void DoneBtnPerformClick()
        {
            if (m_Current != null)
                m_Current.m_DoneBtn.PerformClick();
        }
    }
}
