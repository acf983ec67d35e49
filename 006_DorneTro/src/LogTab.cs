/*
 * Shows log lines in a list box through a Logger that writes straight into the box's Items. While
 * play mode is on, each Add selects the newest line; the pause button toggles the mode and swaps
 * its caption.
 */
using System;
using System.Windows.Forms;

namespace DorneTro
{
    public class LogTab
    {
        
        private ListBox m_ListBoxLog;
        private Button m_ButtonPause;
        
        private Logger m_Logger;
        private bool m_PlayLog;
        private int m_TabIndex;

        public LogTab(Button _PauseButton, ListBox _LogListBox, int _TabIndex)
        {
            m_ButtonPause = _PauseButton;
            m_ListBoxLog = _LogListBox;
            m_TabIndex = _TabIndex;
            m_Logger = new Logger(m_ListBoxLog.Items);
            m_PlayLog = true;
        }

        public void FormLoading()
        {
            Util.Log.Open(false);
        }

        public void FormClosing()
        {
            Util.Log.Close();
        }

        public void Add(string _LogStr)
        {
            m_Logger.Add(_LogStr);
            if (m_PlayLog) SelectLastLine();
            // Focus moves to the box only when this tab is selected, which needs GUIObj.Init to
            // have run.
            if (GUIObj.Tab.SelectedIndex == m_TabIndex) m_ListBoxLog.Focus();
        }

        public void OnPauseLog(object sender, EventArgs e)
        {
            m_PlayLog = !m_PlayLog;
            if (m_PlayLog)
            {
                m_ButtonPause.Text = Resources.Strings.PauseLog;
                SelectLastLine();
            }
            else
            {
                m_ButtonPause.Text = Resources.Strings.PlayLog;
            }
        }

        private void SelectLastLine()
        {
            // On an empty list this sets -1, which clears the selection.
            m_ListBoxLog.SelectedIndex = m_ListBoxLog.Items.Count - 1;
        }

        public void Clear()
        {
            m_ListBoxLog.Items.Clear();
        }
    }
}
