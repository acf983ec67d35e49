using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using TelteRexGuiLogic;

namespace PelnoDor
{
    public partial class TelteRexSmrtPhnFrm : System.Windows.Forms.Form
    {
        #region MainForm Members
        // Components
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu m_mainMenuTelteRex;
        private System.Windows.Forms.MenuItem m_MenuItemActions;
        private System.Windows.Forms.MenuItem m_RightSoftKey;
        private System.Windows.Forms.MenuItem m_MenuItemQuit;
        private System.Windows.Forms.MenuItem m_MenuItemClose;
        private System.Windows.Forms.MenuItem m_MenuItemAbout;
        private System.Windows.Forms.MenuItem m_MenuItmSprtrTop;
        private System.Windows.Forms.MenuItem m_menuItemInvite;
        private System.Windows.Forms.MenuItem m_MenuItmSprtrTopMdl;
        private System.Windows.Forms.MenuItem m_MenuItemRepair;
        private System.Windows.Forms.MenuItem m_MenuItmSprtrLowMdl;
        private System.Windows.Forms.MenuItem m_MenuItemShowOnly;
        private System.Windows.Forms.MenuItem m_MenuItemStrongAP;
        private System.Windows.Forms.MenuItem m_MenuItemFreeAP;
        private System.Windows.Forms.MenuItem m_MenuItemSortName;
        private System.Windows.Forms.MenuItem m_MenuItemStatusSort;
        private System.Windows.Forms.MenuItem m_MenuItemQualitySort;
        private System.Windows.Forms.MenuItem m_MenuItemNameSort;
        private System.Windows.Forms.MenuItem m_MenuItmVw;
        private System.Windows.Forms.MenuItem m_MenuItmHomeTab;
        private System.Windows.Forms.MenuItem m_MenuItmSpotsTab;
        private System.Windows.Forms.MenuItem m_MenuItmOptionsTab;
        private System.Windows.Forms.MenuItem m_MenuItmWiFiOnOff;
        private System.Windows.Forms.MenuItem m_MenuItmAutoManual;
        private System.Windows.Forms.MenuItem m_MenuItmRefresh;
        private System.Windows.Forms.MenuItem m_MenuItmSrvrOptions;
        private System.Windows.Forms.MenuItem m_MenuItmSrvrLogin;
        private System.Windows.Forms.MenuItem m_MenuItmSrvrAccept;
        private Panel m_PnlSrvrLogin;
        private TextBox m_TxtBxPswd;
        private Label m_LblPswd;
        private TextBox m_TxtBxUser;
        private Label m_LblUser;
        private Panel m_PnlTop;
        private Label m_LabelStatus;
        private PictureBox m_PicBoxSpotIcon;
        private System.Windows.Forms.MenuItem m_MenuItmRepairSep;
        private System.Windows.Forms.MenuItem m_MenuItemConnectAP;
        private System.Windows.Forms.MenuItem m_MenuItemEnterKey;
        SmrtPhnBtn m_LblAccept;
        SmrtPhnBtn m_LblLogin;
        TelteRexTabControl m_TabCtlMain;
        private ImageList m_APImgList;
        private ImageList m_APLargeImgList;
        Menu m_APListMenu;
        SmrtPhnInputPnl m_InputPanel;
        private Label m_MenuItmRefresh_Label;
        #endregion

        #region MainForm Methods
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.m_mainMenuTelteRex = new System.Windows.Forms.MainMenu();
            this.m_MenuItemActions = new System.Windows.Forms.MenuItem();
            this.m_MenuItemConnectAP = new System.Windows.Forms.MenuItem();
            this.m_MenuItemEnterKey = new System.Windows.Forms.MenuItem();
            this.m_MenuItmWiFiOnOff = new System.Windows.Forms.MenuItem();
            this.m_MenuItmAutoManual = new System.Windows.Forms.MenuItem();
            this.m_MenuItmRefresh = new System.Windows.Forms.MenuItem();
            this.m_MenuItmSrvrOptions = new System.Windows.Forms.MenuItem();
            this.m_MenuItmSrvrLogin = new System.Windows.Forms.MenuItem();
            this.m_MenuItmSrvrAccept = new System.Windows.Forms.MenuItem();
            this.m_RightSoftKey = new System.Windows.Forms.MenuItem();
            this.m_MenuItmHomeTab = new System.Windows.Forms.MenuItem();
            this.m_MenuItmSpotsTab = new System.Windows.Forms.MenuItem();
            this.m_MenuItmOptionsTab = new System.Windows.Forms.MenuItem();
            this.m_MenuItmSprtrLowMdl = new System.Windows.Forms.MenuItem();
            this.m_MenuItemSortName = new System.Windows.Forms.MenuItem();
            this.m_MenuItemStatusSort = new System.Windows.Forms.MenuItem();
            this.m_MenuItemQualitySort = new System.Windows.Forms.MenuItem();
            this.m_MenuItemNameSort = new System.Windows.Forms.MenuItem();
            this.m_MenuItemShowOnly = new System.Windows.Forms.MenuItem();
            this.m_MenuItemStrongAP = new System.Windows.Forms.MenuItem();
            this.m_MenuItemFreeAP = new System.Windows.Forms.MenuItem();
            this.m_MenuItmSprtrTopMdl = new System.Windows.Forms.MenuItem();
            this.m_menuItemInvite = new System.Windows.Forms.MenuItem();
            this.m_MenuItmVw = new System.Windows.Forms.MenuItem();
            this.m_MenuItemRepair = new System.Windows.Forms.MenuItem();
            this.m_MenuItmRepairSep = new System.Windows.Forms.MenuItem();
            this.m_MenuItemAbout = new System.Windows.Forms.MenuItem();
            this.m_MenuItmSprtrTop = new System.Windows.Forms.MenuItem();
            this.m_MenuItemClose = new System.Windows.Forms.MenuItem();
            this.m_MenuItemQuit = new System.Windows.Forms.MenuItem();
            this.m_PnlSrvrLogin = new System.Windows.Forms.Panel();
            this.m_LblAccept = new PelnoDor.SmrtPhnBtn();
            this.m_LblLogin = new PelnoDor.SmrtPhnBtn();
            this.m_TxtBxPswd = new System.Windows.Forms.TextBox();
            this.m_LblPswd = new System.Windows.Forms.Label();
            this.m_TxtBxUser = new System.Windows.Forms.TextBox();
            this.m_LblUser = new System.Windows.Forms.Label();
            this.m_PnlTop = new System.Windows.Forms.Panel();
            this.m_LabelStatus = new System.Windows.Forms.Label();
            this.m_PicBoxSpotIcon = new System.Windows.Forms.PictureBox();
            this.m_TabCtlMain = new PelnoDor.TelteRexTabControl();
            this.m_PnlSrvrLogin.SuspendLayout();
            this.m_PnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_mainMenuTelteRex
            // 
            this.m_mainMenuTelteRex.MenuItems.Add(this.m_MenuItemActions);
            this.m_mainMenuTelteRex.MenuItems.Add(this.m_RightSoftKey);
            // 
            // m_MenuItemActions
            // 
            this.m_MenuItemActions.MenuItems.Add(this.m_MenuItemConnectAP);
            this.m_MenuItemActions.MenuItems.Add(this.m_MenuItemEnterKey);
            this.m_MenuItemActions.MenuItems.Add(this.m_MenuItmWiFiOnOff);
            this.m_MenuItemActions.MenuItems.Add(this.m_MenuItmAutoManual);
            this.m_MenuItemActions.MenuItems.Add(this.m_MenuItmRefresh);
            this.m_MenuItemActions.MenuItems.Add(this.m_MenuItmSrvrOptions);
            this.m_MenuItemActions.Text = "Actions";
            // 
            // m_MenuItemConnectAP
            // 
            this.m_MenuItemConnectAP.Text = "Connect";
            // 
            // m_MenuItemEnterKey
            // 
            this.m_MenuItemEnterKey.Text = "Enter Key";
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
            // m_RightSoftKey
            // 
            this.m_RightSoftKey.MenuItems.Add(this.m_MenuItmHomeTab);
            this.m_RightSoftKey.MenuItems.Add(this.m_MenuItmSpotsTab);
            this.m_RightSoftKey.MenuItems.Add(this.m_MenuItmOptionsTab);
            this.m_RightSoftKey.MenuItems.Add(this.m_MenuItmSprtrLowMdl);
            this.m_RightSoftKey.MenuItems.Add(this.m_MenuItemSortName);
            this.m_RightSoftKey.MenuItems.Add(this.m_MenuItemShowOnly);
            this.m_RightSoftKey.MenuItems.Add(this.m_MenuItmSprtrTopMdl);
            this.m_RightSoftKey.MenuItems.Add(this.m_menuItemInvite);
            this.m_RightSoftKey.MenuItems.Add(this.m_MenuItmVw);
            this.m_RightSoftKey.Text = "Menu";
            // 
            // m_MenuItmHomeTab
            // 
            this.m_MenuItmHomeTab.Text = "Home View";
            // 
            // m_MenuItmSpotsTab
            // 
            this.m_MenuItmSpotsTab.Checked = true;
            this.m_MenuItmSpotsTab.Text = "Spots View";
            // 
            // m_MenuItmOptionsTab
            // 
            this.m_MenuItmOptionsTab.Text = "Options View";
            // 
            // m_MenuItmSprtrLowMdl
            // 
            this.m_MenuItmSprtrLowMdl.Text = "-";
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
            // m_MenuItmSprtrTopMdl
            // 
            this.m_MenuItmSprtrTopMdl.Text = "-";
            // 
            // m_menuItemInvite
            // 
            this.m_menuItemInvite.Text = "Invite";
            // 
            // m_MenuItmVw
            // 
            this.m_MenuItmVw.MenuItems.Add(this.m_MenuItemRepair);
            this.m_MenuItmVw.MenuItems.Add(this.m_MenuItmRepairSep);
            this.m_MenuItmVw.MenuItems.Add(this.m_MenuItemAbout);
            this.m_MenuItmVw.MenuItems.Add(this.m_MenuItmSprtrTop);
            this.m_MenuItmVw.MenuItems.Add(this.m_MenuItemClose);
            this.m_MenuItmVw.MenuItems.Add(this.m_MenuItemQuit);
            this.m_MenuItmVw.Text = "More";
            // 
            // m_MenuItemRepair
            // 
            this.m_MenuItemRepair.Text = "Repair WiFi";
            // 
            // m_MenuItmRepairSep
            // 
            this.m_MenuItmRepairSep.Text = "-";
            // 
            // m_MenuItemAbout
            // 
            this.m_MenuItemAbout.Text = "About";
            // 
            // m_MenuItmSprtrTop
            // 
            this.m_MenuItmSprtrTop.Text = "-";
            // 
            // m_MenuItemClose
            // 
            this.m_MenuItemClose.Text = "Close";
            // 
            // m_MenuItemQuit
            // 
            this.m_MenuItemQuit.Text = "Quit";
            // 
            // m_PnlSrvrLogin
            // 
            this.m_PnlSrvrLogin.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_PnlSrvrLogin.Controls.Add(this.m_LblAccept);
            this.m_PnlSrvrLogin.Controls.Add(this.m_LblLogin);
            this.m_PnlSrvrLogin.Controls.Add(this.m_TxtBxPswd);
            this.m_PnlSrvrLogin.Controls.Add(this.m_LblPswd);
            this.m_PnlSrvrLogin.Controls.Add(this.m_TxtBxUser);
            this.m_PnlSrvrLogin.Controls.Add(this.m_LblUser);
            this.m_PnlSrvrLogin.Location = new System.Drawing.Point(0, 19);
            this.m_PnlSrvrLogin.Name = "m_PnlSrvrLogin";
            this.m_PnlSrvrLogin.Size = new System.Drawing.Size(180, 59);
            this.m_PnlSrvrLogin.Visible = false;
            // 
            // m_LblAccept
            // 
            this.m_LblAccept.Location = new System.Drawing.Point(124, 41);
            this.m_LblAccept.Name = "m_LblAccept";
            this.m_LblAccept.Size = new System.Drawing.Size(44, 22);
            this.m_LblAccept.TabIndex = 68;
            this.m_LblAccept.Text = "Login";
            // 
            // m_LblLogin
            // 
            this.m_LblLogin.Location = new System.Drawing.Point(70, 41);
            this.m_LblLogin.Name = "m_LblLogin";
            this.m_LblLogin.Size = new System.Drawing.Size(48, 22);
            this.m_LblLogin.TabIndex = 67;
            this.m_LblLogin.Text = "Cancel";
            // 
            // m_TxtBxPswd
            // 
            this.m_TxtBxPswd.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_TxtBxPswd.Location = new System.Drawing.Point(63, 23);
            this.m_TxtBxPswd.Name = "m_TxtBxPswd";
            this.m_TxtBxPswd.PasswordChar = '*';
            this.m_TxtBxPswd.Size = new System.Drawing.Size(113, 19);
            this.m_TxtBxPswd.TabIndex = 66;
            // 
            // m_LblPswd
            // 
            this.m_LblPswd.Location = new System.Drawing.Point(5, 23);
            this.m_LblPswd.Name = "m_LblPswd";
            this.m_LblPswd.Size = new System.Drawing.Size(65, 20);
            this.m_LblPswd.Text = "Password:";
            // 
            // m_TxtBxUser
            // 
            this.m_TxtBxUser.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_TxtBxUser.Location = new System.Drawing.Point(63, 2);
            this.m_TxtBxUser.Name = "m_TxtBxUser";
            this.m_TxtBxUser.Size = new System.Drawing.Size(113, 19);
            this.m_TxtBxUser.TabIndex = 65;
            // 
            // m_LblUser
            // 
            this.m_LblUser.Location = new System.Drawing.Point(5, 2);
            this.m_LblUser.Name = "m_LblUser";
            this.m_LblUser.Size = new System.Drawing.Size(65, 20);
            this.m_LblUser.Text = "User:";
            // 
            // m_PnlTop
            // 
            this.m_PnlTop.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.m_PnlTop.Controls.Add(this.m_LabelStatus);
            this.m_PnlTop.Controls.Add(this.m_PicBoxSpotIcon);
            this.m_PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PnlTop.Location = new System.Drawing.Point(0, 0);
            this.m_PnlTop.Name = "m_PnlTop";
            this.m_PnlTop.Size = new System.Drawing.Size(180, 17);
            // 
            // m_LabelStatus
            // 
            this.m_LabelStatus.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.m_LabelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelStatus.Location = new System.Drawing.Point(16, 0);
            this.m_LabelStatus.Name = "m_LabelStatus";
            this.m_LabelStatus.Size = new System.Drawing.Size(164, 17);
            this.m_LabelStatus.Text = "Home Tab";
            // 
            // m_PicBoxSpotIcon
            // 
            this.m_PicBoxSpotIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PicBoxSpotIcon.Location = new System.Drawing.Point(0, 0);
            this.m_PicBoxSpotIcon.Name = "m_PicBoxSpotIcon";
            this.m_PicBoxSpotIcon.Size = new System.Drawing.Size(16, 17);
            this.m_PicBoxSpotIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // m_TabCtlMain
            // 
            this.m_TabCtlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabCtlMain.Location = new System.Drawing.Point(0, 17);
            this.m_TabCtlMain.Name = "m_TabCtlMain";
            this.m_TabCtlMain.Size = new System.Drawing.Size(180, 156);
            this.m_TabCtlMain.TabIndex = 0;
            // 
            // TelteRexSmrtPhnFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(176, 173);
            this.Controls.Add(this.m_PnlSrvrLogin);
            this.Controls.Add(this.m_TabCtlMain);
            this.Controls.Add(this.m_PnlTop);
            this.Menu = this.m_mainMenuTelteRex;
            this.Name = "TelteRexSmrtPhnFrm";
            this.Text = "TelteRex";
            this.m_PnlSrvrLogin.ResumeLayout(false);
            this.m_PnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
