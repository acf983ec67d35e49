/*
 * Builds the Pocket PC window and forwards what the user does to a TelteRexFormLogic instance,
 * which holds the state and decides what each control shows. The constructor runs in a fixed
 * order: create the controls, pass most of them (with a PPCDialogFactory and the form itself) to
 * the logic object, let it call InitializeForm, then attach the event handlers. Almost every
 * handler is a one-line call into m_FormLogic. Two handlers work without the logic object: the
 * context-menu popup copies menu state itself, and Invite calls Globals directly.
 */
namespace MeldeNia
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
    using BelraBex;
    using TelteRexGuiLogic;
    using Util;

	/// <summary>
	/// Main Pocket PC window. It only builds the controls and routes their events. All state and
	/// behaviour live in TelteRexFormLogic, which receives every control it has to drive.
	/// </summary>
	public class TelteRexPPCForm : Form
	{
        private IContainer components;
        private MainMenu m_TelteRexMenu;
        /// <summary>
        /// Created in the constructor once every control exists, and used by nearly every handler
        /// below; the handlers are attached only after it is assigned, so none of them can run
        /// while it is null.
        /// </summary>
        private TelteRexFormLogic m_FormLogic;
        private TelteRexTabControl m_TabControl;
        private TabPage		m_SpotsTabCtl;
        private ListView m_APListView;
        private ColumnHeader m_NameHeader;
        private ColumnHeader m_Signaleader;
        private ColumnHeader m_TypeHeader;
        private MenuItem m_MenuItemActions;
        private MenuItem m_RightSoftKey;
        /// <summary>
        /// Handed to the logic object; its EnabledChanged event is what reaches OnSipShowing.
        /// </summary>
        private TelteRexInputPanel m_InputPanel;
        private ImageList m_APImgList;
        private TabPage m_OptTab;
        private ColumnHeader m_IconHeader;
        /// <summary>
        /// Context menu of the spot list. Its two items are not passed to the logic object, so
        /// their text and enabled state are copied from the Actions menu each time it pops up.
        /// </summary>
        private ContextMenu m_APListMenu;
        private System.Windows.Forms.ToolBar m_toolBar1;
        private System.Windows.Forms.ToolBar m_toolBar2;
        private MenuItem m_MenuItemRepair;
        private MenuItem m_menuItem3;
        private MenuItem m_MenuItemShowOnly;
        private MenuItem m_MenuItemStrongAP;
        private MenuItem m_MenuItemFreeAP;
        private MenuItem m_MenuItemSortName;
        private MenuItem m_MenuItemStatusSort;
        private MenuItem m_MenuItemQualitySort;
        private MenuItem m_MenuItemNameSort;
        private MenuItem m_MenuItemQuit;
        private MenuItem m_MenuItemAbout;
        private MenuItem m_menuItem4;
        private MainMenu m_LogMenu;
        private MenuItem m_SaveMenuItem;
        private MenuItem m_ClearMenuItem;
        private TabPage m_WiFiTabCtl;
        private CheckBox m_CheckBoxSounds;
        private Label m_LabelTotalAP;
        private Label m_LabelSignal;
        private PictureBox m_PicBoxSpotIcon;
        private Label m_LabelStatus;
        private LinkLabel m_LabelViewSpots;
        private PictureBox m_PicBoxWiFiOnOff;
        private PictureBox m_PicBoxAutoManual;
        /// <summary>
        /// A press on this image is turned into one of three power steps by its horizontal
        /// position; see m_PicBoxSlider_MouseDown.
        /// </summary>
        private PictureBox m_PicBoxSlider;
        private PictureBox m_pictureBoxWorkBitMap;
        private Button m_ButtonRefresh;
        private ImageList m_APLargeImgList;
        private CheckBox m_CheckBoxGPS;
        private Label m_LabelSrvrData;
        private TextBox m_TxtBxUser;
        private Panel m_PnlSrvrLogin;
        private MenuItem m_menuItem1;
        private TelteRexButtonControl m_BtnAccept;
        private TelteRexButtonControl m_BtnLogin;
        private TextBox m_TxtBxPswd;
        private Label m_LblPswd;
        private Label m_LblUser;
        private MenuItem m_MenuItemClose;
        private TelteRexRadioButton m_rdBtnDoNothing;
        private TelteRexRadioButton m_rdBtnAskConfirm;
        private TelteRexRadioButton m_rdBtnTurnWiFiOn;
        private Label m_lblOnTelterexStrtp;
        private Panel m_pnlDisableSound;
        private Panel m_pnlTelterexStrtd;
        private MenuItem m_menuItem6;
        private MenuItem m_menuItemInvite;
        private MenuItem m_MenuItmWiFiOnOff;
        private MenuItem m_MenuItmAutoManual;
        private MenuItem m_MenuItmSrvrOptions;
        private MenuItem m_MenuItmSrvrLogin;
        private MenuItem m_MenuItmSrvrAccept;
        private MenuItem m_MenuItmRefresh;
        private MenuItem m_MenuItemConnectAP;
        private MenuItem m_MenuItemEnterKey;
        private MenuItem m_CntxtMenuItmConnect;
        private MenuItem m_CntxtMenuItmEnterKey;
        private Panel m_PnlTop;

        /// <summary>
        /// Releases the designer container only when called from Dispose() (disposing is true) and
        /// the container exists, then lets the base Form release its own handle and child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates and lays out every control with layout suspended, and resumes layout at the end.
        /// The login panel and the Accept and Login buttons start hidden, and "Do nothing" is the
        /// checked startup choice. The top panel is added to the form after the Fill-docked tab
        /// control, so it is docked first and keeps the top 14 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_TelteRexMenu = new System.Windows.Forms.MainMenu();
            this.m_MenuItemActions = new System.Windows.Forms.MenuItem();
            this.m_MenuItmWiFiOnOff = new System.Windows.Forms.MenuItem();
            this.m_MenuItmAutoManual = new System.Windows.Forms.MenuItem();
            this.m_MenuItmRefresh = new System.Windows.Forms.MenuItem();
            this.m_MenuItmSrvrOptions = new System.Windows.Forms.MenuItem();
            this.m_MenuItmSrvrLogin = new System.Windows.Forms.MenuItem();
            this.m_MenuItmSrvrAccept = new System.Windows.Forms.MenuItem();
            this.m_MenuItemConnectAP = new System.Windows.Forms.MenuItem();
            this.m_MenuItemEnterKey = new System.Windows.Forms.MenuItem();
            this.m_RightSoftKey = new System.Windows.Forms.MenuItem();
            this.m_MenuItemQuit = new System.Windows.Forms.MenuItem();
            this.m_MenuItemClose = new System.Windows.Forms.MenuItem();
            this.m_menuItem6 = new System.Windows.Forms.MenuItem();
            this.m_MenuItemAbout = new System.Windows.Forms.MenuItem();
            this.m_menuItemInvite = new System.Windows.Forms.MenuItem();
            this.m_menuItem4 = new System.Windows.Forms.MenuItem();
            this.m_MenuItemRepair = new System.Windows.Forms.MenuItem();
            this.m_menuItem3 = new System.Windows.Forms.MenuItem();
            this.m_MenuItemShowOnly = new System.Windows.Forms.MenuItem();
            this.m_MenuItemStrongAP = new System.Windows.Forms.MenuItem();
            this.m_MenuItemFreeAP = new System.Windows.Forms.MenuItem();
            this.m_MenuItemSortName = new System.Windows.Forms.MenuItem();
            this.m_MenuItemStatusSort = new System.Windows.Forms.MenuItem();
            this.m_MenuItemQualitySort = new System.Windows.Forms.MenuItem();
            this.m_MenuItemNameSort = new System.Windows.Forms.MenuItem();
            this.m_APListMenu = new System.Windows.Forms.ContextMenu();
            this.m_CntxtMenuItmConnect = new System.Windows.Forms.MenuItem();
            this.m_CntxtMenuItmEnterKey = new System.Windows.Forms.MenuItem();
            this.m_APImgList = new System.Windows.Forms.ImageList();
            this.m_APLargeImgList = new System.Windows.Forms.ImageList();
            this.m_toolBar1 = new System.Windows.Forms.ToolBar();
            this.m_toolBar2 = new System.Windows.Forms.ToolBar();
            this.m_LogMenu = new System.Windows.Forms.MainMenu();
            this.m_SaveMenuItem = new System.Windows.Forms.MenuItem();
            this.m_ClearMenuItem = new System.Windows.Forms.MenuItem();
            this.m_menuItem1 = new System.Windows.Forms.MenuItem();
            this.m_PicBoxSpotIcon = new System.Windows.Forms.PictureBox();
            this.m_LabelStatus = new System.Windows.Forms.Label();
            this.m_PnlTop = new System.Windows.Forms.Panel();
            this.m_TabControl = new TelteRexTabControl();
            this.m_WiFiTabCtl = new System.Windows.Forms.TabPage();
            this.m_PnlSrvrLogin = new System.Windows.Forms.Panel();
            this.m_TxtBxPswd = new System.Windows.Forms.TextBox();
            this.m_LblPswd = new System.Windows.Forms.Label();
            this.m_TxtBxUser = new System.Windows.Forms.TextBox();
            this.m_LblUser = new System.Windows.Forms.Label();
            this.m_BtnAccept = new TelteRexButtonControl();
            this.m_BtnLogin = new TelteRexButtonControl();
            this.m_LabelSrvrData = new System.Windows.Forms.Label();
            this.m_pictureBoxWorkBitMap = new System.Windows.Forms.PictureBox();
            this.m_PicBoxSlider = new System.Windows.Forms.PictureBox();
            this.m_PicBoxAutoManual = new System.Windows.Forms.PictureBox();
            this.m_PicBoxWiFiOnOff = new System.Windows.Forms.PictureBox();
            this.m_LabelViewSpots = new System.Windows.Forms.LinkLabel();
            this.m_LabelTotalAP = new System.Windows.Forms.Label();
            this.m_LabelSignal = new System.Windows.Forms.Label();
            this.m_SpotsTabCtl = new System.Windows.Forms.TabPage();
            this.m_APListView = new System.Windows.Forms.ListView();
            this.m_IconHeader = new System.Windows.Forms.ColumnHeader();
            this.m_NameHeader = new System.Windows.Forms.ColumnHeader();
            this.m_Signaleader = new System.Windows.Forms.ColumnHeader();
            this.m_TypeHeader = new System.Windows.Forms.ColumnHeader();
            this.m_ButtonRefresh = new System.Windows.Forms.Button();
            this.m_OptTab = new System.Windows.Forms.TabPage();
            this.m_pnlDisableSound = new System.Windows.Forms.Panel();
            this.m_CheckBoxSounds = new System.Windows.Forms.CheckBox();
            this.m_pnlTelterexStrtd = new System.Windows.Forms.Panel();
            this.m_rdBtnDoNothing = new TelteRexRadioButton();
            this.m_rdBtnAskConfirm = new TelteRexRadioButton();
            this.m_rdBtnTurnWiFiOn = new TelteRexRadioButton();
            this.m_lblOnTelterexStrtp = new System.Windows.Forms.Label();
            this.m_CheckBoxGPS = new System.Windows.Forms.CheckBox();
            this.m_InputPanel = new TelteRexInputPanel();
            this.m_PnlTop.SuspendLayout();
            this.m_TabControl.SuspendLayout();
            this.m_WiFiTabCtl.SuspendLayout();
            this.m_PnlSrvrLogin.SuspendLayout();
            this.m_SpotsTabCtl.SuspendLayout();
            this.m_OptTab.SuspendLayout();
            this.m_pnlDisableSound.SuspendLayout();
            this.m_pnlTelterexStrtd.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TelteRexMenu
            // 
            this.m_TelteRexMenu.MenuItems.Add(this.m_MenuItemActions);
            this.m_TelteRexMenu.MenuItems.Add(this.m_RightSoftKey);
            // 
            // m_MenuItemActions
            // 
            this.m_MenuItemActions.MenuItems.Add(this.m_MenuItmWiFiOnOff);
            this.m_MenuItemActions.MenuItems.Add(this.m_MenuItmAutoManual);
            this.m_MenuItemActions.MenuItems.Add(this.m_MenuItmRefresh);
            this.m_MenuItemActions.MenuItems.Add(this.m_MenuItmSrvrOptions);
            this.m_MenuItemActions.MenuItems.Add(this.m_MenuItemConnectAP);
            this.m_MenuItemActions.MenuItems.Add(this.m_MenuItemEnterKey);
            this.m_MenuItemActions.Text = "Actions";
            // 
            // m_MenuItmWiFiOnOff
            // 
            this.m_MenuItmWiFiOnOff.Text = "Turn Wi-Fi";
            // 
            // m_MenuItmAutoManual
            // 
            this.m_MenuItmAutoManual.Text = "Auto/Manual";
            // 
            // m_MenuItmRefresh
            // 
            this.m_MenuItmRefresh.Text = "Refresh";
            // 
            // m_MenuItmSrvrOptions
            // 
            this.m_MenuItmSrvrOptions.MenuItems.Add(this.m_MenuItmSrvrLogin);
            this.m_MenuItmSrvrOptions.MenuItems.Add(this.m_MenuItmSrvrAccept);
            this.m_MenuItmSrvrOptions.Text = "Server Options";
            // 
            // m_MenuItmSrvrLogin
            // 
            this.m_MenuItmSrvrLogin.Text = "Login";
            // 
            // m_MenuItmSrvrAccept
            // 
            this.m_MenuItmSrvrAccept.Text = "Cancel";
            // 
            // m_MenuItemConnectAP
            // 
            this.m_MenuItemConnectAP.Text = "Connect";
            // 
            // m_MenuItemEnterKey
            // 
            this.m_MenuItemEnterKey.Text = "Enter Key";
            // 
            // m_RightSoftKey
            // 
            this.m_RightSoftKey.MenuItems.Add(this.m_MenuItemQuit);
            this.m_RightSoftKey.MenuItems.Add(this.m_MenuItemClose);
            this.m_RightSoftKey.MenuItems.Add(this.m_menuItem6);
            this.m_RightSoftKey.MenuItems.Add(this.m_MenuItemAbout);
            this.m_RightSoftKey.MenuItems.Add(this.m_menuItemInvite);
            this.m_RightSoftKey.MenuItems.Add(this.m_menuItem4);
            this.m_RightSoftKey.MenuItems.Add(this.m_MenuItemRepair);
            this.m_RightSoftKey.MenuItems.Add(this.m_menuItem3);
            this.m_RightSoftKey.MenuItems.Add(this.m_MenuItemShowOnly);
            this.m_RightSoftKey.MenuItems.Add(this.m_MenuItemSortName);
            this.m_RightSoftKey.Text = "Menu";
            // 
            // m_MenuItemQuit
            // 
            this.m_MenuItemQuit.Text = "Quit";
            // 
            // m_MenuItemClose
            // 
            this.m_MenuItemClose.Text = "Close";
            // 
            // m_menuItem6
            // 
            this.m_menuItem6.Text = "-";
            // 
            // m_MenuItemAbout
            // 
            this.m_MenuItemAbout.Text = "About";
            // 
            // m_menuItemInvite
            // 
            this.m_menuItemInvite.Text = "Invite";
            // 
            // m_menuItem4
            // 
            this.m_menuItem4.Text = "-";
            // 
            // m_MenuItemRepair
            // 
            this.m_MenuItemRepair.Text = "Repair Wifi";
            // 
            // m_menuItem3
            // 
            this.m_menuItem3.Text = "-";
            // 
            // m_MenuItemShowOnly
            // 
            this.m_MenuItemShowOnly.MenuItems.Add(this.m_MenuItemStrongAP);
            this.m_MenuItemShowOnly.MenuItems.Add(this.m_MenuItemFreeAP);
            this.m_MenuItemShowOnly.Text = "Show Only";
            // 
            // m_MenuItemStrongAP
            // 
            this.m_MenuItemStrongAP.Text = "Strong Spots";
            // 
            // m_MenuItemFreeAP
            // 
            this.m_MenuItemFreeAP.Text = "Free Spots";
            // 
            // m_MenuItemSortName
            // 
            this.m_MenuItemSortName.MenuItems.Add(this.m_MenuItemStatusSort);
            this.m_MenuItemSortName.MenuItems.Add(this.m_MenuItemQualitySort);
            this.m_MenuItemSortName.MenuItems.Add(this.m_MenuItemNameSort);
            this.m_MenuItemSortName.Text = "Sort By";
            // 
            // m_MenuItemStatusSort
            // 
            this.m_MenuItemStatusSort.Text = "Status";
            // 
            // m_MenuItemQualitySort
            // 
            this.m_MenuItemQualitySort.Text = "Quality";
            // 
            // m_MenuItemNameSort
            // 
            this.m_MenuItemNameSort.Text = "Name";
            // 
            // m_APListMenu
            // 
            this.m_APListMenu.MenuItems.Add(this.m_CntxtMenuItmConnect);
            this.m_APListMenu.MenuItems.Add(this.m_CntxtMenuItmEnterKey);
            // 
            // m_CntxtMenuItmConnect
            // 
            this.m_CntxtMenuItmConnect.Text = "Connect";
            // 
            // m_CntxtMenuItmEnterKey
            // 
            this.m_CntxtMenuItmEnterKey.Text = "Enter Key...";

            // 
            // m_APImgList
            // 
            this.m_APImgList.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // m_APLargeImgList
            // 
            this.m_APLargeImgList.ImageSize = new System.Drawing.Size(32, 32);
            // 
            // m_toolBar1
            // 
            this.m_toolBar1.Name = "m_toolBar1";
            // m_toolBar2
            // 
            this.m_toolBar2.Name = "m_toolBar2";
            // 
            // m_LogMenu
            // 
            this.m_LogMenu.MenuItems.Add(this.m_SaveMenuItem);
            this.m_LogMenu.MenuItems.Add(this.m_ClearMenuItem);
            // 
            // m_SaveMenuItem
            // 
            this.m_SaveMenuItem.Text = "Save";
            // 
            // m_ClearMenuItem
            // 
            this.m_ClearMenuItem.Text = "Clear";
            // 
            // m_menuItem1
            // 
            this.m_menuItem1.Text = "Connect";
            // 
            // m_PicBoxSpotIcon
            // 
            this.m_PicBoxSpotIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PicBoxSpotIcon.Location = new System.Drawing.Point(0, 0);
            this.m_PicBoxSpotIcon.Name = "m_PicBoxSpotIcon";
            this.m_PicBoxSpotIcon.Size = new System.Drawing.Size(16, 14);
            this.m_PicBoxSpotIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // m_LabelStatus
            // 
            this.m_LabelStatus.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.m_LabelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelStatus.Location = new System.Drawing.Point(16, 0);
            this.m_LabelStatus.Name = "m_LabelStatus";
            this.m_LabelStatus.Size = new System.Drawing.Size(224, 14);
            this.m_LabelStatus.Text = "Loading...";
            // 
            // m_PnlTop
            // 
            this.m_PnlTop.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.m_PnlTop.Controls.Add(this.m_LabelStatus);
            this.m_PnlTop.Controls.Add(this.m_PicBoxSpotIcon);
            this.m_PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PnlTop.Location = new System.Drawing.Point(0, 0);
            this.m_PnlTop.Name = "m_PnlTop";
            this.m_PnlTop.Size = new System.Drawing.Size(240, 14);
            // 
            // m_TabControl
            // 
            this.m_TabControl.Controls.Add(this.m_WiFiTabCtl);
            this.m_TabControl.Controls.Add(this.m_SpotsTabCtl);
            this.m_TabControl.Controls.Add(this.m_OptTab);
            this.m_TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabControl.Location = new System.Drawing.Point(0, 14);
            this.m_TabControl.Name = "m_TabControl";
            this.m_TabControl.SelectedIndex = 0;
            this.m_TabControl.Size = new System.Drawing.Size(240, 280);
            this.m_TabControl.TabIndex = 0;
            // 
            // m_WiFiTabCtl
            // 
            this.m_WiFiTabCtl.AutoScroll = true;
            this.m_WiFiTabCtl.BackColor = System.Drawing.Color.LightGray;
            this.m_WiFiTabCtl.Controls.Add(this.m_PnlSrvrLogin);
            this.m_WiFiTabCtl.Controls.Add(this.m_BtnAccept);
            this.m_WiFiTabCtl.Controls.Add(this.m_BtnLogin);
            this.m_WiFiTabCtl.Controls.Add(this.m_LabelSrvrData);
            this.m_WiFiTabCtl.Controls.Add(this.m_pictureBoxWorkBitMap);
            this.m_WiFiTabCtl.Controls.Add(this.m_PicBoxSlider);
            this.m_WiFiTabCtl.Controls.Add(this.m_PicBoxAutoManual);
            this.m_WiFiTabCtl.Controls.Add(this.m_PicBoxWiFiOnOff);
            this.m_WiFiTabCtl.Controls.Add(this.m_LabelViewSpots);
            this.m_WiFiTabCtl.Controls.Add(this.m_LabelTotalAP);
            this.m_WiFiTabCtl.Controls.Add(this.m_LabelSignal);
            this.m_WiFiTabCtl.Location = new System.Drawing.Point(0, 0);
            this.m_WiFiTabCtl.Name = "m_WiFiTabCtl";
            this.m_WiFiTabCtl.Size = new System.Drawing.Size(240, 257);
            this.m_WiFiTabCtl.Text = "Home";
            // 
            // m_PnlSrvrLogin
            // 
            this.m_PnlSrvrLogin.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_PnlSrvrLogin.Controls.Add(this.m_TxtBxPswd);
            this.m_PnlSrvrLogin.Controls.Add(this.m_LblPswd);
            this.m_PnlSrvrLogin.Controls.Add(this.m_TxtBxUser);
            this.m_PnlSrvrLogin.Controls.Add(this.m_LblUser);
            this.m_PnlSrvrLogin.Location = new System.Drawing.Point(1, 20);
            this.m_PnlSrvrLogin.Name = "m_PnlSrvrLogin";
            this.m_PnlSrvrLogin.Size = new System.Drawing.Size(180, 45);
            this.m_PnlSrvrLogin.Visible = false;
            // 
            // m_TxtBxPswd
            // 
            this.m_TxtBxPswd.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_TxtBxPswd.Location = new System.Drawing.Point(60, 25);
            this.m_TxtBxPswd.Name = "m_TxtBxPswd";
            this.m_TxtBxPswd.PasswordChar = '*';
            this.m_TxtBxPswd.Size = new System.Drawing.Size(120, 19);
            this.m_TxtBxPswd.TabIndex = 66;
            // 
            // m_LblPswd
            // 
            this.m_LblPswd.Location = new System.Drawing.Point(2, 25);
            this.m_LblPswd.Name = "m_LblPswd";
            this.m_LblPswd.Size = new System.Drawing.Size(65, 20);
            this.m_LblPswd.Text = "Password:";
            // 
            // m_TxtBxUser
            // 
            this.m_TxtBxUser.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_TxtBxUser.Location = new System.Drawing.Point(60, 2);
            this.m_TxtBxUser.Name = "m_TxtBxUser";
            this.m_TxtBxUser.Size = new System.Drawing.Size(120, 19);
            this.m_TxtBxUser.TabIndex = 65;
            // 
            // m_LblUser
            // 
            this.m_LblUser.Location = new System.Drawing.Point(2, 2);
            this.m_LblUser.Name = "m_LblUser";
            this.m_LblUser.Size = new System.Drawing.Size(65, 20);
            this.m_LblUser.Text = "User:";
            // 
            // m_BtnAccept
            // 
            this.m_BtnAccept.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_BtnAccept.Location = new System.Drawing.Point(182, 20);
            this.m_BtnAccept.Name = "m_BtnAccept";
            this.m_BtnAccept.Size = new System.Drawing.Size(56, 20);
            this.m_BtnAccept.TabIndex = 67;
            this.m_BtnAccept.Text = "Login";
            this.m_BtnAccept.Visible = false;
            // 
            // m_BtnLogin
            // 
            this.m_BtnLogin.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_BtnLogin.Location = new System.Drawing.Point(182, 45);
            this.m_BtnLogin.Name = "m_BtnLogin";
            this.m_BtnLogin.Size = new System.Drawing.Size(56, 20);
            this.m_BtnLogin.TabIndex = 68;
            this.m_BtnLogin.Text = "Login";
            this.m_BtnLogin.Visible = false;
            // 
            // m_LabelSrvrData
            // 
            this.m_LabelSrvrData.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.m_LabelSrvrData.Location = new System.Drawing.Point(3, 41);
            this.m_LabelSrvrData.Name = "m_LabelSrvrData";
            this.m_LabelSrvrData.Size = new System.Drawing.Size(171, 25);
            this.m_LabelSrvrData.Text = "Server connection not available";
            // 
            // m_pictureBoxWorkBitMap
            // 
            this.m_pictureBoxWorkBitMap.Location = new System.Drawing.Point(0, 142);
            this.m_pictureBoxWorkBitMap.Name = "m_pictureBoxWorkBitMap";
            this.m_pictureBoxWorkBitMap.Size = new System.Drawing.Size(240, 17);
            this.m_pictureBoxWorkBitMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // m_PicBoxSlider
            // 
            this.m_PicBoxSlider.Location = new System.Drawing.Point(0, 168);
            this.m_PicBoxSlider.Name = "m_PicBoxSlider";
            this.m_PicBoxSlider.Size = new System.Drawing.Size(240, 48);
            this.m_PicBoxSlider.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // m_PicBoxAutoManual
            // 
            this.m_PicBoxAutoManual.Location = new System.Drawing.Point(119, 66);
            this.m_PicBoxAutoManual.Name = "m_PicBoxAutoManual";
            this.m_PicBoxAutoManual.Size = new System.Drawing.Size(120, 76);
            this.m_PicBoxAutoManual.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // m_PicBoxWiFiOnOff
            // 
            this.m_PicBoxWiFiOnOff.Location = new System.Drawing.Point(0, 66);
            this.m_PicBoxWiFiOnOff.Name = "m_PicBoxWiFiOnOff";
            this.m_PicBoxWiFiOnOff.Size = new System.Drawing.Size(120, 76);
            this.m_PicBoxWiFiOnOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // m_LabelViewSpots
            // 
            this.m_LabelViewSpots.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.m_LabelViewSpots.Location = new System.Drawing.Point(162, 22);
            this.m_LabelViewSpots.Name = "m_LabelViewSpots";
            this.m_LabelViewSpots.Size = new System.Drawing.Size(75, 13);
            this.m_LabelViewSpots.TabIndex = 59;
            this.m_LabelViewSpots.Text = "View spots";
            this.m_LabelViewSpots.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_LabelTotalAP
            // 
            this.m_LabelTotalAP.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_LabelTotalAP.Location = new System.Drawing.Point(4, 22);
            this.m_LabelTotalAP.Name = "m_LabelTotalAP";
            this.m_LabelTotalAP.Size = new System.Drawing.Size(176, 19);
            // 
            // m_LabelSignal
            // 
            this.m_LabelSignal.Location = new System.Drawing.Point(5, 3);
            this.m_LabelSignal.Name = "m_LabelSignal";
            this.m_LabelSignal.Size = new System.Drawing.Size(227, 19);
            
            // 
            // m_SpotsTabCtl
            // 
            this.m_SpotsTabCtl.AutoScroll = true;
            this.m_SpotsTabCtl.Controls.Add(this.m_APListView);
            this.m_SpotsTabCtl.Controls.Add(this.m_ButtonRefresh);
            this.m_SpotsTabCtl.Location = new System.Drawing.Point(0, 0);
            this.m_SpotsTabCtl.Name = "m_SpotsTabCtl";
            this.m_SpotsTabCtl.Size = new System.Drawing.Size(232, 254);
            this.m_SpotsTabCtl.Text = "Spots";
            // 
            // m_APListView
            // 
            this.m_APListView.BackColor = System.Drawing.Color.LightCyan;
            this.m_APListView.Columns.Add(this.m_IconHeader);
            this.m_APListView.Columns.Add(this.m_NameHeader);
            this.m_APListView.Columns.Add(this.m_Signaleader);
            this.m_APListView.Columns.Add(this.m_TypeHeader);
            this.m_APListView.ContextMenu = this.m_APListMenu;
            this.m_APListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_APListView.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_APListView.FullRowSelect = true;
            this.m_APListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_APListView.Location = new System.Drawing.Point(0, 0);
            this.m_APListView.Name = "m_APListView";
            this.m_APListView.Size = new System.Drawing.Size(232, 234);
            this.m_APListView.SmallImageList = this.m_APImgList;
            this.m_APListView.TabIndex = 3;
            this.m_APListView.View = System.Windows.Forms.View.Details;
            // 
            // m_IconHeader
            // 
            this.m_IconHeader.Text = "";
            this.m_IconHeader.Width = 20;
            // 
            // m_NameHeader
            // 
            this.m_NameHeader.Text = "Name";
            this.m_NameHeader.Width = 95;
            // 
            // m_Signaleader
            // 
            this.m_Signaleader.Text = "Signal";
            this.m_Signaleader.Width = 45;
            // 
            // m_TypeHeader
            // 
            this.m_TypeHeader.Text = "Status";
            this.m_TypeHeader.Width = 60;
            // 
            // m_ButtonRefresh
            // 
            this.m_ButtonRefresh.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_ButtonRefresh.Location = new System.Drawing.Point(0, 234);
            this.m_ButtonRefresh.Name = "m_ButtonRefresh";
            this.m_ButtonRefresh.Size = new System.Drawing.Size(232, 20);
            this.m_ButtonRefresh.TabIndex = 4;
            this.m_ButtonRefresh.Text = "Refresh List";
            // 
            // m_OptTab
            // 
            this.m_OptTab.AutoScroll = true;
            this.m_OptTab.Controls.Add(this.m_pnlDisableSound);
            this.m_OptTab.Controls.Add(this.m_pnlTelterexStrtd);
            this.m_OptTab.Controls.Add(this.m_CheckBoxGPS);
            this.m_OptTab.Location = new System.Drawing.Point(0, 0);
            this.m_OptTab.Name = "m_OptTab";
            this.m_OptTab.Size = new System.Drawing.Size(232, 254);
            this.m_OptTab.Text = "Options";
            // 
            // m_pnlDisableSound
            // 
            this.m_pnlDisableSound.BackColor = System.Drawing.SystemColors.Control;
            this.m_pnlDisableSound.Controls.Add(this.m_CheckBoxSounds);
            this.m_pnlDisableSound.Location = new System.Drawing.Point(7, 7);
            this.m_pnlDisableSound.Name = "m_pnlDisableSound";
            this.m_pnlDisableSound.Size = new System.Drawing.Size(223, 25);
            // 
            // m_CheckBoxSounds
            // 
            this.m_CheckBoxSounds.Location = new System.Drawing.Point(3, 3);
            this.m_CheckBoxSounds.Name = "m_CheckBoxSounds";
            this.m_CheckBoxSounds.Size = new System.Drawing.Size(182, 20);
            this.m_CheckBoxSounds.TabIndex = 22;
            this.m_CheckBoxSounds.Text = "Enable sounds";
            // 
            // m_pnlTelterexStrtd
            // 
            this.m_pnlTelterexStrtd.BackColor = System.Drawing.SystemColors.Control;
            this.m_pnlTelterexStrtd.Controls.Add(this.m_rdBtnDoNothing);
            this.m_pnlTelterexStrtd.Controls.Add(this.m_rdBtnAskConfirm);
            this.m_pnlTelterexStrtd.Controls.Add(this.m_rdBtnTurnWiFiOn);
            this.m_pnlTelterexStrtd.Controls.Add(this.m_lblOnTelterexStrtp);
            this.m_pnlTelterexStrtd.Location = new System.Drawing.Point(7, 38);
            this.m_pnlTelterexStrtd.Name = "m_pnlTelterexStrtd";
            this.m_pnlTelterexStrtd.Size = new System.Drawing.Size(223, 102);
            // 
            // m_rdBtnDoNothing
            // 
            this.m_rdBtnDoNothing.Checked = true;
            this.m_rdBtnDoNothing.Location = new System.Drawing.Point(21, 77);
            this.m_rdBtnDoNothing.Name = "m_rdBtnDoNothing";
            this.m_rdBtnDoNothing.Size = new System.Drawing.Size(100, 20);
            this.m_rdBtnDoNothing.TabIndex = 3;
            this.m_rdBtnDoNothing.Text = "Do nothing";
            // 
            // m_rdBtnAskConfirm
            // 
            this.m_rdBtnAskConfirm.Location = new System.Drawing.Point(21, 55);
            this.m_rdBtnAskConfirm.Name = "m_rdBtnAskConfirm";
            this.m_rdBtnAskConfirm.Size = new System.Drawing.Size(136, 20);
            this.m_rdBtnAskConfirm.TabIndex = 2;
            this.m_rdBtnAskConfirm.TabStop = false;
            this.m_rdBtnAskConfirm.Text = "Ask for confirmation";
            // 
            // m_rdBtnTurnWiFiOn
            // 
            this.m_rdBtnTurnWiFiOn.Location = new System.Drawing.Point(21, 33);
            this.m_rdBtnTurnWiFiOn.Name = "m_rdBtnTurnWiFiOn";
            this.m_rdBtnTurnWiFiOn.Size = new System.Drawing.Size(100, 20);
            this.m_rdBtnTurnWiFiOn.TabIndex = 1;
            this.m_rdBtnTurnWiFiOn.TabStop = false;
            this.m_rdBtnTurnWiFiOn.Text = "Turn Wi-Fi on";
            // 
            // m_lblOnTelterexStrtp
            // 
            this.m_lblOnTelterexStrtp.Location = new System.Drawing.Point(3, 9);
            this.m_lblOnTelterexStrtp.Name = "m_lblOnTelterexStrtp";
            this.m_lblOnTelterexStrtp.Size = new System.Drawing.Size(137, 20);
            this.m_lblOnTelterexStrtp.Text = "When TelteRex is started:";
            // 
            // m_CheckBoxGPS
            // 
            this.m_CheckBoxGPS.Location = new System.Drawing.Point(7, 248);
            this.m_CheckBoxGPS.Name = "m_CheckBoxGPS";
            this.m_CheckBoxGPS.Size = new System.Drawing.Size(100, 20);
            this.m_CheckBoxGPS.TabIndex = 25;
            this.m_CheckBoxGPS.Text = "Enable GPS";
            // 
            // TelteRexPPCForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.m_TabControl);
            this.Controls.Add(this.m_PnlTop);
            this.KeyPreview = true;
            this.Name = "TelteRexPPCForm";
            this.Text = "TelteRex";

            this.m_PnlTop.ResumeLayout(false);
            this.m_TabControl.ResumeLayout(false);
            this.m_WiFiTabCtl.ResumeLayout(false);
            this.m_PnlSrvrLogin.ResumeLayout(false);
            this.m_SpotsTabCtl.ResumeLayout(false);
            this.m_OptTab.ResumeLayout(false);
            this.m_pnlDisableSound.ResumeLayout(false);
            this.m_pnlTelterexStrtd.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

		/// <summary>
		/// The order of the three steps matters. The controls must exist before they are passed on,
		/// and the handlers come last.
		/// </summary>
		public TelteRexPPCForm() 
		{
			InitializeComponent();
            
            // The logic object keeps these controls and drives them directly. Add a new control
            // here as well if its text, image or enabled state must follow the program's state.
            m_FormLogic = 
                new TelteRexFormLogic(m_APListMenu, m_pictureBoxWorkBitMap,
                m_LabelTotalAP, m_LabelSignal, m_LabelStatus,
                m_PicBoxSpotIcon, m_PicBoxSlider, m_PicBoxWiFiOnOff, m_MenuItemRepair,
                m_APImgList, m_APListView,
                m_CheckBoxGPS, m_APLargeImgList, m_PicBoxAutoManual, m_TxtBxPswd, m_TxtBxUser,
                m_BtnAccept, m_BtnLogin, m_PnlSrvrLogin, 
                m_TabControl, m_MenuItemActions, m_ButtonRefresh,
                m_MenuItemNameSort, m_MenuItemStatusSort, m_MenuItemQualitySort,
                m_CheckBoxSounds, m_TelteRexMenu, m_RightSoftKey, m_LabelSrvrData,
                m_MenuItmWiFiOnOff, m_MenuItmAutoManual, m_MenuItmSrvrLogin,
                m_MenuItmSrvrAccept, m_MenuItmRefresh,
                m_MenuItemConnectAP, m_MenuItemEnterKey, m_LabelViewSpots,
                m_InputPanel, m_rdBtnTurnWiFiOn, m_rdBtnAskConfirm, m_rdBtnDoNothing,
                m_MenuItemStrongAP, m_MenuItemFreeAP, 
                new PPCDialogFactory(),
                this);
            // Runs before SetEventsHandlers, so any Checked or CheckState values it sets do not
            // fire the option handlers and are not treated as user changes.
            m_FormLogic.InitializeForm();

            SetEventsHandlers();
		}

        /// <summary>
        /// Index 1 is the Spots tab, the second page added to m_TabControl. The Load handler is
        /// attached in SetEventsHandlers, so if this changes the selection it also passes through
        /// OnTabChanged.
        /// </summary>
        private void TelteRexForm_Load(object sender, EventArgs e)
        {
            m_TabControl.SelectedIndex = 1;
        }

        /// <summary>
        /// Goes straight to Globals instead of through m_FormLogic.
        /// </summary>
        private void m_menuItemInvite_Click(object sender, EventArgs e)
        {
            Globals.SendInviteSms();
        }
        #region Event Handlers
        /// <summary>
        /// Several controls share one handler. The Wi-Fi picture and its menu item both reach
        /// WiFiOnOff_Click, the auto/manual picture and its menu item both reach AutoManual_Click,
        /// and the Refresh button and menu item both reach Refresh_Click. Connect from the Actions
        /// menu or from the list's context menu ends in m_FormLogic.OnConnect. Three sort items
        /// share OnSort and two filter items share OnAPListFilter, so those handlers must tell
        /// items apart by sender.
        /// </summary>
        void SetEventsHandlers()
        {
            m_ButtonRefresh.Click += new EventHandler(Refresh_Click);
            m_APListMenu.Popup += new EventHandler(m_APListMenu_Popup);
            m_PicBoxWiFiOnOff.Click += new EventHandler(WiFiOnOff_Click);
            m_PicBoxAutoManual.Click += new EventHandler(AutoManual_Click);
            m_PicBoxSlider.MouseDown += new MouseEventHandler(m_PicBoxSlider_MouseDown);
            this.Load += new EventHandler(TelteRexForm_Load);
            // m_rdBtnDoNothing gets no handler. A change to it is seen only when it also changes
            // the Checked state of one of the two buttons wired here.
            m_rdBtnAskConfirm.CheckedChanged += new EventHandler(OnRadioBtnStrtup_Click);
            // The user and password boxes share the same focus and text handlers, so the logic
            // cannot tell from the call which box raised the event.
            m_TxtBxPswd.GotFocus += new EventHandler(UserOrPswdTextBox_GotFocus);
            m_TxtBxPswd.LostFocus += new EventHandler(UserOrPswdTextBox_LostFocus);
            m_TxtBxPswd.TextChanged += new EventHandler(UserOrPswdTextBox_TextChanged);
            m_TxtBxUser.TextChanged += new EventHandler(UserOrPswdTextBox_TextChanged);
            m_TxtBxUser.LostFocus += new EventHandler(UserOrPswdTextBox_LostFocus);
            m_TxtBxUser.GotFocus += new EventHandler(UserOrPswdTextBox_GotFocus);

            m_rdBtnTurnWiFiOn.CheckedChanged += new EventHandler(OnRadioBtnStrtup_Click);
            m_CheckBoxGPS.CheckStateChanged += new EventHandler(m_CheckBoxGPS_CheckStateChanged);
            m_CheckBoxSounds.CheckStateChanged += new EventHandler(m_CheckBoxSounds_CheckStateChanged);

            m_MenuItmWiFiOnOff.Click += new EventHandler(WiFiOnOff_Click);
            m_MenuItmAutoManual.Click += new EventHandler(AutoManual_Click);
            m_MenuItmSrvrLogin.Click += new EventHandler(Login_Click);
            m_MenuItmSrvrAccept.Click += new EventHandler(Accept_Click);
            m_MenuItmRefresh.Click += new EventHandler(Refresh_Click);
            m_MenuItemConnectAP.Click += new EventHandler(OnConnect);
            m_MenuItemQuit.Click += new EventHandler(OnQuit);
            m_MenuItemClose.Click += new EventHandler(OnClose);
            m_MenuItemAbout.Click += new EventHandler(OnAbout);
            m_menuItemInvite.Click += new EventHandler(m_menuItemInvite_Click);
            m_MenuItemRepair.Click += new EventHandler(OnRepair);
            m_MenuItemStrongAP.Click += new EventHandler(OnAPListFilter);
            m_MenuItemFreeAP.Click += new EventHandler(OnAPListFilter);
            m_MenuItemStatusSort.Click += new EventHandler(OnSort);
            m_MenuItemQualitySort.Click += new EventHandler(OnSort);
            m_MenuItemNameSort.Click += new EventHandler(OnSort);
            m_TabControl.SelectedIndexChanged += new EventHandler(OnTabChanged);
            m_LabelViewSpots.Click += new EventHandler(OnViewSpots);

            m_APListView.ColumnClick += new ColumnClickEventHandler(OnSort);
            m_InputPanel.EnabledChanged += new EventHandler(OnSipShowing);
            // Given the CancelEventArgs, the logic object can keep the form open.
            Closing += new CancelEventHandler(OnClosing);
            // KeyPreview is set in InitializeComponent, so the form receives keys before the
            // focused control does.
            this.KeyDown +=new KeyEventHandler(OnKeyDown);

            m_CntxtMenuItmConnect.Click += new EventHandler(m_CntxtMenuItmConnect_Click);
            m_CntxtMenuItmEnterKey.Click += new EventHandler(m_CntxtMenuItmEnterKey_Click);
        }

        private void Login_Click(object sender, EventArgs e)
        {
            m_FormLogic.OnLogin();
        }

        private void Accept_Click(object sender, EventArgs e)
        {
            m_FormLogic.BtnAccept_Click();
        }

        private void m_CntxtMenuItmEnterKey_Click(object sender, EventArgs e)
        {
            m_FormLogic.OnEnterKey();
        }

        private void m_CntxtMenuItmConnect_Click(object sender, EventArgs e)
        {
            m_FormLogic.OnConnect();
        }

        private void m_CheckBoxSounds_CheckStateChanged(object sender, EventArgs e)
        {
            m_FormLogic.OnCheckBoxSoundsClick();
        }

        private void m_CheckBoxGPS_CheckStateChanged(object sender, EventArgs e)
        {
            m_FormLogic.OnCheckBoxGPSClick();
        }

        private void UserOrPswdTextBox_TextChanged(object sender, EventArgs e)
        {
            m_FormLogic.UserOrPswdTextBoxTextChanged();
        }

        private void UserOrPswdTextBox_LostFocus(object sender, EventArgs e)
        {
            m_FormLogic.UserOrPswdTextBoxLostFocus();
        }

        private void UserOrPswdTextBox_GotFocus(object sender, EventArgs e)
        {
            m_FormLogic.UserOrPswdTextBoxGotFocus();
        }

        private void OnRadioBtnStrtup_Click(object sender, EventArgs e)
        {
            m_FormLogic.OnRadioBtnStrtupClick();
        }

        private void AutoManual_Click(object sender, EventArgs e)
        {
            m_FormLogic.OnAutoManual();
        }

        private void WiFiOnOff_Click(object sender, EventArgs e)
        {
            m_FormLogic.OnWiFiOnOff();
        }

        /// <summary>
        /// Mirrors the Actions menu items, which the logic object updates, onto the context items
        /// it never sees. Because this runs at every popup, the context menu shows the current
        /// label and enabled state without the logic object knowing that it exists.
        /// </summary>
        private void m_APListMenu_Popup(object sender, EventArgs e)
        {
            m_CntxtMenuItmConnect.Text = m_MenuItemConnectAP.Text;
            m_CntxtMenuItmConnect.Enabled = m_MenuItemConnectAP.Enabled;

            m_CntxtMenuItmEnterKey.Text = m_MenuItemEnterKey.Text;
            m_CntxtMenuItmEnterKey.Enabled = m_MenuItemEnterKey.Enabled;
        }

        private void Refresh_Click(object sender, EventArgs e)
        {
            m_FormLogic.OnRefresh();
        }

        /// <summary>
        /// Divides the slider width into three equal bands and passes the band index. For a width
        /// of 240, x is 80: a press at X = 30 sends 0, at X = 100 sends 1, and at X = 239 sends 2.
        /// The width is read through the logic's UnqInst.PicBoxSlider rather than the sender.
        /// </summary>
        private void m_PicBoxSlider_MouseDown(object sender, MouseEventArgs e)
        {
            int x = TelteRexFormLogic.UnqInst.PicBoxSlider.Bounds.Width / 3;
            m_FormLogic.SliderPowerValueChanged(e.X / x);
        }

        /// <summary>
        /// Shared by the Status, Quality and Name sort items. sender tells the logic which one was
        /// chosen.
        /// </summary>
        protected void OnSort(object sender, EventArgs e)
        {
            m_FormLogic.OnSort(sender, e);
        }

        protected void OnQuit(object sender, EventArgs e)
        {
            m_FormLogic.OnQuit(sender, e);
        }

        protected void OnClose(object sender, EventArgs e)
        {
            m_FormLogic.OnClose(sender, e);
        }

        /// <summary>
        /// Shared by the Strong Spots and Free Spots items; sender selects the filter.
        /// </summary>
        protected void OnAPListFilter(object sender, EventArgs e)
        {
            m_FormLogic.OnAPListFilter(sender, e);
        }

        protected void OnAbout(object sender, EventArgs e)
        {
            m_FormLogic.OnAbout(sender, e);
        }

        protected void OnRepair(object sender, EventArgs e)
        {
            m_FormLogic.OnRepair(sender, e);
        }
		/// <summary>
		/// Receives every key first because KeyPreview is on.
		/// </summary>
		protected void OnKeyDown(object sender, KeyEventArgs e)
		{
            m_FormLogic.OnKeyDown(sender, e);
		}

        /// <summary>
        /// Triggered by the input panel's EnabledChanged, that is, when the soft input panel
        /// appears or goes away.
        /// </summary>
        protected void OnSipShowing(object sender, EventArgs e)
		{
            m_FormLogic.OnSipShowing(sender, e);
		}

        /// <summary>
        /// Also raised when code changes the selected tab, as the Load handler does.
        /// </summary>
        protected void OnTabChanged(object sender, EventArgs e)
        {
            m_FormLogic.OnTabChanged();
        }

		/// <summary>
		/// Reached from the Actions menu's Connect item. The context menu's Connect calls the same
		/// logic method through its own handler.
		/// </summary>
		public void OnConnect(object sender, EventArgs e)
		{
			m_FormLogic.OnConnect();
		}
        protected void OnViewSpots(object sender, EventArgs e)
        {
            m_FormLogic.OnViewSpots(sender, e);
        }

		/// <summary>
		/// Receives the CancelEventArgs, so the logic can stop the form from closing.
		/// </summary>
		protected void OnClosing(object sender, CancelEventArgs e)
		{
            m_FormLogic.OnClosing(sender, e);
		}
        #endregion Event Handlers

        /// <summary>
        /// Forwards to the logic object, which sets the enabled and visible state of the buttons it
        /// was given.
        /// </summary>
        protected void UpdateButtons()
		{
			m_FormLogic.UpdateButtons();
		}

        private void OnSort(object sender, ColumnClickEventArgs e)
        {

        }
	}
}
