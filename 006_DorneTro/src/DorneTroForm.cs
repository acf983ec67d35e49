using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelraBex;
using Prot;
using Prot.Enums;
using Util;

namespace DorneTro
{
    /// <summary>
    /// The debug viewer's window: the spots of the service's lists, its AP cache and the live
    /// service and server logs. It listens to the service in debug mode.
    /// </summary>
    public class DorneTroForm : Form, IWiFiEvents, IServerEvents
    {
        private const int LogTabIdx = 2;

        #region Controls
        private MainMenu m_MainMenu;
        private MenuItem m_MenuItemMenu;
        private MenuItem m_MenuItemSortType;
        private MenuItem m_MenuItemSortName;
        private MenuItem m_MenuItemSortQuality;
        private MenuItem m_MenuItemSortDown;
        private MenuItem m_MenuItemSeparator;
        private MenuItem m_MenuItemStrong;
        private MenuItem m_MenuItemFree;
        private MenuItem m_MenuItemExit;
        private TabControl m_TabControl;
        private TabPage m_SpotsTabPage;
        private TabPage m_CacheTabPage;
        private TabPage m_LogTabPage;
        private ListView m_SpotsListView;
        private ColumnHeader m_SpotNameHeader;
        private ColumnHeader m_SpotQualityHeader;
        private ColumnHeader m_SpotTypeHeader;
        private Label m_LabelNoSpots;
        private ListView m_CacheListView;
        private Button m_ButtonClear;
        private ListBox m_ListBoxLog;
        private Button m_ButtonPause;
        private ImageList m_APImgList;
        private ImageList m_APLargeImgList;
        #endregion

        private APList m_APList;
        private CacheTab m_CacheTab;
        private LogTab m_LogTab;
        private APList.SortType m_SortType = APList.SortType.SortByQuality;
        private bool m_Started;

        public DorneTroForm()
        {
            TelteRexApp.m_DorneTroForm = this;
            InitializeComponent();
            GUIObj.Init();
            m_APList = new APList();
            m_CacheTab = new CacheTab();
            m_LogTab = new LogTab(m_ButtonPause, m_ListBoxLog, LogTabIdx);

            m_ButtonClear.Click += new EventHandler(m_CacheTab.Clear);
            m_ButtonPause.Click += new EventHandler(m_LogTab.OnPauseLog);
            m_MenuItemSortType.Click += new EventHandler(OnSort);
            m_MenuItemSortName.Click += new EventHandler(OnSort);
            m_MenuItemSortQuality.Click += new EventHandler(OnSort);
            m_MenuItemSortDown.Click += new EventHandler(OnSort);
            m_MenuItemStrong.Click += new EventHandler(OnFilter);
            m_MenuItemFree.Click += new EventHandler(OnFilter);
            m_MenuItemExit.Click += new EventHandler(OnExit);
            this.Load += new EventHandler(OnFormLoad);
            this.Closing += new CancelEventHandler(OnFormClosing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.m_MainMenu = new System.Windows.Forms.MainMenu();
            this.m_MenuItemMenu = new System.Windows.Forms.MenuItem();
            this.m_MenuItemSortType = new System.Windows.Forms.MenuItem();
            this.m_MenuItemSortName = new System.Windows.Forms.MenuItem();
            this.m_MenuItemSortQuality = new System.Windows.Forms.MenuItem();
            this.m_MenuItemSortDown = new System.Windows.Forms.MenuItem();
            this.m_MenuItemSeparator = new System.Windows.Forms.MenuItem();
            this.m_MenuItemStrong = new System.Windows.Forms.MenuItem();
            this.m_MenuItemFree = new System.Windows.Forms.MenuItem();
            this.m_MenuItemExit = new System.Windows.Forms.MenuItem();
            this.m_TabControl = new System.Windows.Forms.TabControl();
            this.m_SpotsTabPage = new System.Windows.Forms.TabPage();
            this.m_CacheTabPage = new System.Windows.Forms.TabPage();
            this.m_LogTabPage = new System.Windows.Forms.TabPage();
            this.m_SpotsListView = new System.Windows.Forms.ListView();
            this.m_SpotNameHeader = new System.Windows.Forms.ColumnHeader();
            this.m_SpotQualityHeader = new System.Windows.Forms.ColumnHeader();
            this.m_SpotTypeHeader = new System.Windows.Forms.ColumnHeader();
            this.m_LabelNoSpots = new System.Windows.Forms.Label();
            this.m_CacheListView = new System.Windows.Forms.ListView();
            this.m_ButtonClear = new System.Windows.Forms.Button();
            this.m_ListBoxLog = new System.Windows.Forms.ListBox();
            this.m_ButtonPause = new System.Windows.Forms.Button();
            this.m_APImgList = new System.Windows.Forms.ImageList();
            this.m_APLargeImgList = new System.Windows.Forms.ImageList();
            this.SuspendLayout();
            // 
            // m_MainMenu
            // 
            this.m_MainMenu.MenuItems.Add(this.m_MenuItemMenu);
            this.m_MenuItemMenu.Text = Resources.Strings.Menu;
            this.m_MenuItemMenu.MenuItems.Add(this.m_MenuItemSortType);
            this.m_MenuItemMenu.MenuItems.Add(this.m_MenuItemSortName);
            this.m_MenuItemMenu.MenuItems.Add(this.m_MenuItemSortQuality);
            this.m_MenuItemMenu.MenuItems.Add(this.m_MenuItemSortDown);
            this.m_MenuItemMenu.MenuItems.Add(this.m_MenuItemSeparator);
            this.m_MenuItemMenu.MenuItems.Add(this.m_MenuItemStrong);
            this.m_MenuItemMenu.MenuItems.Add(this.m_MenuItemFree);
            this.m_MenuItemMenu.MenuItems.Add(this.m_MenuItemExit);
            this.m_MenuItemSortType.Text = "Sort by Type";
            this.m_MenuItemSortName.Text = "Sort by " + Resources.Strings.Name;
            this.m_MenuItemSortQuality.Text = "Sort by " + Resources.Strings.Quality;
            this.m_MenuItemSortQuality.Checked = true;
            this.m_MenuItemSortDown.Text = "Sort Down";
            this.m_MenuItemSeparator.Text = "-";
            this.m_MenuItemStrong.Text = "Strong Only";
            this.m_MenuItemFree.Text = "Free Only";
            this.m_MenuItemExit.Text = "Exit";
            // 
            // m_TabControl
            // 
            this.m_TabControl.Controls.Add(this.m_SpotsTabPage);
            this.m_TabControl.Controls.Add(this.m_CacheTabPage);
            this.m_TabControl.Controls.Add(this.m_LogTabPage);
            this.m_TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabControl.Name = "m_TabControl";
            // 
            // m_SpotsTabPage
            // 
            this.m_SpotsTabPage.Controls.Add(this.m_SpotsListView);
            this.m_SpotsTabPage.Controls.Add(this.m_LabelNoSpots);
            this.m_SpotsTabPage.Text = "Spots";
            this.m_SpotsListView.Columns.Add(this.m_SpotNameHeader);
            this.m_SpotsListView.Columns.Add(this.m_SpotQualityHeader);
            this.m_SpotsListView.Columns.Add(this.m_SpotTypeHeader);
            this.m_SpotsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SpotsListView.FullRowSelect = true;
            this.m_SpotsListView.View = System.Windows.Forms.View.Details;
            this.m_SpotNameHeader.Text = Resources.Strings.Name;
            this.m_SpotNameHeader.Width = 100;
            this.m_SpotQualityHeader.Text = Resources.Strings.Quality;
            this.m_SpotQualityHeader.Width = 55;
            this.m_SpotTypeHeader.Text = "Type";
            this.m_SpotTypeHeader.Width = 75;
            this.m_LabelNoSpots.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_LabelNoSpots.Text = Resources.Strings.NoSpots;
            this.m_LabelNoSpots.Visible = false;
            // 
            // m_CacheTabPage
            // 
            this.m_CacheTabPage.Controls.Add(this.m_CacheListView);
            this.m_CacheTabPage.Controls.Add(this.m_ButtonClear);
            this.m_CacheTabPage.Text = "Cache";
            this.m_CacheListView.Columns.Add("Name", 70);
            this.m_CacheListView.Columns.Add("Signal", 40);
            this.m_CacheListView.Columns.Add("MAC", 100);
            this.m_CacheListView.Columns.Add("Cached", 30);
            this.m_CacheListView.Columns.Add("Attempted", 30);
            this.m_CacheListView.Columns.Add("Age", 30);
            this.m_CacheListView.Columns.Add("2nd", 30);
            this.m_CacheListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CacheListView.FullRowSelect = true;
            this.m_CacheListView.SmallImageList = this.m_APImgList;
            this.m_CacheListView.View = System.Windows.Forms.View.Details;
            this.m_ButtonClear.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_ButtonClear.Text = Resources.Strings.Clear;
            // 
            // m_LogTabPage
            // 
            this.m_LogTabPage.Controls.Add(this.m_ListBoxLog);
            this.m_LogTabPage.Controls.Add(this.m_ButtonPause);
            this.m_LogTabPage.Text = "Log";
            this.m_ListBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonPause.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_ButtonPause.Text = Resources.Strings.PauseLog;
            // 
            // the image lists
            // 
            this.m_APImgList.ImageSize = new System.Drawing.Size(16, 16);
            this.m_APLargeImgList.ImageSize = new System.Drawing.Size(32, 32);
            // 
            // DorneTroForm
            // 
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.m_TabControl);
            this.Menu = this.m_MainMenu;
            this.Text = "DorneTro";
            this.ResumeLayout(false);
        }
        #endregion

        #region Properties
        public TelteRexInfo TelteRexStats
        {
            get { return BelraBexMan.m_TelteRexInfo; }
        }

        public SRVRequests TelteRexRequests
        {
            get { return BelraBexMan.m_TelteRexRequests; }
        }

        public ListView CacheListView
        {
            get { return m_CacheListView; }
        }

        public ImageList APImgList
        {
            get { return m_APImgList; }
        }

        public ImageList APLargeImgList
        {
            get { return m_APLargeImgList; }
        }

        public TabControl TabControl
        {
            get { return m_TabControl; }
        }
        #endregion

        #region Form
        /// <summary>
        /// Starts listening to the service; says so when it cannot, when the device has no Wi-Fi
        /// card, or when it sits in the ActiveSync cradle.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            m_LogTab.FormLoading();
            m_Started = BelraBexMan.Start(this, this, "DorneTro", true);
            if (!m_Started)
            {
                MsgBox.Warn(Resources.Strings.PelbeVikNotFound);
                Close();
                return;
            }
            if (!TelteRexStats.HasWiFiCard)
                MsgBox.Warn(Resources.Strings.NoWifiSupport);
            else if (TelteRexStats.WiFiCardInAS)
                MsgBox.Warn(Resources.Strings.ActivSyncMsg);
            m_CacheTab.FormLoading();
            PopulateSpots();
        }

        private void OnFormClosing(object sender, CancelEventArgs e)
        {
            m_LogTab.FormClosing();
            if (m_Started)
            {
                m_Started = false;
                BelraBexMan.Stop();
            }
        }

        private void OnExit(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Spots
        /// <summary>
        /// Fills the spot list from the service's lists, sorted and filtered, and selects the
        /// joined spot.
        /// </summary>
        private void PopulateSpots()
        {
            m_APList.Populate(m_MenuItemStrong.Checked, m_MenuItemFree.Checked);
            m_SpotsListView.BeginUpdate();
            m_SpotsListView.Items.Clear();
            foreach (GUIAPInfo AP in m_APList)
            {
                ListViewItem Item = new ListViewItem(AP.Name);
                Item.SubItems.Add(AP.m_Quality);
                Item.SubItems.Add(TypeText(AP));
                m_SpotsListView.Items.Add(Item);
            }
            int ConPos = m_APList.GetConAPPos();
            if (ConPos != APList.InvalidPos)
            {
                m_SpotsListView.Items[ConPos].Selected = true;
                m_SpotsListView.Items[ConPos].Font = new Font(m_SpotsListView.Font, FontStyle.Bold);
            }
            m_SpotsListView.EndUpdate();
            m_LabelNoSpots.Visible = m_APList.IsEmpty();
        }

        private static string TypeText(GUIAPInfo _AP)
        {
            if (_AP.Verified)
                return Resources.Strings.HotSpotAP;
            if (!_AP.Locked)
                return Resources.Strings.OpenAP;
            return _AP.HasPassword ? Resources.Strings.UnlockedAP : Resources.Strings.LockedAP;
        }

        /// <summary>
        /// A sort item sorts by its key; Sort Down turns the order.
        /// </summary>
        private void OnSort(object sender, EventArgs e)
        {
            if (sender == m_MenuItemSortDown)
                m_MenuItemSortDown.Checked = !m_MenuItemSortDown.Checked;
            else if (sender == m_MenuItemSortType)
                m_SortType = APList.SortType.SortByType;
            else if (sender == m_MenuItemSortName)
                m_SortType = APList.SortType.SortByName;
            else
                m_SortType = APList.SortType.SortByQuality;
            m_MenuItemSortType.Checked = m_SortType == APList.SortType.SortByType;
            m_MenuItemSortName.Checked = m_SortType == APList.SortType.SortByName;
            m_MenuItemSortQuality.Checked = m_SortType == APList.SortType.SortByQuality;
            m_APList.SetSortType(m_SortType, m_MenuItemSortDown.Checked);
            PopulateSpots();
        }

        private void OnFilter(object sender, EventArgs e)
        {
            MenuItem Filter = (MenuItem)sender;
            Filter.Checked = !Filter.Checked;
            PopulateSpots();
        }
        #endregion

        #region Service events
        /// <summary>
        /// The listener's thread hands each event to the window's thread.
        /// </summary>
        private void Post(Delegate _Method, params object[] _Args)
        {
            try
            {
                if (!IsDisposed)
                    BeginInvoke(_Method, _Args);
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void OnCacheUpdated()
        {
            m_CacheTab.Update();
            PopulateSpots();
        }

        private void OnDisplayLog(string _Log, ELogType _LogType)
        {
            m_LogTab.Add((_LogType == ELogType.ServerLog ? "Server: " : "Service: ") + _Log);
        }

        private void ShowEvent(string _Event)
        {
            Post(new DisplayLogInvoker(OnDisplayLog), _Event, ELogType.ServiceLog);
        }

        private void OnClientRegRes(bool _Success)
        {
            OnDisplayLog("Client registration " + (_Success ? "done" : "failed"), ELogType.ServerLog);
        }

        private void OnLoginRes(ECStatus _Status)
        {
            OnDisplayLog("Login: " + _Status, ELogType.ServerLog);
        }

        private void OnTopologyRes(short _NumUsrsOnSpot)
        {
            OnDisplayLog("Users on the spot: " + _NumUsrsOnSpot, ELogType.ServerLog);
        }

        public void CacheUpdated() { Post(new CacheUpdatedInvoker(OnCacheUpdated)); }
        public void ScanUpdated() { Post(new ScanUpdatedInvoker(PopulateSpots)); }
        public void DisplayLog(string _Log, ELogType _LogType) { Post(new DisplayLogInvoker(OnDisplayLog), _Log, _LogType); }
        public void ClientRegRes(bool _Success) { Post(new ClientRegResInvoker(OnClientRegRes), _Success); }
        public void LoginRes(ECStatus _ECStatus) { Post(new SrvLoginResInvoker(OnLoginRes), _ECStatus); }
        public void TopologyRes(short _NumUsrsOnSpot) { Post(new SrvTopologyResInvoker(OnTopologyRes), _NumUsrsOnSpot); }
        public void WiFiOff() { ShowEvent("Wi-Fi off"); }
        public void WiFiOn() { ShowEvent("Wi-Fi on"); }
        public void WiFiDisconnect() { ShowEvent("Disconnected"); }
        public void WiFiConnect() { ShowEvent("Connected"); }
        public void WiFiLoginOnly() { ShowEvent("Connected, login needed"); }
        public void ManualConnectDone() { ShowEvent("Manual connection done"); }
        public void AutomaticConFailed() { ShowEvent("Automatic connection failed"); }
        public void ActivSyncDetected() { ShowEvent(Resources.Strings.ActivSyncMsg); }
        public void SeekModeDone() { ShowEvent("Seek done"); }
        public void PelbeVikTerminated() { ShowEvent("Service terminated"); }
        public void TryingToConnect(string _SSID) { ShowEvent("Trying " + _SSID); }
        public void ManualTryingToConnect(string _SSID) { ShowEvent("Manually trying " + _SSID); }
        public void WiFiAssociated(string _SSID) { ShowEvent("Associated with " + _SSID); }
        public void INetTest(string _SSID) { ShowEvent("Internet test on " + _SSID); }
        public void ManualINetTest(string _SSID) { ShowEvent("Manual Internet test on " + _SSID); }
        public void ManualConFailed(string _SSID) { ShowEvent("Manual connection to " + _SSID + " failed"); }
        #endregion
    }
}
