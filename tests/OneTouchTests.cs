/*
 * Drives the launcher's chooser dialog and options panel through their own controls in a shown
 * ControlForm, pumping the message loop between steps and checking what the host reads back. Open
 * shows a fresh dialog and points the static m_Exited at that dialog's exit flag, so later checks
 * of m_Exited refer to the newest dialog only. Tests create their folders and files before opening
 * a dialog, because the dialog lists them as it fills. The tests remove or restore those folders
 * in finally blocks, and stop each dialog with StopAllThreads once its checks pass.
 */
using System;
using System.IO;
using System.Windows.Forms;
using OneTouch;
using Util;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The launcher controls, in a ControlForm as the host shows them, over the device's folders
    /// (\Windows\Start Menu and \Windows\Favorites, which MONO_IOMAP maps onto this machine).
    /// </summary>
    [Collection("Install folder")]
    public class OneTouchTests
    {
        private const string Programs = @"\Windows\Start Menu\Programs\TelteRexTest";
        private const string Favorites = @"\Windows\Favorites";

        /// <summary>
        /// Whether the dialog opened last said it is done.
        /// </summary>
        private static Func<bool> m_Exited;

        /// <summary>
        /// Pumps messages once after showing, so the dialog lays out and starts filling before the
        /// caller looks at it.
        /// </summary>
        private static OpenSaveDlg Open()
        {
            OpenSaveDlg Dlg = new OpenSaveDlg();
            bool Exited = false;
            // Subscribed before the form is shown, so an exit raised while showing still sets the
            // flag.
            Dlg.ExitEvnt += delegate { Exited = true; };
            new ControlForm(Dlg, "Choose").Show();
            Application.DoEvents();
            m_Exited = delegate { return Exited; };
            return Dlg;
        }

        [Fact]
        public void ApplicationsAreListedWithoutExtensionsAndChoosingGivesThePath()
        {
            // The three entries are a link, a program in a subfolder and a page, and the list is
            // expected to show them as Notes, Chess and Guide, with no extensions.
            Directory.CreateDirectory(Programs + @"\Games");
            File.WriteAllText(Programs + @"\Notes.lnk", "");
            File.WriteAllText(Programs + @"\Games\Chess.exe", "");
            File.WriteAllText(Programs + @"\Guide.htm", "");
            try
            {
                OpenSaveDlg Dlg = Open();
                ListView Apps = Gui.Get<ListView>(Dlg, "m_AppsList");
                // The list is filled by a worker thread, so this pumps for up to 10 seconds until
                // all three names appear.
                Assert.True(Gui.Pump(delegate { return Names(Apps).Contains("|Chess|") && Names(Apps).Contains("|Notes|") && Names(Apps).Contains("|Guide|"); }, 10000));

                foreach (ListViewItem Item in Apps.Items)
                    Item.Selected = Item.Text == "Chess";
                Gui.Raise(Apps, "OnItemActivate", EventArgs.Empty);
                Assert.True(m_Exited());
                // Separators are unified so the check holds for either path form; the result must
                // keep the subfolder and the extension that the list hid.
                Assert.EndsWith("/Games/Chess.exe", Dlg.SelectedFilePath.Replace('\\', '/'));
                Assert.True(File.Exists(Dlg.SelectedFilePath));
                Dlg.StopAllThreads();

                // Stopped while its items wait for the UI thread, the worker ends.
                OpenSaveDlg Busy = new OpenSaveDlg();
                // This dialog is never shown, so no message loop serves it; waiting for
                // WaitSleepJoin makes sure the stop lands while the thread is blocked and not
                // before it starts.
                System.Threading.Thread Worker = Gui.Get<System.Threading.Thread>(Busy, "m_FillListThread");
                Assert.True(Env.WaitFor(delegate { return (Worker.ThreadState & System.Threading.ThreadState.WaitSleepJoin) != 0; }, 10000));
                Busy.StopAllThreads();
                Assert.True(Worker.Join(10000));
            }
            finally
            {
                Directory.Delete(new DirectoryInfo(Programs).FullName, true);
            }
        }

        /// <summary>
        /// Joins the item texts as "|A|B|"; items Notes and Chess give "|Notes|Chess|", so
        /// Contains("|Chess|") matches only a whole item text.
        /// </summary>
        private static string Names(ListView _List)
        {
            string Res = "|";
            foreach (ListViewItem Item in _List.Items)
                Res += Item.Text + "|";
            return Res;
        }

        [Fact]
        public void LinksTreeOpensFoldersAndGivesTheChosenLinkOrSaysThereAreNone()
        {
            // Any existing Favorites folder is moved aside so the empty case can be seen, then put
            // back in the finally block after the test's own folder is deleted.
            string Saved = new DirectoryInfo(Favorites).FullName;
            if (Directory.Exists(Saved))
                Directory.Move(Saved, Saved + ".saved");
            try
            {
                OpenSaveDlg Dlg = Open();
                // Index 1 is the links tab; with no folder, it shows the label instead of the
                // tree.
                Gui.Get<TabControl>(Dlg, "m_tabCtrlMain").SelectedIndex = 1;
                Assert.True(Gui.Get<Label>(Dlg, "LabelNoFavs").Visible);
                Assert.False(Gui.Get<TreeView>(Dlg, "m_FavoritesTree").Visible);
                Dlg.StopAllThreads();

                Directory.CreateDirectory(Favorites + @"\News");
                File.WriteAllText(Favorites + @"\News\Paper.url", "");
                File.WriteAllText(Favorites + @"\Search.url", "");
                Dlg = Open();
                TreeView Tree = Gui.Get<TreeView>(Dlg, "m_FavoritesTree");
                Gui.Get<TabControl>(Dlg, "m_tabCtrlMain").SelectedIndex = 1;
                Assert.True(Tree.Visible);
                Assert.False(Gui.Get<Label>(Dlg, "LabelNoFavs").Visible);
                TreeNode Root = Tree.Nodes[0];
                Assert.Equal(2, Root.Nodes.Count);
                TreeNode News = Root.Nodes[0];
                Assert.Equal("News", News.Text);
                // An unopened folder holds only a "..\" placeholder child; expanding and pumping
                // replaces it with the folder's links.
                Assert.Equal("..\\", News.Nodes[0].Text);
                News.Expand();
                Application.DoEvents();
                Assert.Equal("Paper.url", News.Nodes[0].Text);

                // Selecting a link node is enough to close the dialog with that file as its
                // result.
                Tree.SelectedNode = News.Nodes[0];
                Application.DoEvents();
                Assert.True(m_Exited());
                Assert.EndsWith("/News/Paper.url", Dlg.SelectedFilePath.Replace('\\', '/'));
                Dlg.StopAllThreads();
            }
            finally
            {
                if (Directory.Exists(Saved))
                    Directory.Delete(Saved, true);
                if (Directory.Exists(Saved + ".saved"))
                    Directory.Move(Saved + ".saved", Saved);
            }
        }

        [Fact]
        public void AddedUrlGetsWwwAndComOrKeepsTheTypedName()
        {
            string[] Urls = { "news", "www.paper.org", "www.paper.org", "Web Site Address" };
            string[] Names = { "Mine", "Paper", "<>", "" };
            string[] Addrs = { "http://www.news.com", "www.paper.org", "www.paper.org", null };
            string[] Named = { "news", "Paper", "Link", null };
            for (int i = 0; i < Urls.Length; i++)
            {
                OpenSaveDlg Dlg = Open();
                Gui.Get<TextBox>(Dlg, "TextBoxUrl").Text = Urls[i];
                Gui.Get<TextBox>(Dlg, "TextBoxUrlName").Text = Names[i];
                Gui.Get<Button>(Dlg, "ButtonAdd").PerformClick();
                Gui.Raise(Gui.Get<Button>(Dlg, "ButtonAdd"), "OnClick", EventArgs.Empty);
                Assert.Equal(Addrs[i] != null, Dlg.UrlAdded);
                Assert.Equal(Addrs[i] != null, m_Exited());
                if (Addrs[i] != null)
                {
                    Assert.Equal(Addrs[i], Dlg.UrlAddr);
                    Assert.Equal(Named[i], Dlg.UrlName);
                }
                Dlg.StopAllThreads();
            }
        }

        /// <summary>
        /// Mono's browser control shows nothing, so this checks the page the Help tab is given.
        /// </summary>
        [Fact]
        public void HelpTabsPageIsInTheDataFolder()
        {
            Assert.Contains("Choosing what a button starts", File.ReadAllText(Globals.TelteRexDataPath(@"help\OTChoose.htm")));
        }

        [Fact]
        public void OptionsPanelShowsSavesAndDeletesTheApp()
        {
            string Exe = Globals.TelteRexPath("PelbeVik.exe");
            // A normal name replaces the old one; an empty name or one of only "<>|" leaves the
            // old name Chess after saving.
            string[] Typed = { "Chess 2", "", "<>|" };
            string[] Kept = { "Chess 2", "Chess", "Chess" };
            for (int i = 0; i < Typed.Length; i++)
            {
                OTApp App = new OTApp("Chess", Exe);
                App.WaitForInternet = EOTNetParams.GPRSThenWiFi;
                AppOptionsPanel Panel = new AppOptionsPanel();
                ControlForm Form = new ControlForm(Panel, "Options");
                Panel.Update(App, Form.DoneBtn);
                Form.Show();
                Application.DoEvents();
                Assert.Equal("Chess", Gui.Get<TextBox>(Panel, "TextBoxName").Text);
                Assert.Equal("Requires GPRS first then WiFi", Gui.Get<ComboBox>(Panel, "ComboBoxNetwork").Text);
                Assert.NotNull(Gui.Get<System.Drawing.Icon>(Panel, "m_AppIcon"));

                Gui.Get<TextBox>(Panel, "TextBoxName").Text = Typed[i];
                // Index 3 is expected to save as NoConnectivity, with the disconnect option
                // reading DoNothing.
                Gui.Get<ComboBox>(Panel, "ComboBoxNetwork").SelectedIndex = 3;
                Panel.Save();
                Assert.Equal(Kept[i], App.AppName);
                Assert.Equal(EOTNetParams.NoConnectivity, App.WaitForInternet);
                Assert.Equal(EDisconnectParams.DoNothing, App.DisconnectWiFiOption);
                Form.Close();
            }

            // A web address added in the chooser goes on to the panel as the host hands it on.
            OpenSaveDlg Chooser = Open();
            Gui.Get<TextBox>(Chooser, "TextBoxUrl").Text = "maps";
            Gui.Raise(Gui.Get<Button>(Chooser, "ButtonAdd"), "OnClick", EventArgs.Empty);
            Chooser.StopAllThreads();
            OTApp Gone = new OTApp(Chooser.UrlName, Chooser.UrlAddr);
            AppOptionsPanel Del = new AppOptionsPanel();
            ControlForm DelForm = new ControlForm(Del, "Options");
            Del.Update(Gone, DelForm.DoneBtn);
            DelForm.Show();
            bool Done = false;
            // Hooked after the panel got the button, so this shows that deleting clicks the form's
            // done button.
            DelForm.DoneBtn.Click += delegate { Done = true; };
            Gui.Get<Button>(Del, "m_btnDel").PerformClick();
            Assert.True(Gone.IsEmpty);
            Assert.True(Done);
            Del.Save();
            Assert.Equal("http://www.maps.com", Gone.LnkFullPath);
        }
    }
}
