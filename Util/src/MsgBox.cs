/*
 * Shows modal message boxes captioned with a settable static module name; Warn and Info offer only
 * OK, and Ask gives true only when Yes is chosen.
 */
using System;
using System.Windows.Forms;

namespace Util
{
    /// <summary>
    /// Message boxes titled with the module's name.
    /// </summary>
    public class MsgBox
    {
        /// <summary>
        /// This caption is shared by every box in the process until ModuleName is set.
        /// </summary>
        private static string m_ModuleName = "TelteRex";

        public static string ModuleName
        {
            get { return m_ModuleName; }
            set { m_ModuleName = value; }
        }

        public static void Warn(string _Text)
        {
            MessageBox.Show(_Text, m_ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        public static void Info(string _Text)
        {
            MessageBox.Show(_Text, m_ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        public static bool Ask(string _Text)
        {
            return MessageBox.Show(_Text, m_ModuleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
        }
    }
}
