using System.Windows.Forms;

namespace OneTouch
{
    /// <summary>
    /// What an application needs from the network; the order of the options panel's combo.
    /// </summary>
    public enum EOTNetParams
    {
        RequiresWiFi,
        RequiresGPRS,
        GPRSThenWiFi,
        NoConnectivity
    }

    /// <summary>
    /// What to do with the Wi-Fi when the application closes; the order of its combo.
    /// </summary>
    public enum EDisconnectParams
    {
        TurnWiFiOff,
        AskMe,
        DoNothing
    }

    public delegate void AddObjectToListDlgt(ListView _List, ListViewItem _Item);

    public delegate void ExitDlgt();

    /// <summary>
    /// One launch button: the application (or link) it starts and its options.
    /// </summary>
    public class OTApp
    {
        private string m_AppName;
        private string m_LnkFullPath;
        private EOTNetParams m_WaitForInternet = EOTNetParams.RequiresWiFi;
        private EDisconnectParams m_DisconnectWiFiOption = EDisconnectParams.DoNothing;
        private bool m_IsEmpty;

        public OTApp(string _AppName, string _LnkFullPath)
        {
            m_AppName = _AppName;
            m_LnkFullPath = _LnkFullPath;
        }

        public string AppName
        {
            get { return m_AppName; }
            set { m_AppName = value; }
        }

        public string LnkFullPath
        {
            get { return m_LnkFullPath; }
            set { m_LnkFullPath = value; }
        }

        public EOTNetParams WaitForInternet
        {
            get { return m_WaitForInternet; }
            set { m_WaitForInternet = value; }
        }

        public EDisconnectParams DisconnectWiFiOption
        {
            get { return m_DisconnectWiFiOption; }
            set { m_DisconnectWiFiOption = value; }
        }

        /// <summary>
        /// A deleted button.
        /// </summary>
        public bool IsEmpty
        {
            get { return m_IsEmpty; }
            set { m_IsEmpty = value; }
        }
    }
}
