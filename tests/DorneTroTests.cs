/*
 * These xUnit tests start the service with a device file, open the viewer form and check its spot
 * list, cache list, log list and startup messages. Controls are reached through their private
 * field names. Each wait pumps messages or polls until a condition holds or a timeout passes, and
 * the test fails on timeout. Each test owns a Service in a using block and closes its form inside
 * it. Mid-test changes to what the device sees are made by rewriting the device file, after which
 * the test waits for the service and the form to catch up.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DorneTro;
using Util;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The debug viewer, as its program builds it, with the service running.
    /// </summary>
    [Collection("Install folder")]
    public class DorneTroTests
    {
        /// <summary>
        /// The internal nested box type is looked up by name so that a handler can recognise the
        /// box the form shows. Type.GetType gives null if no type has that name.
        /// </summary>
        private static readonly Type MessageBoxType = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");

        /// <summary>
        /// Joins item texts with single spaces, so items Cafe and Home give "Cafe Home".
        /// </summary>
        private static string Names(ListView _List)
        {
            string Res = string.Empty;
            foreach (ListViewItem Item in _List.Items)
                Res += Item.Text + " ";
            return Res.Trim();
        }

        /// <summary>
        /// Every item is followed by "\n", so a Contains check that ends in "\n" matches only a
        /// whole line ending.
        /// </summary>
        private static string Lines(ListBox _Log)
        {
            string Res = string.Empty;
            foreach (string Line in _Log.Items)
                Res += Line + "\n";
            return Res;
        }

        private static DorneTroForm Open(Service _Svc)
        {
            _Svc.StartService();
            // This waits up to 15 s for the service to join Cafe before the form exists, so the
            // form opens with a connection already in place.
            Assert.True(Env.WaitFor(delegate { return _Svc.Info.ConnectedSSID == "Cafe"; }, 15000));
            DorneTroForm Form = new DorneTroForm();
            Form.Show();
            return Form;
        }

        [Fact]
        public void SpotsSortUpAndDownFilterAndFindTheJoinedSpot()
        {
            // Adds Park, an open AP at -90 with no Internet, to the base devices. The assertions
            // show that those include Cafe, Home and Station.
            using (Service Svc = new Service(Service.Devices + "ap Park 00-11-22-33-44-99 -90 open none\n", true))
            {
                DorneTroForm Form = Open(Svc);
                ListView Spots = Gui.Get<ListView>(Form, "m_SpotsListView");
                Assert.True(Gui.Pump(delegate { return Spots.Items.Count == 4; }, 10000));
                // Quality, strongest first.
                Assert.Equal("Cafe Home Station Park", Names(Spots));
                // The joined spot, Cafe, stays selected, and after the list is reversed it is the
                // last row.
                Assert.True(Spots.Items[0].Selected);
                Assert.Equal("HotSpot AP", Spots.Items[0].SubItems[2].Text);
                Assert.Equal("Poor", Spots.Items[3].SubItems[1].Text);

                // Sort down reverses whichever order was chosen last: quality, name or type.
                Gui.Get<MenuItem>(Form, "m_MenuItemSortDown").PerformClick();
                Assert.Equal("Park Station Home Cafe", Names(Spots));
                Assert.True(Spots.Items[3].Selected);
                Gui.Get<MenuItem>(Form, "m_MenuItemSortName").PerformClick();
                Assert.Equal("Cafe Home Park Station", Names(Spots));
                Gui.Get<MenuItem>(Form, "m_MenuItemSortDown").PerformClick();
                Assert.Equal("Station Park Home Cafe", Names(Spots));
                // By type: verified first, then open ones by signal, then locked.
                Gui.Get<MenuItem>(Form, "m_MenuItemSortType").PerformClick();
                Assert.Equal("Cafe Station Park Home", Names(Spots));
                Gui.Get<MenuItem>(Form, "m_MenuItemSortDown").PerformClick();
                Assert.Equal("Home Park Station Cafe", Names(Spots));

                // The Strong filter drops Park and Station. Free then drops the locked Home as
                // well.
                Gui.Get<MenuItem>(Form, "m_MenuItemStrong").PerformClick();
                Assert.Equal("Home Cafe", Names(Spots));
                Gui.Get<MenuItem>(Form, "m_MenuItemFree").PerformClick();
                Assert.Equal("Cafe", Names(Spots));
                Gui.Get<MenuItem>(Form, "m_MenuItemStrong").PerformClick();
                // With only an adapter line no AP is in range, so the test waits for the no-spots
                // label.
                Svc.WriteDevices("adapter WLAN1 00-0A-0B-0C-0D-0E\n");
                Assert.True(Gui.Pump(delegate { return Gui.Get<Label>(Form, "m_LabelNoSpots").Visible; }, 10000));
                Form.Close();
            }
        }

        [Fact]
        public void CacheShowsEveryApWithItsImageAndClearEmptiesIt()
        {
            // Lab is locked with the key "lab" and has no Internet, which gives image 5 below.
            string Devices = Service.Devices + "ap Lab 00-11-22-33-44-88 -90 locked lab none\n";
            using (Service Svc = new Service(Devices, true))
            {
                DorneTroForm Form = Open(Svc);
                // Joins Lab, Home and Station in turn so that the cache records a key and flags
                // for each. Every join is confirmed by the connected SSID.
                Svc.Requests.ManualConnect("00-11-22-33-44-88", "lab");
                Assert.True(Env.WaitFor(delegate { return Svc.Info.ConnectedSSID == "Lab"; }, 15000));
                Svc.Requests.ManualConnect("00-11-22-33-44-66", "secret");
                Assert.True(Env.WaitFor(delegate { return Svc.Info.ConnectedSSID == "Home"; }, 15000));
                Svc.Requests.ManualConnect("00-11-22-33-44-77", "");
                Assert.True(Env.WaitFor(delegate { return Svc.Info.ConnectedSSID == "Station"; }, 15000));
                // Cafe leaves; a spot never tried comes.
                Svc.WriteDevices(Devices.Replace("ap Cafe", "#") + "ap New 00-11-22-33-44-aa -80 open\n");

                ListView Cache = Form.CacheListView;
                Assert.True(Gui.Pump(delegate { return Cache.Items.Count == 5; }, 10000));
                string Rows = string.Empty;
                foreach (ListViewItem Item in Cache.Items)
                    Rows += string.Format("{0}:{1}:{2}:{3}{4}{5}{6}:{7} ", Item.Text, Item.ImageIndex, Item.SubItems[2].Text,
                        Item.SubItems[3].Text, Item.SubItems[4].Text, Item.SubItems[5].Text, Item.SubItems[6].Text, Item.BackColor.Name);
                // Open with Internet 1, locked with Internet 3, captive 0, locked with a key but no Internet 5, open 4;
                // Cafe, out of range, aged.
                Assert.Equal("Cafe:1:00-11-22-33-44-55:TT1T:Gray Home:3:00-11-22-33-44-66:TT0T:Wheat Station:0:00-11-22-33-44-77:TT0T:Wheat " +
                    "Lab:5:00-11-22-33-44-88:TT0T:Wheat New:4:00-11-22-33-44-aa:FF0F:Wheat", Rows.Trim());

                Gui.Click(Gui.Get<Button>(Form, "m_ButtonClear"));
                // Keys and flags are forgotten (locked 2) and Cafe goes.
                Assert.True(Gui.Pump(delegate { return Cache.Items.Count == 4; }, 10000));
                Assert.Equal("Station New Home Lab", Names(Cache));
                // Clearing leaves Station and New open (image 4) and Home and Lab locked (image
                // 2).
                Assert.Equal(new int[] { 4, 4, 2, 2 }, new int[] { Cache.Items[0].ImageIndex, Cache.Items[1].ImageIndex, Cache.Items[2].ImageIndex, Cache.Items[3].ImageIndex });
                Form.Close();
            }
        }

        [Fact]
        public void LogShowsServiceAndServerLinesAndPausesAndPlays()
        {
            using (Service Svc = new Service(Service.Devices, true))
            {
                DorneTroForm Form = Open(Svc);
                ListBox Log = Gui.Get<ListBox>(Form, "m_ListBoxLog");
                Button Pause = Gui.Get<Button>(Form, "m_ButtonPause");
                Svc.Requests.LoginToServer("dana", "pass1");
                Assert.True(Gui.Pump(delegate { return Lines(Log).Contains("-Service: Request LoginToServer\n") && Lines(Log).Contains("-Server: Login of 'dana': CSTATUS_OK\n"); }, 10000));
                // Each line starts with a time of the form hh:mm:ss and a fraction, then
                // "-Service:" or "-Server:".
                Assert.Matches(@"(?m)^\d\d:\d\d:\d\d\.\d+-Service: Request LoginToServer$", Lines(Log));
                // While the log is playing, the newest line is kept selected.
                Assert.Equal(Log.Items.Count - 1, Log.SelectedIndex);

                Gui.Click(Pause);
                Assert.Equal("Play Log", Pause.Text);
                // While the log is paused, lines from the restart still arrive but the selection
                // stays on the held index. Play moves it back to the last line.
                int Held = Log.SelectedIndex;
                Svc.Requests.Restart();
                Assert.True(Gui.Pump(delegate { return Log.Items.Count > Held + 1; }, 10000));
                Assert.Equal(Held, Log.SelectedIndex);
                Gui.Click(Pause);
                Assert.Equal("Pause Log", Pause.Text);
                Assert.Equal(Log.Items.Count - 1, Log.SelectedIndex);

                // Past 1000 lines the list starts again.
                int Before = Log.Items.Count;
                for (int i = 0; i < 1001; i++)
                    Form.DisplayLog("line " + i, BelraBex.ELogType.ServiceLog);
                Assert.True(Gui.Pump(delegate { return Lines(Log).Contains("-Service: line 1000\n"); }, 10000));
                Assert.Equal(Before, Log.Items.Count);
                Assert.EndsWith("-Service: line " + (1001 - Before), (string)Log.Items[0]);

                // A round that joins nothing says so.
                Svc.WriteDevices("adapter WLAN1 00-0A-0B-0C-0D-0E\nap Garage 00-21-22-23-24-28 -85 open none\n");
                Assert.True(Gui.Pump(delegate { return Lines(Log).Contains("-Service: Automatic connection failed\n"); }, 15000));

                Form.Close();
            }
        }

        /// <summary>
        /// Opens a window on a thread of its own, as each run of the program does (Mono makes the
        /// second window of one thread wrong), and gives the message it shows.
        /// </summary>
        private static string MessageOfNewWindow()
        {
            // Text is written on the new thread and read only after Join.
            string Text = null;
            System.Threading.Thread UI = new System.Threading.Thread(delegate ()
            {
                // The handler reads the box's private text field and then clicks its first button,
                // which closes the box so the thread can finish.
                Gui.Answer(MessageBoxType, delegate (Form Box) { Text = Gui.Get<string>(Box, "msgbox_text"); Gui.Get<Button[]>(Box, "buttons")[0].PerformClick(); });
                DorneTroForm Form = new DorneTroForm();
                Form.Show();
                // After 10 s Pump returns even if no box appeared. Text then stays null and the
                // caller's assertion fails.
                Gui.Pump(delegate { return Text != null; }, 10000);
                Form.Close();
            });
            UI.Start();
            UI.Join();
            return Text;
        }

        [Fact]
        public void SaysWhenThereIsNoCardTheCradleOrNoService()
        {
            // The service is started inside the loop, after each device file has been written.
            using (Service Svc = new Service(Service.Devices, false))
            {
                // The service finds no card, then the cradle, as it starts.
                string[] Devices = { "ap Cafe 00-11-22-33-44-55 -48 open\n", Service.Devices + "cradle\n" };
                string[] Said = { "Wifi not supported in this device.", "Please Connect USB cable." };
                for (int i = 0; i < Devices.Length; i++)
                {
                    Svc.WriteDevices(Devices[i]);
                    Svc.StartService();
                    Assert.True(Env.WaitFor(delegate { return !Svc.Info.HasWiFiCard || Svc.Info.WiFiCardInAS; }, 10000));
                    Assert.Equal(Said[i], MessageOfNewWindow());
                    // Both processes are killed and HasWiFiCard is set back to 1 so that the next
                    // round starts fresh.
                    Service.KillProcess("TelteRexWD.exe");
                    Service.KillProcess("PelbeVik.exe");
                    Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\PelbeVik").SetValue("HasWiFiCard", 1);
                }

                // The watchdog cannot be started.
                File.Move(Globals.TelteRexPath("TelteRexWD.exe"), Globals.TelteRexPath("TelteRexWD.exe.away"));
                try
                {
                    Assert.Equal("TelteRex service not found.", MessageOfNewWindow());
                }
                finally
                {
                    File.Move(Globals.TelteRexPath("TelteRexWD.exe.away"), Globals.TelteRexPath("TelteRexWD.exe"));
                }
            }
        }
    }
}
