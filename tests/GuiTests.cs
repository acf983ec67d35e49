/*
 * Drives the Pocket PC and smartphone windows of the user program, each test inside a Service
 * built from a text list of the adapter and spots and disposed at the end. Controls are reached by
 * their private field names through Gui, and the checks read labels, list rows, menu states, the
 * Service's Info, the registry and the text files written to the data folder. Most tests first
 * wait until the window reports Cafe joined, then change a setting or act on a spot and pump
 * messages until the window or the service shows the result.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MeldeNia;
using PelnoDor;
using Util;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The user's window in each form, with the service and the server stand-in running.
    /// </summary>
    [Collection("Install folder")]
    public class GuiTests
    {
        /// <summary>
        /// Waits, up to the 20 seconds of Gui.Shows, for the status label to report Cafe joined, so
        /// each test starts from the same connected state.
        /// </summary>
        private static TelteRexPPCForm OpenPPC()
        {
            TelteRexPPCForm Form = new TelteRexPPCForm();
            Form.Show();
            Gui.Shows(Gui.Get<Label>(Form, "m_LabelStatus"), "Connected to Cafe");
            return Form;
        }

        private static T Ctl<T>(object _Form, string _Name)
        {
            return Gui.Get<T>(_Form, _Name);
        }

        #region Pocket PC
        [Fact]
        public void WindowOpensOnTheServiceStateAndFollowsIt()
        {
            using (Service Svc = new Service(Service.Devices, true))
            {
                TelteRexPPCForm Form = OpenPPC();
                ListView List = Ctl<ListView>(Form, "m_APListView");
                // Tab 1 is the one the view-spots link switches to in the About test; the window
                // opens there.
                Assert.Equal(1, Ctl<TabControl>(Form, "m_TabControl").SelectedIndex);
                // Rows come in status order: the joined spot, then open, then locked.
                Assert.Equal("Cafe:Connected Station:Open Home:Locked", Gui.Spots(List));
                Assert.Contains("Connected to Cafe, signal Strong", Ctl<Label>(Form, "m_LabelSignal").Text);
                // The lists and totals of the round come with the scan that follows the join.
                Gui.Shows(Ctl<Label>(Form, "m_LabelTotalAP"), "3 spots, 2 open, 1 locked, 1 online");
                // The first row, the joined Cafe, shows image 1.
                Assert.Equal((int)1, List.Items[0].ImageIndex);
                Gui.Shows(Ctl<Label>(Form, "m_LabelSrvrData"), "1 TelteRex users on this spot");

                // Adds a fourth spot line to the device list; a later scan must bring it into the
                // list and the totals.
                Svc.WriteDevices(Service.Devices + "ap Park 00-11-22-33-44-99 -80 open internet\n");
                Assert.True(Gui.Pump(delegate { return List.Items.Count == 4; }, 10000));
                Assert.Contains("4 spots", Ctl<Label>(Form, "m_LabelTotalAP").Text);
                Form.Close();
            }
        }

        [Fact]
        public void AutoRoundThatJoinsNothingEndsOnItsOutcome()
        {
            // Neither spot ends up joined in this round: Office is locked, and Garage, at -85, is
            // open but has no internet.
            using (Service Svc = new Service("adapter WLAN7 00-1A-2B-3C-4D-5E\nap Office 00-21-22-23-24-26 -58 locked hunter2 internet\n" +
                "ap Garage 00-21-22-23-24-28 -85 open none\n", false))
            {
                TelteRexPPCForm Form = new TelteRexPPCForm();
                Form.Show();
                Label Status = Ctl<Label>(Form, "m_LabelStatus");
                Gui.Shows(Status, "No spot could be joined");
                // The round's last event, SeekModeDone, takes the work picture away.
                Assert.True(Gui.Pump(delegate { return Ctl<PictureBox>(Form, "m_pictureBoxWorkBitMap").Image == null; }, 10000));
                // The outcome text is still there after the round's last event, so nothing later
                // overwrote it.
                Assert.Equal("No spot could be joined", Status.Text);
                Form.Close();
            }
        }

        [Fact]
        public void WiFiModePowerRepairAndRefreshByPictureAndMenu()
        {
            using (Service Svc = new Service(Service.Devices, true))
            {
                TelteRexPPCForm Form = OpenPPC();
                PictureBox WiFi = Ctl<PictureBox>(Form, "m_PicBoxWiFiOnOff");
                System.Drawing.Image OnImage = WiFi.Image;
                // Clicking the picture turns Wi-Fi off in the service; while off, the menu offers
                // turning it on and Repair is disabled.
                Gui.Click(WiFi);
                Gui.Shows(Ctl<Label>(Form, "m_LabelStatus"), "Wi-Fi is off");
                Assert.False(Svc.Info.WiFiOn);
                Assert.NotSame(OnImage, WiFi.Image);
                Assert.Equal("Turn Wi-Fi On", Ctl<MenuItem>(Form, "m_MenuItmWiFiOnOff").Text);
                Assert.False(Ctl<MenuItem>(Form, "m_MenuItemRepair").Enabled);
                Ctl<MenuItem>(Form, "m_MenuItmWiFiOnOff").PerformClick();
                Gui.Shows(Ctl<Label>(Form, "m_LabelStatus"), "Connected to Cafe");
                // Back on, the picture is the very same Image object as before, not a new one.
                Assert.Same(OnImage, WiFi.Image);

                // The picture switches to manual mode, after which the menu item offers Auto Mode;
                // its click switches back.
                Gui.Click(Ctl<PictureBox>(Form, "m_PicBoxAutoManual"));
                Assert.True(Gui.Pump(delegate { return Svc.Info.ManualState; }, 15000));
                Assert.True(Gui.Pump(delegate { return Ctl<MenuItem>(Form, "m_MenuItmAutoManual").Text == "Auto Mode"; }, 15000));
                Ctl<MenuItem>(Form, "m_MenuItmAutoManual").PerformClick();
                Assert.True(Gui.Pump(delegate { return Svc.Info.AutoState; }, 15000));

                // The slider's right third is the third power mode.
                Gui.Raise(Ctl<PictureBox>(Form, "m_PicBoxSlider"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 230, 5, 0));
                // The third mode is stored as 2; the 1 passed is only the default when the value
                // is missing.
                Assert.Equal(2, (int)Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\PelbeVik").GetValue("ModeOfOperation", 1));

                Ctl<MenuItem>(Form, "m_MenuItemRepair").PerformClick();
                Ctl<MenuItem>(Form, "m_MenuItmRefresh").PerformClick();
                // Each action reaches the service, whose log must show the request; the two are
                // awaited separately, so their order is not checked.
                Assert.True(Gui.Pump(delegate { return File.ReadAllText(Globals.TelteRexDataPath("ServiceLog.txt")).Contains("Request Restart"); }, 10000));
                Assert.True(Gui.Pump(delegate { return File.ReadAllText(Globals.TelteRexDataPath("ServiceLog.txt")).Contains("Request RepairWiFi"); }, 10000));
                Form.Close();
            }
        }

        [Fact]
        public void SpotsSortFilterConnectDisconnectAndEnterKey()
        {
            using (Service Svc = new Service(Service.Devices, true))
            {
                TelteRexPPCForm Form = OpenPPC();
                ListView List = Ctl<ListView>(Form, "m_APListView");
                Ctl<MenuItem>(Form, "m_MenuItemNameSort").PerformClick();
                // Name and quality sorts give the same order here; status sort puts the joined
                // spot first, then open, then locked.
                Assert.Equal("Cafe:Connected Home:Locked Station:Open", Gui.Spots(List));
                Ctl<MenuItem>(Form, "m_MenuItemQualitySort").PerformClick();
                Assert.Equal("Cafe:Connected Home:Locked Station:Open", Gui.Spots(List));
                Ctl<MenuItem>(Form, "m_MenuItemStatusSort").PerformClick();
                Assert.Equal("Cafe:Connected Station:Open Home:Locked", Gui.Spots(List));
                // The strong-spot filter drops Station, the free filter then also drops the locked
                // Home; a second click on each turns it off again.
                Ctl<MenuItem>(Form, "m_MenuItemStrongAP").PerformClick();
                Assert.Equal("Cafe:Connected Home:Locked", Gui.Spots(List));
                Ctl<MenuItem>(Form, "m_MenuItemFreeAP").PerformClick();
                Assert.Equal("Cafe:Connected", Gui.Spots(List));
                Ctl<MenuItem>(Form, "m_MenuItemStrongAP").PerformClick();
                Ctl<MenuItem>(Form, "m_MenuItemFreeAP").PerformClick();

                // Connect and Disconnect, through the context menu.
                Label Status = Ctl<Label>(Form, "m_LabelStatus");
                // Opening the Actions menu leaves the joined spot alone.
                Gui.SelectSpot(List, "Cafe");
                // The label is cleared so any text it gains must come from the Actions click.
                Status.Text = string.Empty;
                Ctl<MenuItem>(Form, "m_MenuItemActions").PerformClick();
                Assert.Equal(string.Empty, Status.Text);
                // Leaves auto mode before the spots are joined by hand.
                Ctl<MenuItem>(Form, "m_MenuItmAutoManual").PerformClick();
                Gui.SelectSpot(List, "Station");
                ContextMenu Context = Ctl<ContextMenu>(Form, "m_APListMenu");
                // Raising Popup lets the context menu set its items for the selected spot: Connect
                // for an open spot not joined, with Enter Key disabled.
                Gui.Raise(Context, "OnPopup", EventArgs.Empty);
                Assert.Equal("Connect", Ctl<MenuItem>(Form, "m_CntxtMenuItmConnect").Text);
                Assert.False(Ctl<MenuItem>(Form, "m_CntxtMenuItmEnterKey").Enabled);
                Ctl<MenuItem>(Form, "m_CntxtMenuItmConnect").PerformClick();
                Gui.Shows(Status, "Connected to Station");
                Gui.SelectSpot(List, "Station");
                // For the joined spot the main menu's item reads Disconnect instead.
                Assert.Equal("Disconnect", Ctl<MenuItem>(Form, "m_MenuItemConnectAP").Text);
                Ctl<MenuItem>(Form, "m_MenuItemConnectAP").PerformClick();
                Gui.Shows(Status, "Disconnected");

                // A key for the locked spot: wrong, empty, then right.
                string[] Keys = { "wrong", "", "secret" };
                string[] Said = { "Could not connect to Home", "Could not connect to Home", "Connected to Home" };
                for (int i = 0; i < Keys.Length; i++)
                {
                    // Key is declared inside the loop so each anonymous method keeps its own
                    // value; one declared outside would be shared by all three.
                    string Key = Keys[i];
                    Gui.SelectSpot(List, "Home");
                    Assert.True(Ctl<MenuItem>(Form, "m_MenuItemEnterKey").Enabled);
                    // The answer is armed before the click, because a modal dialog keeps the click
                    // from returning until the dialog is closed.
                    Gui.Answer(typeof(TelteRexPPCForm).Assembly.GetType("MeldeNia.EditBoxForm"), delegate (Form Dlg)
                    {
                        Assert.Equal("Enter key for: Home", Dlg.Text);
                        Ctl<TextBox>(Dlg, "EditTextBox").Text = Key;
                        Ctl<Button>(Dlg, "OKButton").PerformClick();
                    });
                    // Cleared so the next Shows waits for this round's outcome, not the last
                    // one's.
                    Status.Text = string.Empty;
                    Ctl<MenuItem>(Form, "m_MenuItemEnterKey").PerformClick();
                    Gui.Shows(Status, Said[i]);
                }
                // Wrong and empty keys are refused; after the right one the row itself must turn
                // Connected.
                Assert.True(Gui.Pump(delegate { return Gui.Spots(List).Contains("Home:Connected"); }, 15000));
                Form.Close();
            }
        }

        [Fact]
        public void ServerLoginRightWrongGuestAndCancel()
        {
            using (Service Svc = new Service(Service.Devices, true))
            {
                TelteRexPPCForm Form = OpenPPC();
                Panel LoginPanel = Ctl<Panel>(Form, "m_PnlSrvrLogin");
                Label Server = Ctl<Label>(Form, "m_LabelSrvrData");
                MenuItem Login = Ctl<MenuItem>(Form, "m_MenuItmSrvrLogin");
                MenuItem Accept = Ctl<MenuItem>(Form, "m_MenuItmSrvrAccept");

                Login.PerformClick();
                Assert.True(LoginPanel.Visible);
                // With the panel just opened and its fields untouched, the accept item reads
                // Cancel and only hides the panel.
                Assert.Equal("Cancel", Accept.Text);
                Accept.PerformClick();
                Assert.False(LoginPanel.Visible);

                string[] Users = { "dana", "dana", "nobody", "" };
                string[] Passwords = { "pass1", "nope", "x", "" };
                string[] Said = { "Logged in as dana", "wrong password", "unknown user", "Logged in as guest" };
                for (int i = 0; i < Users.Length; i++)
                {
                    Login.PerformClick();
                    Ctl<TextBox>(Form, "m_TxtBxUser").Text = Users[i];
                    Ctl<TextBox>(Form, "m_TxtBxPswd").Text = Passwords[i];
                    // Named users go through the menu item; the empty case uses the panel's
                    // button, and with no name and no password the server answers as guest.
                    if (Users[i].Length > 0)
                        Accept.PerformClick();
                    else
                        Ctl<Button>(Form, "m_BtnAccept").PerformClick();
                    Assert.False(LoginPanel.Visible);
                    Gui.Shows(Server, Said[i]);
                }
                Form.Close();
            }
        }

        [Fact]
        public void OptionsAreKeptAndAppliedAtTheNextStart()
        {
            using (Service Svc = new Service(Service.Devices + "gps 32.5 34.25\n", true))
            {
                TelteRexPPCForm Form = OpenPPC();
                // One click each turns Sounds off and GPS on, as the next start shows; with GPS on
                // the service logs the fix given in the device list.
                Gui.Click(Ctl<CheckBox>(Form, "m_CheckBoxSounds"));
                Gui.Click(Ctl<CheckBox>(Form, "m_CheckBoxGPS"));
                Assert.True(Gui.Pump(delegate { return File.ReadAllText(Globals.TelteRexDataPath("ServiceLog.txt")).Contains("GPS fix 32.5 34.25"); }, 10000));
                // The chosen start action is to turn Wi-Fi on, and Close, unlike Quit, leaves the
                // service running.
                Gui.Click(Ctl<RadioButton>(Form, "m_rdBtnTurnWiFiOn"));
                Ctl<MenuItem>(Form, "m_MenuItmWiFiOnOff").PerformClick();
                Assert.True(Gui.Pump(delegate { return !Svc.Info.WiFiOn; }, 10000));
                Ctl<MenuItem>(Form, "m_MenuItemClose").PerformClick();

                // The next start turns the Wi-Fi on, and shows the options as they were left.
                Form = OpenPPC();
                Assert.True(Svc.Info.WiFiOn);
                Assert.False(Ctl<CheckBox>(Form, "m_CheckBoxSounds").Checked);
                Assert.True(Ctl<CheckBox>(Form, "m_CheckBoxGPS").Checked);
                Assert.True(Ctl<RadioButton>(Form, "m_rdBtnTurnWiFiOn").Checked);
                Gui.Click(Ctl<RadioButton>(Form, "m_rdBtnDoNothing"));
                Gui.Click(Ctl<CheckBox>(Form, "m_CheckBoxGPS"));
                Ctl<MenuItem>(Form, "m_MenuItmWiFiOnOff").PerformClick();
                Assert.True(Gui.Pump(delegate { return !Svc.Info.WiFiOn; }, 10000));
                Ctl<MenuItem>(Form, "m_MenuItemClose").PerformClick();

                // OpenPPC is not used here: with Do Nothing chosen and Wi-Fi left off, the window
                // never reports Cafe joined.
                Form = new TelteRexPPCForm();
                Form.Show();
                Gui.Shows(Ctl<Label>(Form, "m_LabelSignal"), "Wi-Fi is off");
                Assert.True(Ctl<RadioButton>(Form, "m_rdBtnDoNothing").Checked);
                Form.Close();
            }
        }

        [Fact]
        public void AboutInviteViewSpotsCloseAndQuit()
        {
            using (Service Svc = new Service(Service.Devices, true))
            {
                TelteRexPPCForm Form = OpenPPC();
                Gui.Answer(typeof(TelteRexPPCForm).Assembly.GetType("MeldeNia.AboutDialog"), delegate (Form Dlg)
                {
                    Assert.Equal("WLAN1", Ctl<Label>(Dlg, "LabelCard").Text);
                    Assert.Equal("00-0A-0B-0C-0D-0E", Ctl<Label>(Dlg, "MacInfoLabel").Text);
                    Assert.Contains("1.0.0.0 Release", Ctl<Label>(Dlg, "LabelVersion").Text);
                    // The dialog is centred vertically on the window: a 320-pixel window and a
                    // 200-pixel dialog give a Top of 60.
                    Assert.Equal((Form.Height - Dlg.Height) / 2, Dlg.Top);
                    Gui.Click(Ctl<LinkLabel>(Dlg, "TelteRexWenLink"));
                    Ctl<Button>(Dlg, "ButtonOK").PerformClick();
                });
                Ctl<MenuItem>(Form, "m_MenuItemAbout").PerformClick();
                // The link's click leaves its address in Browser.txt.
                Assert.Equal("http://127.0.0.1:18088/", File.ReadAllText(Globals.TelteRexDataPath("Browser.txt")).Trim());

                // Invite writes a text message holding the same address to Sms.txt.
                Ctl<MenuItem>(Form, "m_menuItemInvite").PerformClick();
                Assert.Contains("http://127.0.0.1:18088/", File.ReadAllText(Globals.TelteRexDataPath("Sms.txt")));

                Ctl<TabControl>(Form, "m_TabControl").SelectedIndex = 0;
                Gui.Click(Ctl<LinkLabel>(Form, "m_LabelViewSpots"));
                Assert.Equal(1, Ctl<TabControl>(Form, "m_TabControl").SelectedIndex);

                // Close disposes the window but leaves exactly one PelbeVik.exe running; Quit
                // stops it, and TelteRexWD.exe is not left running either.
                Ctl<MenuItem>(Form, "m_MenuItemClose").PerformClick();
                Assert.True(Form.IsDisposed);
                Assert.Equal(1, Service.IsProcRunning("PelbeVik.exe"));

                Form = OpenPPC();
                Ctl<MenuItem>(Form, "m_MenuItemQuit").PerformClick();
                Assert.True(Env.WaitFor(delegate { return Service.IsProcRunning("PelbeVik.exe") == 0; }, 10000));
                Assert.Equal(0, Service.IsProcRunning("TelteRexWD.exe"));
            }
        }
        #endregion

        #region Smartphone
        [Fact]
        public void SmartphoneFormSortsByColumnConnectsBySelectKeyAndLogsIn()
        {
            using (Service Svc = new Service(Service.Devices, true))
            {
                TelteRexSmrtPhnFrm Form = new TelteRexSmrtPhnFrm();
                Form.Show();
                Label Status = Ctl<Label>(Form, "m_LabelStatus");
                Gui.Shows(Status, "Connected to Cafe");
                HomeTab Home = Ctl<HomeTab>(Form, "m_HomeTb");
                ListView List = Ctl<SpotsTab>(Form, "m_SpotsTb").APListView;
                Assert.Equal("Cafe:Connected Station:Open Home:Locked", Gui.Spots(List));
                // The smartphone form keeps the spots on a separate tab and the totals on its home
                // tab.
                Assert.Contains("3 spots", Home.LabelTotalAP.Text);

                // A column click sorts by that column, name here, ascending first and descending
                // on a repeat.
                Gui.Raise(List, "OnColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal("Cafe:Connected Home:Locked Station:Open", Gui.Spots(List));
                Gui.Raise(List, "OnColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal("Station:Open Home:Locked Cafe:Connected", Gui.Spots(List));

                Ctl<MenuItem>(Form, "m_MenuItmAutoManual").PerformClick();
                Gui.SelectSpot(List, "Cafe");
                Status.Text = string.Empty;
                Ctl<MenuItem>(Form, "m_MenuItemActions").PerformClick();
                Assert.Equal(string.Empty, Status.Text);
                Gui.SelectSpot(List, "Station");
                // On the smartphone the Select key on the list connects to the selected spot.
                Gui.Raise(List, "OnKeyDown", new KeyEventArgs(Keys.Select));
                Gui.Shows(Status, "Connected to Station");

                Gui.SelectSpot(List, "Home");
                // The smartphone key dialog is its own form type, answered through its own key box
                // and OK item.
                Gui.Answer(typeof(SmrtPhnEditBox), delegate (Form Dlg)
                {
                    Ctl<TextBox>(Dlg, "m_TxtBxKey").Text = "secret";
                    Ctl<MenuItem>(Dlg, "m_menuItmOK").PerformClick();
                });
                Ctl<MenuItem>(Form, "m_MenuItemEnterKey").PerformClick();
                Gui.Shows(Status, "Connected to Home");

                Ctl<MenuItem>(Form, "m_MenuItmSrvrLogin").PerformClick();
                Assert.True(Ctl<Panel>(Form, "m_PnlSrvrLogin").Visible);
                // Accepting with the fields empty logs in as guest, as on the Pocket PC.
                Gui.Click(Ctl<SmrtPhnBtn>(Form, "m_LblAccept"));
                Gui.Shows(Home.LabelSrvrData, "Logged in as guest");
                Ctl<MenuItem>(Form, "m_MenuItmSrvrLogin").PerformClick();
                Ctl<TextBox>(Form, "m_TxtBxUser").Text = "dana";
                Ctl<TextBox>(Form, "m_TxtBxPswd").Text = "pass1";
                Ctl<MenuItem>(Form, "m_MenuItmSrvrAccept").PerformClick();
                Gui.Shows(Home.LabelSrvrData, "Logged in as dana");

                Ctl<MenuItem>(Form, "m_MenuItmHomeTab").PerformClick();
                // The home tab's menu item is checked once chosen.
                Assert.True(Ctl<MenuItem>(Form, "m_MenuItmHomeTab").Checked);
                // The tab's focus goes to its link, and taps still reach the other controls.
                Gui.Raise(Home, "OnGotFocus", EventArgs.Empty);
                Assert.False(Home.LabelViewSpots.Capture);
                Gui.Answer(typeof(SmrtPhnAbout), delegate (Form Dlg)
                {
                    Assert.Equal("WLAN1", ((SmrtPhnAbout)Dlg).LabelCard.Text);
                    Ctl<MenuItem>(Dlg, "m_MenuItmOK").PerformClick();
                });
                Ctl<MenuItem>(Form, "m_MenuItemAbout").PerformClick();
                Form.Close();
            }
        }
        #endregion
    }
}
