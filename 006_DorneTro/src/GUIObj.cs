/*
 * Holds a static reference to the main form's tab control; Tab returns null until Init runs.
 */
using System.Windows.Forms;

namespace DorneTro
{
    class GUIObj
    {
        private static TabControl m_Tab;

        public static void Init()
        {
            m_Tab = TelteRexApp.m_DorneTroForm.TabControl;
        }

        public static TabControl Tab
        {
            get
            {
                return m_Tab;
            }
        }

    }
}
