/*
 * Connects the host form's controls to a background service that reports Wi-Fi state: the host
 * builds the object with all its controls, then must call InitializeForm, which opens the options
 * key, wires a few events and calls BelraBexMan.Start with this object as event sink and list
 * reader. Every request to the service sits behind a check of m_Started, which is true only from a
 * successful start until OnClosing. Service events arrive off the window's thread and are posted
 * through Invoke to private handlers that set the status text and rebuild the spot list and Home
 * view. The spot list is refilled by the service calling UpdateList back during UpdateAPList, then
 * sorted by SpotComparer using the sort fields shared with OnSort.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelraBex;
using Comm;
using Microsoft.Win32;
using Prot;
using Prot.Enums;
using Util;

namespace TelteRexGuiLogic
{
    /// <summary>
    /// The behaviour of the user's window, shared by the Pocket PC and the smartphone forms: it
    /// starts the channel to the service, keeps the controls true to the service's state and
    /// turns the user's actions into the service's requests.
    /// </summary>
    public class TelteRexFormLogic : IWiFiEvents, IServerEvents, IWiFiListUpdater
    {
        #region Constants
        /// <summary>
        /// Subkey of the current user's registry hive that InitializeForm opens or creates;
        /// GetOption and SetOption keep every option here as a DWORD value.
        /// </summary>
        private const string m_GloabalClientID = @"Software\PelbeVik";
        /// <summary>
        /// Client name handed to BelraBexMan.Start when the channel to the service is opened.
        /// </summary>
        private const string ClientID = "TelteRex";
        /// <summary>
        /// Tab indexes used by OnKeyDown, OnLogin, OnTabChanged and UpdateButtons; OnKeyDown also
        /// lets Right reach index 2, which has no constant here.
        /// </summary>
        private const int HomeTabIdx = 0;
        private const int SpotsTabIdx = 1;

        /// <summary>
        /// What to do when TelteRex starts and the Wi-Fi is off.
        /// </summary>
        private enum StartupAction
        {
            /// <summary>
            /// These numbers are saved under "StartupAction" and cast back at start, so reordering
            /// the members would change what a saved choice means.
            /// </summary>
            TurnWiFiOn = 0,
            AskConfirm,
            DoNothing
        }

        /// <summary>
        /// Index of each spot icon in the image lists.
        /// </summary>
        private enum SpotImages
        {
            /// <summary>
            /// Cast to int, each member is an index into both image lists, so the order must match
            /// the name arrays in InitImages; OpenInternetImage is 1 and picks "Ver16" and "Ver32".
            /// </summary>
            CaptiveImage = 0,
            OpenInternetImage,
            LockedImage,
            LockedInternetImage,
            OpenImage,
            LockedKeyImage
        }

        /// <summary>
        /// Used only while m_SortColumn is -1, that is, when no column header has chosen the order.
        /// </summary>
        private enum SortType
        {
            SortByStatus,
            SortByQuality,
            SortByName
        }
        #endregion

        #region Members
        /// <summary>
        /// Set by the constructor, so it refers to the most recently built instance.
        /// </summary>
        private static TelteRexFormLogic m_UnqInst;
        /// <summary>
        /// Static and overwritten by each constructor call; the login methods cast it to
        /// IEnabledAble, so the object passed in must implement that interface as well.
        /// </summary>
        private static IInputPnl m_InputPnl;

        private Menu m_APListMenu;
        private PictureBox m_PicBoxWorkBitMap;
        private Label m_LabelTotalAP;
        private Label m_LabelSignal;
        private Label m_LabelStatus;
        private PictureBox m_PicBoxSpotIcon;
        private PictureBox m_PicBoxSlider;
        private PictureBox m_PicBoxWiFiOnOff;
        private MenuItem m_MenuItemRepair;
        private ImageList m_APImgList;
        private ListView m_APListView;
        private CheckBox m_CheckBoxGPS;
        private ImageList m_APLargeImgList;
        private PictureBox m_PicBoxAutoManual;
        private TextBox m_TxtBxPswd;
        private TextBox m_TxtBxUser;
        private IBtnCtl m_BtnAccept;
        private IBtnCtl m_BtnLogin;
        private Panel m_PnlSrvrLogin;
        private ITabCtl m_TabCtl;
        private MenuItem m_MenuItemActions;
        private Control m_BtnRefresh;
        private MenuItem m_MenuItemNameSort;
        private MenuItem m_MenuItemStatusSort;
        private MenuItem m_MenuItemQualitySort;
        private CheckBox m_CheckBoxSounds;
        private MainMenu m_MainMenu;
        private MenuItem m_RightSoftKey;
        private Label m_LabelSrvrData;
        private MenuItem m_MenuItmWiFiOnOff;
        private MenuItem m_MenuItmAutoManual;
        private MenuItem m_MenuItmSrvrLogin;
        private MenuItem m_MenuItmSrvrAccept;
        private MenuItem m_MenuItmRefresh;
        private MenuItem m_MenuItemConnectAP;
        private MenuItem m_MenuItemEnterKey;
        private LinkLabel m_LabelViewSpots;
        private ICheckAble m_RdBtnTurnWiFiOn;
        private ICheckAble m_RdBtnAskConfirm;
        private ICheckAble m_RdBtnDoNothing;
        private MenuItem m_MenuItemStrongAP;
        private MenuItem m_MenuItemFreeAP;
        private IDialogFactory m_DialogFactory;
        private Form m_Form;

        /// <summary>
        /// Null until InitializeForm runs, so GetOption, SetOption and PowerMode throw before then;
        /// it is set even when the service then fails to start.
        /// </summary>
        private RegistryKey m_Regkey;
        /// <summary>
        /// True only from a successful BelraBexMan.Start until OnClosing; while false, UpdateHome
        /// and UpdateAPList do nothing and no request is sent.
        /// </summary>
        private bool m_Started;
        /// <summary>
        /// Rebuilt by each UpdateAPList: cleared, filled through UpdateList callbacks, then sorted;
        /// FindSpot searches it.
        /// </summary>
        private ArrayList m_Spots = new ArrayList();
        private SortType m_SortType = SortType.SortByStatus;
        /// <summary>
        /// -1 means no column sort; 1 to 3 are the list columns Name, Quality and Status, as laid
        /// out in UpdateAPList.
        /// </summary>
        private int m_SortColumn = -1;
        /// <summary>
        /// When true, SpotComparer negates its result, reversing the whole order.
        /// </summary>
        private bool m_SortDown;
        /// <summary>
        /// Full tab control height, saved once at start, so OnSipShowing always subtracts from the
        /// same base.
        /// </summary>
        private int m_TabCtlHeight;
        /// <summary>
        /// The user name of the last login sent, kept so OnLoginRes can name who logged in.
        /// </summary>
        private string m_LoginUser = string.Empty;
        /// <summary>
        /// While the login panel is open, UpdateHome keeps the Login button hidden.
        /// </summary>
        private bool m_LoginOpen;
        /// <summary>
        /// Images by resource name, loaded once by GetImage and then shared by every control that
        /// shows them.
        /// </summary>
        private Hashtable m_Images = new Hashtable();
        #endregion

        #region Constructor
        /// <summary>
        /// Only stores the controls; no event is wired and the service is not started until
        /// InitializeForm runs.
        /// </summary>
        public TelteRexFormLogic(Menu _APListMenu, PictureBox _PicBoxWorkBitMap,
            Label _LabelTotalAP, Label _LabelSignal, Label _LabelStatus,
            PictureBox _PicBoxSpotIcon, PictureBox _PicBoxSlider, PictureBox _PicBoxWiFiOnOff, MenuItem _MenuItemRepair,
            ImageList _APImgList, ListView _APListView,
            CheckBox _CheckBoxGPS, ImageList _APLargeImgList, PictureBox _PicBoxAutoManual, TextBox _TxtBxPswd, TextBox _TxtBxUser,
            IBtnCtl _BtnAccept, IBtnCtl _BtnLogin, Panel _PnlSrvrLogin,
            ITabCtl _TabCtl, MenuItem _MenuItemActions, Control _BtnRefresh,
            MenuItem _MenuItemNameSort, MenuItem _MenuItemStatusSort, MenuItem _MenuItemQualitySort,
            CheckBox _CheckBoxSounds, MainMenu _MainMenu, MenuItem _RightSoftKey, Label _LabelSrvrData,
            MenuItem _MenuItmWiFiOnOff, MenuItem _MenuItmAutoManual, MenuItem _MenuItmSrvrLogin,
            MenuItem _MenuItmSrvrAccept, MenuItem _MenuItmRefresh,
            MenuItem _MenuItemConnectAP, MenuItem _MenuItemEnterKey, LinkLabel _LabelViewSpots,
            IInputPnl _InputPanel, ICheckAble _RdBtnTurnWiFiOn, ICheckAble _RdBtnAskConfirm, ICheckAble _RdBtnDoNothing,
            MenuItem _MenuItemStrongAP, MenuItem _MenuItemFreeAP,
            IDialogFactory _DialogFactory,
            Form _Form)
        {
            m_APListMenu = _APListMenu;
            m_PicBoxWorkBitMap = _PicBoxWorkBitMap;
            m_LabelTotalAP = _LabelTotalAP;
            m_LabelSignal = _LabelSignal;
            m_LabelStatus = _LabelStatus;
            m_PicBoxSpotIcon = _PicBoxSpotIcon;
            m_PicBoxSlider = _PicBoxSlider;
            m_PicBoxWiFiOnOff = _PicBoxWiFiOnOff;
            m_MenuItemRepair = _MenuItemRepair;
            m_APImgList = _APImgList;
            m_APListView = _APListView;
            m_CheckBoxGPS = _CheckBoxGPS;
            m_APLargeImgList = _APLargeImgList;
            m_PicBoxAutoManual = _PicBoxAutoManual;
            m_TxtBxPswd = _TxtBxPswd;
            m_TxtBxUser = _TxtBxUser;
            m_BtnAccept = _BtnAccept;
            m_BtnLogin = _BtnLogin;
            m_PnlSrvrLogin = _PnlSrvrLogin;
            m_TabCtl = _TabCtl;
            m_MenuItemActions = _MenuItemActions;
            m_BtnRefresh = _BtnRefresh;
            m_MenuItemNameSort = _MenuItemNameSort;
            m_MenuItemStatusSort = _MenuItemStatusSort;
            m_MenuItemQualitySort = _MenuItemQualitySort;
            m_CheckBoxSounds = _CheckBoxSounds;
            m_MainMenu = _MainMenu;
            m_RightSoftKey = _RightSoftKey;
            m_LabelSrvrData = _LabelSrvrData;
            m_MenuItmWiFiOnOff = _MenuItmWiFiOnOff;
            m_MenuItmAutoManual = _MenuItmAutoManual;
            m_MenuItmSrvrLogin = _MenuItmSrvrLogin;
            m_MenuItmSrvrAccept = _MenuItmSrvrAccept;
            m_MenuItmRefresh = _MenuItmRefresh;
            m_MenuItemConnectAP = _MenuItemConnectAP;
            m_MenuItemEnterKey = _MenuItemEnterKey;
            m_LabelViewSpots = _LabelViewSpots;
            m_InputPnl = _InputPanel;
            m_RdBtnTurnWiFiOn = _RdBtnTurnWiFiOn;
            m_RdBtnAskConfirm = _RdBtnAskConfirm;
            m_RdBtnDoNothing = _RdBtnDoNothing;
            m_MenuItemStrongAP = _MenuItemStrongAP;
            m_MenuItemFreeAP = _MenuItemFreeAP;
            m_DialogFactory = _DialogFactory;
            m_Form = _Form;
            // The static instance is replaced on every construction, so a second instance would
            // take over UnqInst.
            m_UnqInst = this;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gives access to the live instance for code that holds no reference to it.
        /// </summary>
        public static TelteRexFormLogic UnqInst
        {
            get { return m_UnqInst; }
        }

        public static IInputPnl InputPnl
        {
            get { return m_InputPnl; }
        }

        /// <summary>
        /// Reads a static field of BelraBexMan on every access; UpdateHome copies it into a local
        /// so all its reads use one object.
        /// </summary>
        public TelteRexInfo TelteRexStats
        {
            get { return BelraBexMan.m_TelteRexInfo; }
        }

        public PictureBox PicBoxSlider
        {
            get { return m_PicBoxSlider; }
        }

        /// <summary>
        /// The request channel kept by BelraBexMan; every call through it is made only while
        /// m_Started is true.
        /// </summary>
        private SRVRequests Requests
        {
            get { return BelraBexMan.m_TelteRexRequests; }
        }
        #endregion

        #region Start
        /// <summary>
        /// Starts the channel to the service, applies the options kept from the last run and
        /// shows the service's state.
        /// </summary>
        public void InitializeForm()
        {
            // CreateSubKey opens the key when it exists and creates it otherwise, so the first run
            // starts with no values and GetOption returns the defaults.
            m_Regkey = Registry.CurrentUser.CreateSubKey(m_GloabalClientID);
            // Events from the service are marshalled through the form's handle.
            IntPtr Handle = m_Form.Handle;
            // Saved before any soft keyboard has shrunk the tabs, so it is the full height.
            m_TabCtlHeight = m_TabCtl.Height;
            m_Form.Menu = m_MainMenu;

            // Fills the image lists before the list view is pointed at the small one.
            InitImages();
            m_APListView.SmallImageList = m_APImgList;
            m_APListView.FullRowSelect = true;
            // Calling InitializeForm again would attach these handlers a second time, so each
            // click would run twice.
            m_APListView.SelectedIndexChanged += new EventHandler(OnSelectedSpotChanged);
            m_BtnLogin.Click += new EventHandler(OnBtnLoginClick);
            m_BtnAccept.Click += new EventHandler(OnBtnAcceptClick);
            m_MenuItemEnterKey.Click += new EventHandler(OnMenuItemEnterKeyClick);
            // The login panel starts closed, matching m_LoginOpen being false.
            m_PnlSrvrLogin.Visible = false;
            m_BtnAccept.Visible = false;
            m_MenuItmSrvrAccept.Enabled = false;
            // Matches the initial value of m_SortType, so the checked menu item and the actual
            // order agree from the start.
            m_MenuItemStatusSort.Checked = true;

            // This object is passed as both event sinks; when Start fails, nothing below runs.
            m_Started = BelraBexMan.Start(this, this, ClientID, false);
            // On failure the option controls are left as they are, the lists stay empty and each
            // guarded handler returns at once.
            if (!m_Started)
            {
                m_LabelStatus.Text = "The TelteRex service could not be started";
                MsgBox.Warn("The TelteRex service could not be started.");
                return;
            }

            // The options as the user left them.
            m_CheckBoxSounds.Checked = GetOption("SoundsEnabled", 1) == 1;
            m_CheckBoxGPS.Checked = GetOption("GPSEnabled", 0) == 1;
            // Defaults to AskConfirm (1); a saved value outside 0 to 2 leaves none of the three
            // choices checked and no startup action is taken.
            StartupAction Action = (StartupAction)GetOption("StartupAction", (int)StartupAction.AskConfirm);
            m_RdBtnTurnWiFiOn.Checked = Action == StartupAction.TurnWiFiOn;
            m_RdBtnAskConfirm.Checked = Action == StartupAction.AskConfirm;
            m_RdBtnDoNothing.Checked = Action == StartupAction.DoNothing;

            // GPS follows the saved option at each start, not only when the user clicks the box.
            if (m_CheckBoxGPS.Checked)
                Requests.StartGPS();
            // The startup action applies only when Wi-Fi is off; for example with AskConfirm and
            // the user answering no, no request is sent and the status below reads "Wi-Fi is off".
            if (!TelteRexStats.WiFiOn)
            {
                if (Action == StartupAction.TurnWiFiOn ||
                    (Action == StartupAction.AskConfirm && MsgBox.Ask("Wi-Fi is off. Turn it on?")))
                {
                    Requests.TurnWiFiOn();
                }
            }

            // The state is read again after any startup request to pick one of the three status
            // texts.
            if (!TelteRexStats.WiFiOn)
                SetStatus("Wi-Fi is off");
            else if (TelteRexStats.ConnectedSSID.Length > 0)
                SetStatus("Connected to " + TelteRexStats.ConnectedSSID);
            else
                SetStatus("Not connected");
            // The list goes first because UpdateHome looks up the joined spot in m_Spots.
            UpdateAPList();
            UpdateHome();
        }

        /// <summary>
        /// The stored value is unboxed straight to int, so a value of another kind under the same
        /// name throws an InvalidCastException.
        /// </summary>
        private int GetOption(string _Name, int _Default)
        {
            return (int)m_Regkey.GetValue(_Name, _Default);
        }

        private void SetOption(string _Name, int _Value)
        {
            // Written as a DWORD so GetOption's cast to int works when it is read back.
            m_Regkey.SetValue(_Name, _Value, RegistryValueKind.DWord);
        }
        #endregion

        #region Images
        /// <summary>
        /// Both arrays follow the SpotImages order, so index n in each list is the same kind of
        /// spot at two sizes.
        /// </summary>
        private void InitImages()
        {
            string[] Small = { "Captive16", "Ver16", "Locked16", "FavVer16", "Open16", "Fav16" };
            string[] Large = { "Captive32", "Ver32", "Locked32", "FavVer32", "Open32", "Fav32" };
            // Clearing first keeps a second call from appending a duplicate set and shifting the
            // indexes.
            m_APImgList.Images.Clear();
            m_APLargeImgList.Images.Clear();
            foreach (string Name in Small)
                m_APImgList.Images.Add(GetImage(Name));
            foreach (string Name in Large)
                m_APLargeImgList.Images.Add(GetImage(Name));
        }

        /// <summary>
        /// An image shipped with the logic, loaded once.
        /// </summary>
        private Image GetImage(string _Name)
        {
            // A cache hit returns the same Image object each time, so callers share it.
            Image Img = (Image)m_Images[_Name];
            if (Img == null)
            {
                // The resource name is built from the given name, so "Work" loads
                // "TelteRexGuiLogic.Images.Work.png"; when no such resource exists
                // GetManifestResourceStream returns null and the Bitmap constructor fails.
                Stream ImgStream = typeof(TelteRexFormLogic).Assembly.GetManifestResourceStream("TelteRexGuiLogic.Images." + _Name + ".png");
                Img = new Bitmap(ImgStream);
                m_Images[_Name] = Img;
            }
            return Img;
        }

        private static SpotImages GetSpotImage(APInfo _AP)
        {
            // The checks run in order, so a captive spot that has been verified skips this case
            // and gets an Internet icon; for example IsCP and Verified true with Locked false
            // gives OpenInternetImage.
            if (_AP.IsCP && !_AP.Verified)
                return SpotImages.CaptiveImage;
            if (_AP.Verified)
                return _AP.Locked ? SpotImages.LockedInternetImage : SpotImages.OpenInternetImage;
            // An unverified locked spot shows the key icon only when a password is kept for it.
            if (_AP.Locked)
                return _AP.HasPassword ? SpotImages.LockedKeyImage : SpotImages.LockedImage;
            return SpotImages.OpenImage;
        }
        #endregion

        #region Home
        /// <summary>
        /// The joined spot and its signal, the totals, and the Wi-Fi, mode and power pictures.
        /// </summary>
        private void UpdateHome()
        {
            // Before a successful start the service's state is not available, so the Home view is
            // left unchanged.
            if (!m_Started)
                return;
            TelteRexInfo Stats = TelteRexStats;
            bool WiFiOn = Stats.WiFiOn;
            bool Auto = Stats.AutoState;
            string SSID = Stats.ConnectedSSID;
            // Null when the joined spot is not in m_Spots, for example when the Strong filter left
            // it out; the signal text then has no quality and the spot icon is cleared.
            APInfo Joined = FindSpot(SSID);

            if (!WiFiOn)
            {
                m_LabelSignal.Text = "Wi-Fi is off";
            }
            else if (SSID.Length == 0)
            {
                m_LabelSignal.Text = "Not connected";
            }
            else
            {
                // For a joined spot "Net" with Normal strength this reads "Connected to Net,
                // signal Good".
                m_LabelSignal.Text = "Connected to " + SSID + (Joined == null ? string.Empty : ", signal " + QualityText(Joined));
            }
            m_PicBoxSpotIcon.Image = Joined == null ? null : m_APImgList.Images[(int)GetSpotImage(Joined)];
            // The totals come from the service's counters, not from m_Spots, so they ignore the
            // list filters.
            m_LabelTotalAP.Text = string.Format("{0} spots, {1} open, {2} locked, {3} online",
                Stats.TotalAPNum, Stats.TotalOpenAP, Stats.TotalLockedAP, Stats.TotalAPWithINet);

            m_PicBoxWiFiOnOff.Image = GetImage(WiFiOn ? "WiFiOn" : "WiFiOff");
            ShowMode(Auto);
            // PowerMode is always 0, 1 or 2, so this loads "Slider0", "Slider1" or "Slider2".
            m_PicBoxSlider.Image = GetImage("Slider" + PowerMode);
            m_MenuItmWiFiOnOff.Text = WiFiOn ? "Turn Wi-Fi Off" : "Turn Wi-Fi On";
            m_MenuItemRepair.Enabled = WiFiOn;
            // While the login panel is open, the Login button stays hidden even when the Home view
            // is refreshed.
            m_BtnLogin.Visible = !m_LoginOpen;
            UpdateButtons();
        }

        private void ShowMode(bool _Auto)
        {
            m_PicBoxAutoManual.Image = GetImage(_Auto ? "Auto" : "Manual");
            m_MenuItmAutoManual.Text = _Auto ? "Manual Mode" : "Auto Mode";
        }

        private int PowerMode
        {
            // Clamps the saved zone to 0 to 2 with 1 as the default; a saved 5 gives 2 and a saved
            // -1 gives 0.
            get { return Math.Max(0, Math.Min(2, GetOption("ModeOfOperation", 1))); }
        }

        private void SetStatus(string _Text)
        {
            m_LabelStatus.Text = _Text;
        }

        private void ShowWork(bool _Working)
        {
            // The busy picture is shown here and cleared by the later events that end the work,
            // such as OnWiFiConnect or OnWiFiOff.
            m_PicBoxWorkBitMap.Image = _Working ? GetImage("Work") : null;
        }

        /// <summary>
        /// Plays only when the Sounds box is checked; any exception from playing is swallowed so
        /// that a connect event still refreshes the view.
        /// </summary>
        private void PlaySound()
        {
            if (m_CheckBoxSounds.Checked)
            {
                try
                {
                    System.Media.SystemSounds.Asterisk.Play();
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion

        #region Spots
        /// <summary>
        /// Reads the service's lists again, filtered and sorted, into the spot list.
        /// </summary>
        private void UpdateAPList()
        {
            if (!m_Started)
                return;
            // The list items are rebuilt, so the selection is kept by hardware address and
            // restored by matching it below.
            string Selected = SelectedSpot == null ? null : SelectedSpot.MacAddrStr;
            m_Spots.Clear();
            // The service calls UpdateList on this object for the entries of its list, which fills
            // m_Spots.
            TelteRexStats.ReadConnectList(this);
            // With the Free filter checked the locked list is not read at all.
            if (!m_MenuItemFreeAP.Checked)
                TelteRexStats.ReadLockedList(this);
            // The comparer reads m_SortColumn, m_SortDown and m_SortType at each comparison, so a
            // change to them takes effect on the next call of this method.
            m_Spots.Sort(new SpotComparer(this));

            string SSID = TelteRexStats.ConnectedSSID;
            // BeginUpdate and EndUpdate keep the list from redrawing for every added item.
            m_APListView.BeginUpdate();
            m_APListView.Items.Clear();
            foreach (APInfo AP in m_Spots)
            {
                // Column 0 holds only the icon; subitems 1 to 3 are name, quality and status, the
                // column numbers SpotComparer and OnSort use.
                ListViewItem Item = new ListViewItem(string.Empty);
                Item.ImageIndex = (int)GetSpotImage(AP);
                Item.SubItems.Add(AP.Name);
                Item.SubItems.Add(QualityText(AP));
                Item.SubItems.Add(StatusText(AP, SSID));
                Item.Tag = AP;
                m_APListView.Items.Add(Item);
                // If the selected spot is no longer listed, nothing is selected after the refresh.
                if (AP.MacAddrStr == Selected)
                    Item.Selected = true;
            }
            m_APListView.EndUpdate();
            // The rebuild may change or drop the selection, so the menu items are recomputed.
            UpdateButtons();
        }

        /// <summary>
        /// Takes each spot of the service's lists that is in range (and strong, with that filter).
        /// </summary>
        public void UpdateList(APInfo _APInfo)
        {
            // Entries not seen in range are skipped, and with the Strong filter so are those
            // IsStrong rejects; the stored entry is a new APInfo filled by Update, not the object
            // passed in.
            if (_APInfo.Seen && (!m_MenuItemStrongAP.Checked || _APInfo.IsStrong()))
            {
                APInfo AP = new APInfo();
                AP.Update(_APInfo);
                m_Spots.Add(AP);
            }
        }

        /// <summary>
        /// Returns the first spot in the current sort order that EqualsEx matches, or null when
        /// none does.
        /// </summary>
        private APInfo FindSpot(string _SSID)
        {
            foreach (APInfo AP in m_Spots)
            {
                if (AP.EqualsEx(_SSID))
                    return AP;
            }
            return null;
        }

        /// <summary>
        /// Null when nothing is selected; otherwise the APInfo stored in the first selected item's
        /// Tag by UpdateAPList.
        /// </summary>
        private APInfo SelectedSpot
        {
            get
            {
                if (m_APListView.SelectedIndices.Count == 0)
                    return null;
                return (APInfo)m_APListView.Items[m_APListView.SelectedIndices[0]].Tag;
            }
        }

        /// <summary>
        /// Normal and Reasonable both show "Good"; any strength not listed shows "Poor".
        /// </summary>
        private static string QualityText(APInfo _AP)
        {
            switch (_AP.StrengthType)
            {
                case StrengthType.Strong: return "Strong";
                case StrengthType.Normal:
                case StrengthType.Reasonable: return "Good";
                case StrengthType.Low: return "Low";
            }
            return "Poor";
        }

        /// <summary>
        /// The spot's status, best first by rank.
        /// </summary>
        private static int StatusRank(APInfo _AP, string _ConnectedSSID)
        {
            // The order of checks sets the rank; for example a locked, unverified spot with a
            // saved key ranks 2, while a locked captive spot without one falls through to 4.
            if (_AP.Name == _ConnectedSSID) return 0;
            if (_AP.Verified) return 1;
            if (_AP.HasPassword) return 2;
            if (!_AP.Locked && !_AP.IsCP) return 3;
            if (_AP.IsCP) return 4;
            return 5;
        }

        private static string StatusText(APInfo _AP, string _ConnectedSSID)
        {
            // The index is the rank from StatusRank, so the six texts must stay in rank order; a
            // new rank needs a new text here.
            string[] Texts = { "Connected", "Internet", "Key saved", "Open", "Login page", "Locked" };
            return Texts[StatusRank(_AP, _ConnectedSSID)];
        }

        /// <summary>
        /// Orders the spots by the chosen sort, or by the clicked column.
        /// </summary>
        private class SpotComparer : IComparer
        {
            /// <summary>
            /// Gives the comparer access to the sort fields, which are read at each comparison.
            /// </summary>
            private TelteRexFormLogic m_Logic;
            /// <summary>
            /// The joined SSID is read once when the comparer is made, so every comparison in one
            /// sort uses the same value.
            /// </summary>
            private string m_ConnectedSSID;

            public SpotComparer(TelteRexFormLogic _Logic)
            {
                m_Logic = _Logic;
                m_ConnectedSSID = _Logic.TelteRexStats.ConnectedSSID;
            }

            public int Compare(object x, object y)
            {
                APInfo X = (APInfo)x;
                APInfo Y = (APInfo)y;
                int Res;
                // Cases 1 to 3 are the columns filled by UpdateAPList; -1 and any other value use
                // the menu sort.
                switch (m_Logic.m_SortColumn)
                {
                    case 1:
                        Res = string.Compare(X.Name, Y.Name, true);
                        break;
                    case 2:
                        // Y is compared with X so the stronger signal comes first: with X at -40
                        // and Y at -70, the result is negative and X sorts ahead.
                        Res = Y.Rssi.CompareTo(X.Rssi);
                        break;
                    case 3:
                        Res = StatusRank(X, m_ConnectedSSID).CompareTo(StatusRank(Y, m_ConnectedSSID));
                        break;
                    default:
                        if (m_Logic.m_SortType == SortType.SortByName)
                            Res = string.Compare(X.Name, Y.Name, true);
                        else if (m_Logic.m_SortType == SortType.SortByQuality)
                            Res = Y.Rssi.CompareTo(X.Rssi);
                        else
                        {
                            // Only the menu's status sort breaks ties by signal; a click on the
                            // status column leaves ties unordered.
                            Res = StatusRank(X, m_ConnectedSSID).CompareTo(StatusRank(Y, m_ConnectedSSID));
                            if (Res == 0)
                                Res = Y.Rssi.CompareTo(X.Rssi);
                        }
                        break;
                }
                // Negating the result reverses every case at once, including the tie-breaks.
                return m_Logic.m_SortDown ? -Res : Res;
            }
        }

        /// <summary>
        /// A sort menu item sorts by its key; a column header sorts by its column, and again
        /// the other way.
        /// </summary>
        public void OnSort(object sender, EventArgs e)
        {
            // One handler serves the sort menu items and the list's column clicks; only a column
            // click passes ColumnClickEventArgs.
            ColumnClickEventArgs Column = e as ColumnClickEventArgs;
            if (Column != null)
            {
                // The first column holds only the icon.
                if (Column.Column == 0)
                    return;
                // Clicking the same column again flips the direction and a new column starts
                // ascending; clicking column 2 three times gives ascending, descending, ascending.
                m_SortDown = (m_SortColumn == Column.Column) && !m_SortDown;
                m_SortColumn = Column.Column;
            }
            else
            {
                // A menu sort drops any column sort and its direction, so the default branch of
                // SpotComparer applies.
                m_SortColumn = -1;
                m_SortDown = false;
                // Any sender other than the name or quality item selects the status sort.
                if (sender == m_MenuItemNameSort)
                    m_SortType = SortType.SortByName;
                else if (sender == m_MenuItemQualitySort)
                    m_SortType = SortType.SortByQuality;
                else
                    m_SortType = SortType.SortByStatus;
                m_MenuItemNameSort.Checked = m_SortType == SortType.SortByName;
                m_MenuItemQualitySort.Checked = m_SortType == SortType.SortByQuality;
                m_MenuItemStatusSort.Checked = m_SortType == SortType.SortByStatus;
            }
            UpdateAPList();
        }

        /// <summary>
        /// Strong Spots and Free Spots each turn their filter on or off.
        /// </summary>
        public void OnAPListFilter(object sender, EventArgs e)
        {
            // The sender must be a MenuItem; its own check mark is the filter's state, read by
            // UpdateAPList and UpdateList.
            MenuItem Filter = (MenuItem)sender;
            Filter.Checked = !Filter.Checked;
            UpdateAPList();
        }

        private void OnSelectedSpotChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// Connect or Disconnect for the chosen spot, and Enter Key for a locked one.
        /// </summary>
        public void UpdateButtons()
        {
            APInfo AP = SelectedSpot;
            // The spot actions are offered only while the Spots tab is shown.
            bool OnSpots = m_TabCtl.SelectedIndex == SpotsTabIdx;
            // The chosen spot counts as joined when its name equals the joined SSID; before a
            // start it never does.
            bool Joined = AP != null && m_Started && AP.Name == TelteRexStats.ConnectedSSID;
            m_MenuItemConnectAP.Text = Joined ? "Disconnect" : "Connect";
            m_MenuItemConnectAP.Enabled = OnSpots && AP != null;
            // A key can be entered only for a locked spot that is not the one already joined.
            m_MenuItemEnterKey.Enabled = OnSpots && AP != null && AP.Locked && !Joined;
        }

        /// <summary>
        /// Disconnects from the chosen spot if it is the joined one; else joins it, asking for
        /// the key of a locked spot with none kept.
        /// </summary>
        public void OnConnect()
        {
            // Nothing happens without a selection or before a successful start.
            APInfo AP = SelectedSpot;
            if (AP == null || !m_Started)
                return;
            // Choosing the joined spot toggles it off; the match is by name, as in UpdateButtons.
            if (AP.Name == TelteRexStats.ConnectedSSID)
            {
                Requests.Disconnect();
                SetStatus("Disconnecting from " + AP.Name);
            }
            else if (AP.Locked && !AP.HasPassword)
            {
                OnEnterKey();
            }
            else
            {
                // An empty key is sent for open spots and for locked ones whose key is already
                // kept.
                Requests.ManualConnect(AP.MacAddrStr, string.Empty);
            }
        }

        private void OnMenuItemEnterKeyClick(object sender, EventArgs e)
        {
            OnEnterKey();
        }

        /// <summary>
        /// Each call builds a new dialog from the factory; a Cancel sends nothing.
        /// </summary>
        public void OnEnterKey()
        {
            APInfo AP = SelectedSpot;
            if (AP == null || !m_Started)
                return;
            IEditBox EditBox = m_DialogFactory.GetNewEditBox();
            EditBox.Owner = m_Form;
            EditBox.APName = AP.Name;
            if (EditBox.ShowDialog() == DialogResult.OK)
            {
                // Joins the chosen spot by its hardware address with the key as typed.
                Requests.ManualConnect(AP.MacAddrStr, EditBox.EditText);
            }
        }

        public void OnRefresh()
        {
            if (!m_Started)
                return;
            // The lists are read again right after Restart is requested, and the Home view is
            // redrawn from them.
            Requests.Restart();
            UpdateAPList();
            UpdateHome();
        }

        public void OnViewSpots(object sender, EventArgs e)
        {
            m_TabCtl.SelectedIndex = SpotsTabIdx;
        }
        #endregion

        #region Wi-Fi
        public void OnWiFiOnOff()
        {
            if (!m_Started)
                return;
            // Sends the opposite of the current Wi-Fi state; the view changes when the service's
            // WiFiOn or WiFiOff event arrives.
            if (TelteRexStats.WiFiOn)
                Requests.TurnWiFiOff();
            else
                Requests.TurnWiFiOn();
        }

        public void OnAutoManual()
        {
            if (!m_Started)
                return;
            // The new mode is the opposite of the service's current one, and the status and mode
            // picture change at once without waiting for an event.
            bool Auto = !TelteRexStats.AutoState;
            if (Auto)
                Requests.SetAutoMode();
            else
                Requests.SetManualMode();
            SetStatus(Auto ? "Auto mode" : "Manual mode");
            ShowMode(Auto);
        }

        /// <summary>
        /// The power slider's zone: 0 to 2.
        /// </summary>
        public void SliderPowerValueChanged(int _Value)
        {
            if (!m_Started)
                return;
            // The zone is clamped to 0 to 2 and written to the option before ModeOfOperation is
            // requested, which carries no value of its own.
            SetOption("ModeOfOperation", Math.Max(0, Math.Min(2, _Value)));
            Requests.ModeOfOperation();
            // Redrawn from the saved option, so the picture shows the clamped zone.
            m_PicBoxSlider.Image = GetImage("Slider" + PowerMode);
        }

        public void OnRepair(object sender, EventArgs e)
        {
            if (!m_Started)
                return;
            // The busy picture stays until an event that clears it arrives.
            Requests.RepairWiFi();
            SetStatus("Repairing Wi-Fi");
            ShowWork(true);
        }
        #endregion

        #region Server login
        /// <summary>
        /// Opens the login panel, on the Home tab.
        /// </summary>
        public void OnLogin()
        {
            // Marks the panel open so UpdateHome keeps the Login button hidden, and moves to the
            // Home tab where the panel lives.
            m_LoginOpen = true;
            m_TabCtl.SelectedIndex = HomeTabIdx;
            m_PnlSrvrLogin.Visible = true;
            m_BtnAccept.Visible = true;
            m_BtnLogin.Visible = false;
            m_MenuItmSrvrAccept.Enabled = true;
            // Sets Accept or Cancel for whatever the boxes already hold.
            UserOrPswdTextBoxTextChanged();
            m_TxtBxUser.Focus();
        }

        /// <summary>
        /// From the panel's menu: logs in with what was typed, or closes the panel (Cancel)
        /// when nothing was.
        /// </summary>
        public void BtnAccept_Click()
        {
            // Unlike the Accept button, which always sends, the menu item only closes the panel
            // when both boxes are empty.
            if (m_TxtBxUser.Text.Length > 0 || m_TxtBxPswd.Text.Length > 0)
                SendLogin();
            else
                CloseLoginPanel();
        }

        private void OnBtnLoginClick(object sender, EventArgs e)
        {
            OnLogin();
        }

        private void OnBtnAcceptClick(object sender, EventArgs e)
        {
            SendLogin();
        }

        /// <summary>
        /// An empty user logs in as a guest.
        /// </summary>
        private void SendLogin()
        {
            // The user name is kept for OnLoginRes; it is saved even when the service is not
            // running and nothing is sent.
            m_LoginUser = m_TxtBxUser.Text;
            if (m_Started)
            {
                // An empty user name sends a guest login and ignores the password.
                if (m_LoginUser.Length == 0)
                    Requests.GuestLoginToServer();
                else
                    Requests.LoginToServer(m_LoginUser, m_TxtBxPswd.Text);
                m_LabelSrvrData.Text = "Logging in...";
            }
            // The password is cleared after every send while the user name stays in its box.
            m_TxtBxPswd.Text = string.Empty;
            CloseLoginPanel();
        }

        private void CloseLoginPanel()
        {
            // Undoes each change made by OnLogin and also turns the soft keyboard off.
            m_LoginOpen = false;
            m_PnlSrvrLogin.Visible = false;
            m_BtnAccept.Visible = false;
            m_BtnLogin.Visible = true;
            m_MenuItmSrvrAccept.Enabled = false;
            ((IEnabledAble)m_InputPnl).Enabled = false;
        }

        /// <summary>
        /// The panel's menu logs in once something is typed, and cancels before.
        /// </summary>
        public void UserOrPswdTextBoxTextChanged()
        {
            // Accept as soon as either box holds text, Cancel while both are empty, matching what
            // BtnAccept_Click does.
            m_MenuItmSrvrAccept.Text = (m_TxtBxUser.Text.Length > 0 || m_TxtBxPswd.Text.Length > 0) ? "Accept" : "Cancel";
        }

        public void UserOrPswdTextBoxGotFocus()
        {
            ((IEnabledAble)m_InputPnl).Enabled = true;
        }

        public void UserOrPswdTextBoxLostFocus()
        {
            ((IEnabledAble)m_InputPnl).Enabled = false;
        }

        /// <summary>
        /// The soft keyboard takes its strip off the tabs while it is shown.
        /// </summary>
        public void OnSipShowing(object sender, EventArgs e)
        {
            // Subtracts from the height saved at start, so repeated calls do not shrink the tabs
            // further; a 250-pixel tab control over an 80-pixel keyboard becomes 170 pixels.
            m_TabCtl.Height = m_TabCtlHeight - m_InputPnl.Bounds.Height;
        }
        #endregion

        #region Options
        public void OnCheckBoxSoundsClick()
        {
            // Saved as 1 or 0; PlaySound reads the box itself, so the change takes effect at once.
            SetOption("SoundsEnabled", m_CheckBoxSounds.Checked ? 1 : 0);
        }

        public void OnCheckBoxGPSClick()
        {
            // The option is saved even before a start; the GPS request is sent only while the
            // service runs.
            SetOption("GPSEnabled", m_CheckBoxGPS.Checked ? 1 : 0);
            if (!m_Started)
                return;
            if (m_CheckBoxGPS.Checked)
                Requests.StartGPS();
            else
                Requests.StopGPS();
        }

        /// <summary>
        /// Keeps the choice of what to do at the next start.
        /// </summary>
        public void OnRadioBtnStrtupClick()
        {
            // DoNothing is kept when neither of the other two choices is checked.
            StartupAction Action = StartupAction.DoNothing;
            if (m_RdBtnTurnWiFiOn.Checked)
                Action = StartupAction.TurnWiFiOn;
            else if (m_RdBtnAskConfirm.Checked)
                Action = StartupAction.AskConfirm;
            SetOption("StartupAction", (int)Action);
        }
        #endregion

        #region Window
        public void OnTabChanged()
        {
            // Only the Home tab is redrawn on a change; the spot actions follow the new tab
            // through UpdateButtons.
            if (m_TabCtl.SelectedIndex == HomeTabIdx)
                UpdateHome();
            UpdateButtons();
        }

        /// <summary>
        /// Enter joins or leaves the chosen spot; left and right change the tab.
        /// </summary>
        public void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts only on the Spots tab; Left stops at the Home tab and Right at index 2.
            if (e.KeyCode == Keys.Enter && m_TabCtl.SelectedIndex == SpotsTabIdx)
            {
                OnConnect();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Left && m_TabCtl.SelectedIndex > HomeTabIdx)
            {
                m_TabCtl.SelectedIndex = m_TabCtl.SelectedIndex - 1;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Right && m_TabCtl.SelectedIndex < 2)
            {
                m_TabCtl.SelectedIndex = m_TabCtl.SelectedIndex + 1;
                e.Handled = true;
            }
        }

        public void OnAbout(object sender, EventArgs e)
        {
            // A new About dialog is built on each call and given the window as its owner.
            IAboutDlg About = m_DialogFactory.GetNewAboutDlg();
            // FormDialog centres on its owner when it loads.
            About.Owner = m_Form;
            About.ShowDialog();
        }

        /// <summary>
        /// Quits the service too, then closes the window.
        /// </summary>
        public void OnQuit(object sender, EventArgs e)
        {
            // Asks the service itself to quit before the window closes, unlike OnClose.
            if (m_Started)
                Requests.PelbeVikQuit();
            m_Form.Close();
        }

        /// <summary>
        /// Closes the window only; the service goes on.
        /// </summary>
        public void OnClose(object sender, EventArgs e)
        {
            m_Form.Close();
        }

        /// <summary>
        /// Stops the manager only once and clears m_Started, so handlers called afterwards send
        /// nothing; the close is never cancelled.
        /// </summary>
        public void OnClosing(object sender, CancelEventArgs e)
        {
            if (m_Started)
            {
                m_Started = false;
                BelraBexMan.Stop();
            }
        }
        #endregion

        #region Service events
        /// <summary>
        /// One delegate type per handler signature, needed to post handlers that take an argument
        /// through BeginInvoke; SSIDInvoker also carries DisplayLog's text to SetStatus.
        /// </summary>
        private delegate void SSIDInvoker(string _SSID);
        private delegate void StatusInvoker(ECStatus _Status);
        private delegate void UsersInvoker(short _NumUsrsOnSpot);
        private delegate void RegInvoker(bool _Success);

        /// <summary>
        /// The service's events come on the listener's thread; the controls are changed on the
        /// window's.
        /// </summary>
        private void Invoke(Delegate _Method, params object[] _Args)
        {
            // BeginInvoke posts the call and returns without waiting; after disposal nothing is
            // posted, and the InvalidOperationException raised when the window has no handle is
            // swallowed.
            try
            {
                if (!m_Form.IsDisposed)
                    m_Form.BeginInvoke(_Method, _Args);
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Each service event is posted to a handler on the window's thread; ScanUpdated and
        /// CacheUpdated share one handler, as do the manual and automatic forms of the connect
        /// events.
        /// </summary>
        public void ScanUpdated() { Invoke(new MethodInvoker(OnScanUpdated)); }
        public void CacheUpdated() { Invoke(new MethodInvoker(OnScanUpdated)); }
        public void WiFiOff() { Invoke(new MethodInvoker(OnWiFiOff)); }
        public void WiFiOn() { Invoke(new MethodInvoker(OnWiFiOn)); }
        public void WiFiDisconnect() { Invoke(new MethodInvoker(OnWiFiDisconnect)); }
        public void WiFiConnect() { Invoke(new MethodInvoker(OnWiFiConnect)); }
        public void WiFiLoginOnly() { Invoke(new MethodInvoker(OnWiFiLoginOnly)); }
        public void ManualConnectDone() { Invoke(new MethodInvoker(OnWiFiConnect)); }
        public void AutomaticConFailed() { Invoke(new MethodInvoker(OnAutomaticConFailed)); }
        public void ActivSyncDetected() { Invoke(new MethodInvoker(OnActivSyncDetected)); }
        public void SeekModeDone() { Invoke(new MethodInvoker(OnSeekModeDone)); }
        public void PelbeVikTerminated() { Invoke(new MethodInvoker(OnPelbeVikTerminated)); }
        public void TryingToConnect(string _SSID) { Invoke(new SSIDInvoker(OnTryingToConnect), _SSID); }
        public void ManualTryingToConnect(string _SSID) { Invoke(new SSIDInvoker(OnTryingToConnect), _SSID); }
        public void WiFiAssociated(string _SSID) { Invoke(new SSIDInvoker(OnWiFiAssociated), _SSID); }
        public void INetTest(string _SSID) { Invoke(new SSIDInvoker(OnINetTest), _SSID); }
        public void ManualINetTest(string _SSID) { Invoke(new SSIDInvoker(OnINetTest), _SSID); }
        public void ManualConFailed(string _SSID) { Invoke(new SSIDInvoker(OnManualConFailed), _SSID); }
        /// <summary>
        /// Only the log text is shown, in the status label; the log type is not used.
        /// </summary>
        public void DisplayLog(string _Log, ELogType _LogType) { Invoke(new SSIDInvoker(SetStatus), _Log); }
        public void ClientRegRes(bool _Success) { Invoke(new RegInvoker(OnClientRegRes), _Success); }
        public void LoginRes(ECStatus _ECStatus) { Invoke(new StatusInvoker(OnLoginRes), _ECStatus); }
        public void TopologyRes(short _NumUsrsOnSpot) { Invoke(new UsersInvoker(OnTopologyRes), _NumUsrsOnSpot); }

        /// <summary>
        /// The list is rebuilt before the Home view because UpdateHome looks up the joined spot in
        /// it.
        /// </summary>
        private void OnScanUpdated()
        {
            UpdateAPList();
            UpdateHome();
        }

        private void OnWiFiOff()
        {
            SetStatus("Wi-Fi is off");
            ShowWork(false);
            // The busy picture is cleared since no join can go on with Wi-Fi off.
            OnScanUpdated();
        }

        private void OnWiFiOn()
        {
            SetStatus("Wi-Fi is on");
            OnScanUpdated();
        }

        private void OnWiFiDisconnect()
        {
            SetStatus("Disconnected");
            OnScanUpdated();
        }

        private void OnWiFiConnect()
        {
            // Reads the joined SSID from the service when the posted call runs, not when the event
            // was raised.
            SetStatus("Connected to " + TelteRexStats.ConnectedSSID);
            ShowWork(false);
            PlaySound();
            OnScanUpdated();
        }

        private void OnWiFiLoginOnly()
        {
            SetStatus(TelteRexStats.ConnectedSSID + ": log in on its web page");
            ShowWork(false);
            OnScanUpdated();
        }

        private void OnAutomaticConFailed()
        {
            // Only the status changes; the list and Home view are left as they are.
            SetStatus("No spot could be joined");
        }

        private void OnActivSyncDetected()
        {
            SetStatus("ActiveSync connected: Wi-Fi is not used");
        }

        private void OnSeekModeDone()
        {
            ShowWork(false);
            UpdateHome();
        }

        private void OnPelbeVikTerminated()
        {
            SetStatus("The TelteRex service stopped");
            ShowWork(false);
        }

        private void OnTryingToConnect(string _SSID)
        {
            // The busy picture is shown only when the status was set, so a late event for the spot
            // already joined does not show it again.
            if (SetJoinStatus(_SSID, "Connecting to " + _SSID + "..."))
                ShowWork(true);
        }

        private void OnWiFiAssociated(string _SSID)
        {
            SetJoinStatus(_SSID, "Associated with " + _SSID);
        }

        private void OnINetTest(string _SSID)
        {
            SetJoinStatus(_SSID, "Checking the Internet on " + _SSID + "...");
        }

        /// <summary>
        /// The events of one join may come after its end: a spot already joined is done, and
        /// keeps its status.
        /// </summary>
        private bool SetJoinStatus(string _SSID, string _Text)
        {
            // An event naming the spot already joined is stale and leaves the status unchanged;
            // the false result tells the caller so.
            if (_SSID == TelteRexStats.ConnectedSSID)
                return false;
            SetStatus(_Text);
            return true;
        }

        private void OnManualConFailed(string _SSID)
        {
            // The list is refreshed so the failed spot's icon and status follow the service's
            // lists.
            SetStatus("Could not connect to " + _SSID + ": wrong key or no signal");
            ShowWork(false);
            OnScanUpdated();
        }

        private void OnClientRegRes(bool _Success)
        {
            // Registration with the server only changes the server text.
            m_LabelSrvrData.Text = _Success ? "Connected to the TelteRex server" : "Server connection not available";
        }

        private void OnLoginRes(ECStatus _Status)
        {
            switch (_Status)
            {
                case ECStatus.CSTATUS_OK:
                    m_LabelSrvrData.Text = "Logged in as " + (m_LoginUser.Length == 0 ? "guest" : m_LoginUser);
                    break;
                case ECStatus.CSTATUS_CREDENTIAL_ERROR:
                    m_LabelSrvrData.Text = "Login failed: wrong password";
                    break;
                case ECStatus.CSTATUS_USER_DOES_NOT_EXIST:
                    m_LabelSrvrData.Text = "Login failed: unknown user";
                    break;
                case ECStatus.CSTATUS_CONNECTION_FAIL:
                    m_LabelSrvrData.Text = "Server connection not available";
                    break;
                default:
                    // Any other result shows the status by its enum name, or by its number if it
                    // has none.
                    m_LabelSrvrData.Text = "Login failed: " + _Status;
                    break;
            }
        }

        private void OnTopologyRes(short _NumUsrsOnSpot)
        {
            // A negative count means no server connection; zero or more is shown as the number of
            // users on the spot.
            if (_NumUsrsOnSpot < 0)
                m_LabelSrvrData.Text = "Server connection not available";
            else
                m_LabelSrvrData.Text = _NumUsrsOnSpot + " TelteRex users on this spot";
        }
        #endregion
    }
}
