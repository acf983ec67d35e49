/*
 * Builds the phone form's three tab pages and hands nearly every control, menu item and the form
 * itself to one TelteRexFormLogic instance, which holds the behaviour. The constructor creates the
 * pages, puts them in the tab control, builds the logic object, lets it initialise the form, and
 * only then wires control events. Almost every event handler below just forwards to the logic
 * object. Two jobs stay in this class: switching tabs from the menu, and keeping the check marks
 * on the tab menu items in step with the visible page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using TelteRexGuiLogic;

namespace PelnoDor
{
    public partial class TelteRexSmrtPhnFrm : System.Windows.Forms.Form
    {
        #region Controls members
        /// <summary>
        /// Tab menu items, kept in the same order as the pages in m_TabCtlMain, so a list index
        /// equals a tab index.
        /// </summary>
        private List<System.Windows.Forms.MenuItem> m_TabsMenusLst;

        private HomeTab m_HomeTb;
        private SpotsTab m_SpotsTb;
        private OptionsTab m_OptionsTb;
        #endregion

        /// <summary>
        /// Receives every control through its constructor; every handler wired below forwards to
        /// it, so it must exist before SetEventsHandlers runs.
        /// </summary>
        private TelteRexFormLogic m_FormLogic;

        public TelteRexSmrtPhnFrm()
        {
            InitializeComponent();

            // Tabs controls
            m_HomeTb = new HomeTab();
            m_SpotsTb = new SpotsTab();
            m_OptionsTb = new OptionsTab();

            m_HomeTb.Dock = DockStyle.Fill;
            m_SpotsTb.Dock = DockStyle.Fill;
            m_OptionsTb.Dock = DockStyle.Fill;

            // The order of adding fixes the tab indices: Home is 0, Spots 1 and Options 2.
            // MenuItmTab_Click and m_TabsMenusLst both rely on this order.
            m_TabCtlMain.Controls.Add(m_HomeTb);
            m_TabCtlMain.Controls.Add(m_SpotsTb);
            m_TabCtlMain.Controls.Add(m_OptionsTb);

            // This is set before the check-mark handler is attached, so no menu update runs here.
            // The Spots menu item starts checked because the designer sets it, and the setter
            // leaves only the Spots page visible.
            m_TabCtlMain.SelectedIndex = 1; //SpotsTab
            m_TabCtlMain.SelectedIdxChangedEvnt += new SelectedIdxChangedDlgt(m_TabCtlMain_SelectedIdxChangedEvnt);

            // Add all MenuItems tabs
            m_TabsMenusLst = new List<System.Windows.Forms.MenuItem>();
            m_TabsMenusLst.Add(m_MenuItmHomeTab);
            m_TabsMenusLst.Add(m_MenuItmSpotsTab);
            m_TabsMenusLst.Add(m_MenuItmOptionsTab);

            m_MenuItmHomeTab.Click += new EventHandler(MenuItmTab_Click);
            m_MenuItmSpotsTab.Click += new EventHandler(MenuItmTab_Click);
            m_MenuItmOptionsTab.Click += new EventHandler(MenuItmTab_Click);

            // These objects must exist before the TelteRexFormLogic constructor receives them.
            // Creating them after that call would hand it null references.
            m_APImgList = new System.Windows.Forms.ImageList();
            m_APLargeImgList = new System.Windows.Forms.ImageList();
            m_APListMenu = new System.Windows.Forms.MenuItem();
            m_InputPanel = new SmrtPhnInputPnl();
            m_MenuItmRefresh_Label = new Label();

            // Many arguments share a type (MenuItem, Label, PictureBox), so swapping two of them
            // still compiles but hands the logic the wrong control.
            m_FormLogic = new TelteRexFormLogic(
                m_APListMenu, m_HomeTb.PictureBoxWorkBitMap, m_HomeTb.LabelTotalAP, m_HomeTb.LabelSignal, m_LabelStatus,
                m_PicBoxSpotIcon, m_HomeTb.PicBoxSlider, m_HomeTb.PicBoxWiFiOnOff, m_MenuItemRepair, m_APImgList, m_SpotsTb.APListView, m_OptionsTb.CheckBoxGPS, m_APLargeImgList, m_HomeTb.PicBoxAutoManual,
                m_TxtBxPswd, m_TxtBxUser, m_LblAccept, m_LblLogin, m_PnlSrvrLogin, m_TabCtlMain, m_MenuItemActions, m_MenuItmRefresh_Label, m_MenuItemNameSort, m_MenuItemStatusSort, m_MenuItemQualitySort,
                m_OptionsTb.CheckBoxSounds, m_mainMenuTelteRex, m_RightSoftKey, m_HomeTb.LabelSrvrData, m_MenuItmWiFiOnOff, m_MenuItmAutoManual, m_MenuItmSrvrLogin, m_MenuItmSrvrAccept, m_MenuItmRefresh,
                m_MenuItemConnectAP, m_MenuItemEnterKey, m_HomeTb.LabelViewSpots, 
                m_InputPanel, m_OptionsTb.RdBtnTurnWiFiOn, m_OptionsTb.RdBtnAskConfirm, m_OptionsTb.RdBtnDoNothing,
                m_MenuItemStrongAP, m_MenuItemFreeAP, new SmrtPhnDlgFactory(), this
                );

            // InitializeForm runs before SetEventsHandlers, so any control changes it makes do not
            // reach the forwarding handlers.
            m_FormLogic.InitializeForm();

            SetEventsHandlers();
        }

        /// <summary>
        /// Maps each tab menu item to its page index. The tab control's setter then raises
        /// SelectedIdxChangedEvnt, which updates the check marks and notifies the logic. Any other
        /// sender is ignored.
        /// </summary>
        void MenuItmTab_Click(object sender, EventArgs e)
        {
            if (sender == m_MenuItmHomeTab)
            {
                m_TabCtlMain.SelectedIndex = 0;
            }
            else if (sender == m_MenuItmSpotsTab)
            {
                m_TabCtlMain.SelectedIndex = 1;
            }
            else if (sender == m_MenuItmOptionsTab)
            {
                m_TabCtlMain.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// when user changed tab we need to change checking of tabs menus
        /// </summary>
        /// <param name="idx"></param>
        void m_TabCtlMain_SelectedIdxChangedEvnt(int idx)
        {
            // Only the item at idx ends up checked. An idx outside 0 to 2 clears all three.
            for (int i = 0; i < m_TabsMenusLst.Count; i++)
            {
                if (i == idx)
                    m_TabsMenusLst[i].Checked = true;
                else
                    m_TabsMenusLst[i].Checked = false;
            }
        }

        #region other's events handlers
        void SetEventsHandlers()
        {
            // Home Tab Events
            //----------------
            m_HomeTb.PicBoxWiFiOnOff.Click += new EventHandler(WiFiOnOff_Click);
            m_HomeTb.PicBoxAutoManual.Click += new EventHandler(AutoManual_Click);
            m_HomeTb.PicBoxSlider.MouseDown += new MouseEventHandler(m_PicBoxSlider_MouseDown);

            // OptionsTab
            m_OptionsTb.RdBtnAskConfirm.CheckStateChanged += new EventHandler(OnRadioBtnStrtup_Click);

            // Login Events
            //-------------
            m_TxtBxPswd.GotFocus += new EventHandler(UserOrPswdTextBox_GotFocus);
            m_TxtBxPswd.LostFocus += new EventHandler(UserOrPswdTextBox_LostFocus);
            m_TxtBxPswd.TextChanged += new EventHandler(UserOrPswdTextBox_TextChanged);

            m_TxtBxUser.TextChanged += new EventHandler(UserOrPswdTextBox_TextChanged);
            m_TxtBxUser.LostFocus += new EventHandler(UserOrPswdTextBox_LostFocus);
            m_TxtBxUser.GotFocus += new EventHandler(UserOrPswdTextBox_GotFocus);

            // Accept Events
            //-------------
            m_MenuItmSrvrAccept.Click += new EventHandler(Accept_Click);

            // Options General Events
            //---------------
            m_OptionsTb.RdBtnTurnWiFiOn.CheckStateChanged += new EventHandler(OnRadioBtnStrtup_Click);
            m_OptionsTb.CheckBoxGPS.CheckStateChanged += new EventHandler(m_CheckBoxGPS_CheckStateChanged);
            m_OptionsTb.CheckBoxSounds.CheckStateChanged += new EventHandler(m_CheckBoxSounds_CheckStateChanged);

            m_MenuItmWiFiOnOff.Click += new EventHandler(WiFiOnOff_Click);
            m_MenuItmAutoManual.Click += new EventHandler(AutoManual_Click);
            m_MenuItmSrvrLogin.Click += new EventHandler(Login_Click);
            m_MenuItmRefresh.Click += new EventHandler(Refresh_Click);

            // Events for general controls and form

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

            // This is the second subscriber to this event, after the one added in the constructor.
            // Multicast delegates run in the order they were added, so the menu check marks are
            // updated before the logic's OnTabChanged runs.
            m_TabCtlMain.SelectedIdxChangedEvnt += new SelectedIdxChangedDlgt(OnTabChanged);

            m_HomeTb.LabelViewSpots.Click += new EventHandler(OnViewSpots);
            // ColumnClickEventArgs derives from EventArgs, so OnSort also fits this handler type.
            // The logic gets the list view as sender and the column arguments unchanged.
            m_SpotsTb.APListView.ColumnClick += new ColumnClickEventHandler(OnSort);

            // Passing the CancelEventArgs through lets the logic stop the form from closing by
            // setting e.Cancel.
            this.Closing += new CancelEventHandler(TelteRexSmrtPhnFrm_Closing);
            this.KeyDown += new KeyEventHandler(TelteRexSmrtPhnFrm_KeyDown);

            m_SpotsTb.APListView.KeyDown += new KeyEventHandler(APListView_KeyDown);
        }

        void APListView_KeyDown(object sender, KeyEventArgs e)
        {
            // The Select key on the spot list makes the same connect call as the Actions menu's
            // Connect item.
            if (e.KeyData == Keys.Select)
            {
                m_FormLogic.OnConnect();
            }
        }

        void TelteRexSmrtPhnFrm_KeyDown(object sender, KeyEventArgs e)
        {
            m_FormLogic.OnKeyDown(sender, e);
        }

        void TelteRexSmrtPhnFrm_Closing(object sender, CancelEventArgs e)
        {
            m_FormLogic.OnClosing(sender, e);
        }

        void m_menuItemInvite_Click(object sender, EventArgs e)
        {
            // Goes to a static helper instead of the logic object.
            Util.Globals.SendInviteSms();
        }

        void m_CheckBoxSounds_CheckStateChanged(object sender, EventArgs e)
        {
            m_FormLogic.OnCheckBoxSoundsClick();
        }

        void m_CheckBoxGPS_CheckStateChanged(object sender, EventArgs e)
        {
            m_FormLogic.OnCheckBoxGPSClick();
        }

        void Accept_Click(object sender, EventArgs e)
        {
            m_FormLogic.BtnAccept_Click();
        }

        void UserOrPswdTextBox_TextChanged(object sender, EventArgs e)
        {
            m_FormLogic.UserOrPswdTextBoxTextChanged();
        }

        void UserOrPswdTextBox_LostFocus(object sender, EventArgs e)
        {
            m_FormLogic.UserOrPswdTextBoxLostFocus();
        }

        void UserOrPswdTextBox_GotFocus(object sender, EventArgs e)
        {
            m_FormLogic.UserOrPswdTextBoxGotFocus();
        }

        void Login_Click(object sender, EventArgs e)
        {
            m_FormLogic.OnLogin();
        }

        void OnRadioBtnStrtup_Click(object sender, EventArgs e)
        {
            m_FormLogic.OnRadioBtnStrtupClick();
        }

        void AutoManual_Click(object sender, EventArgs e)
        {
            m_FormLogic.OnAutoManual();
        }

        void WiFiOnOff_Click(object sender, EventArgs e)
        {
            m_FormLogic.OnWiFiOnOff();
        }

        void Refresh_Click(object sender, EventArgs e)
        {
            m_FormLogic.OnRefresh();
        }

        void m_PicBoxSlider_MouseDown(object sender, MouseEventArgs e)
        {
            // Splits the slider's width into three equal zones and turns the tap's x position,
            // which is relative to the slider, into a zone number. With a width of 90 each zone is
            // 30 wide, so a tap at x=45 gives 45/30 = 1. The width is read from the slider held by
            // TelteRexFormLogic.UnqInst.
            int WidthOf1State = TelteRexFormLogic.UnqInst.PicBoxSlider.Bounds.Width / 3;
            m_FormLogic.SliderPowerValueChanged(e.X / WidthOf1State);
        }
        #endregion

        #region Logic layer forwarding functions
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

        protected void OnKeyDown(object sender, KeyEventArgs e)
        {
            m_FormLogic.OnKeyDown(sender, e);
        }

        protected void OnSipShowing(object sender, EventArgs e)
        {
            m_FormLogic.OnSipShowing(sender, e);
        }

        /// <summary>
        /// The new index is dropped here, because the logic's OnTabChanged takes no argument.
        /// </summary>
        protected void OnTabChanged(int idx)
        {
            m_FormLogic.OnTabChanged();
        }

        public void OnConnect(object sender, EventArgs e)
        {
            m_FormLogic.OnConnect();
        }

        protected void OnViewSpots(object sender, EventArgs e)
        {
            m_FormLogic.OnViewSpots(sender, e);
        }
        protected void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_FormLogic.OnClosing(sender, e);
        }
        protected void UpdateButtons()
        {
            m_FormLogic.UpdateButtons();
        }
        #endregion
    }
}
