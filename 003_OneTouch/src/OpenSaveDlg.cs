/*
 * Lets the user pick something to launch in three ways: an Applications list, a Links tree and a
 * pair of boxes for typing a new web address. A worker thread fills the list by walking every file
 * below the Programs folder's parent. The tree starts from \Windows\Favorites and fills each
 * folder only when it is expanded. Each pick stores its result in SelectedFilePath, or in
 * UrlAdded, UrlAddr and UrlName, and then raises ExitEvnt through DoExit, so handlers read those
 * properties when the event fires. Icons come from GetImageIndex, which caches one image-list
 * index per path and is shared by the worker and the UI thread.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using OpenNETCF;
using Util;

namespace OneTouch
{
    public class OpenSaveDlg : UserControl
    {
        /// <summary>
        /// Result of a list or tree pick; empty until one is made.
        /// </summary>
        private string m_SelectedFilePath = string.Empty;

        /// <summary>
        /// Set only by OnAddUrl once a typed address is accepted.
        /// </summary>
        private bool m_UrlAdded = false;
        private string m_UrlAddr = string.Empty;
        private string m_UrlName = string.Empty;

        /// <summary>
        /// Placeholder texts shown in empty boxes; comparing against them tells real input from the
        /// placeholder.
        /// </summary>
        private const string DefUrlName = "Title";
        private const string DefUrl = "Web Site Address";

        /// <summary>
        /// Its text is copied into a dummy child under every unfilled folder, so the tree shows an
        /// expand marker; FillNode clears it when the folder expands.
        /// </summary>
        private static FavoriteNode m_BlankNode = new FavoriteNode("..\\");
        private FavoriteNode m_root = new FavoriteNode("Favorites");
        /// <summary>
        /// Maps an upper-cased path to its image index, so each file's icon is added to
        /// m_TreeImgList only once.
        /// </summary>
        private Dictionary<string, int> m_FileToImgIdx
            = new Dictionary<string, int>();

        /// <summary>
        /// Lets the worker reach m_AppsList through Invoke and BeginInvoke, since the list may only
        /// be changed on the UI thread.
        /// </summary>
        private AddObjectToListDlgt m_AddObjectToListFunc;
        private Thread m_FillListThread;

        private System.ComponentModel.IContainer components = null;
        private Panel m_pnlMdl;
        private TreeView m_FavoritesTree;
        private TabControl m_tabCtrlMain;
        private TabPage m_tabPageList;
        private TabPage m_tabPageTree;
        private ListView m_AppsList;
        private ImageList m_TreeImgList;
        private TextBox TextBoxUrlName;
        private TextBox TextBoxUrl;
        private Button ButtonAdd;
        private Microsoft.WindowsCE.Forms.InputPanel KeyboardPanel;
        private TabPage TabHelp;
        public WebBrowser WebBrowse;
        private Label LabelNoFavs;


        public OpenSaveDlg()
        {
            InitializeComponent();

            // Fill tree...
            m_root.FullPath = "\\Windows\\Favorites";
            // Index 0 is the resource icon added in InitializeComponent; it serves folders and
            // files without their own icon.
            m_root.ImageIndex = 0;
            m_FavoritesTree.Nodes.Add(m_root);

            // Only the first level is filled here; deeper folders are filled on expand.
            FillNode(m_root);
            // When Favorites has no entries, the tree is hidden and the "no favorites" label is
            // shown instead.
            bool b = m_root.Nodes.Count == 0;
            m_FavoritesTree.Visible = !b;
            LabelNoFavs.Visible = b;

            m_root.Expand();
            m_FavoritesTree.SelectedNode = m_root;

            // Attached after the root is selected, so that initial selection does not run
            // TreeSelectChanged.
            m_FavoritesTree.AfterSelect += TreeSelectChanged;
            m_FavoritesTree.AfterExpand += TreeItemExpanded;

            // Fill list...
            m_AppsList.Columns.Add(
                "Choose Application",
                m_AppsList.Width - 22,
                HorizontalAlignment.Center);

            m_AddObjectToListFunc = new AddObjectToListDlgt(AddObjectToListFunc);

            // Started last in the constructor; the worker uses Invoke, so the control's window
            // must exist before items arrive.
            CreateHandle();
            ActivateFillListThrd();

            TextBoxUrlName.Text = DefUrlName;
            TextBoxUrl.Text = DefUrl;

            WebBrowse.Url =
                new Uri(Util.Globals.TelteRexDataPath(@"help\OTChoose.htm"));

        }

        #region Event handlers

        private void OnAppSelect(object sender, EventArgs e)
        {
            System.Threading.Thread.Sleep(200);

            ListOKClicked();
        }

        #endregion  // Event handlers

        #region Tree tab stuff...

        private void FillNode(FavoriteNode node)
        {
            // Clearing first removes the dummy child and stops a re-expanded folder from getting
            // duplicate entries.
            node.Nodes.Clear();
            DirectoryInfo dirInf = new DirectoryInfo(node.FullPath);
            if (dirInf.Exists)
                try
                {
                    {
                        // Folders are added before files, each with a dummy child; an IO error
                        // leaves the node with whatever was added before it.
                        DirectoryInfo[] dirInfArr = dirInf.GetDirectories();
                        if (dirInfArr != null)
                            foreach (DirectoryInfo dInf in dirInfArr)
                            {
                                FavoriteNode nd = new FavoriteNode(dInf.FullName);
                                nd.Nodes.Add(new FavoriteNode(m_BlankNode.Text));
                                nd.ForeColor = Color.Goldenrod;
                                nd.ImageIndex = 0;
                                node.Nodes.Add(nd);
                            }
                    }

                    {
                        FileInfo[] fileInfArr = dirInf.GetFiles();
                        if (fileInfArr != null)
                            foreach (FileInfo fInf in fileInfArr)
                            {
                                FavoriteNode nd = new FavoriteNode(fInf.FullName);
                                nd.ForeColor = Color.Blue;
                                nd.ImageIndex = GetImageIndex(fInf.FullName);
                                // Setting the selected image too keeps the file's icon when it is
                                // selected, instead of falling back to the tree's index 0.
                                nd.SelectedImageIndex = nd.ImageIndex;
                                node.Nodes.Add(nd);
                            }
                    }
                }
                catch (Exception)
                {
                }


            // Lets pending UI messages run after each fill.
            Application.DoEvents();
        }

        public Image GetImage(string _FileName)
        {
            return m_TreeImgList.Images[GetImageIndex(_FileName)];
        }
        public int GetImageIndex(string _FileName)
        {
            // The list's worker and the tree on the UI thread both come here, one at a time.
            lock (m_FileToImgIdx)
            {
                // Keys are upper-cased, so "a.lnk" and "A.LNK" share one entry.
                if (m_FileToImgIdx.ContainsKey(_FileName.ToUpper()))
                    return m_FileToImgIdx[_FileName.ToUpper()];

                Icon ic = ShellIcon.GetAdjustedIcon(_FileName);

                // With no icon found, index 0 (the default) is cached, so the lookup is not
                // retried.
                int newImgIdx = 0;
                if (ic != null)
                {
                    m_TreeImgList.Images.Add(ic);
                    // The new image is last: with the default plus 3 cached icons, Count becomes 5
                    // and the new index is 4.
                    newImgIdx = m_TreeImgList.Images.Count - 1;
                }

                m_FileToImgIdx[_FileName.ToUpper()] = newImgIdx;
                return newImgIdx;
            }
        }

        #region Event handlers

        private void TreeSelectChanged(object sender, TreeViewEventArgs e)
        {
            FavoriteNode nd = e.Node as FavoriteNode;
            // Tapping a folder only toggles it, and clearing the selection lets the same folder be
            // tapped again; only a file ends the dialog.
            if (Directory.Exists(nd.FullPath))
            {
                nd.Toggle();
                m_FavoritesTree.SelectedNode = null;
                return;
            }
            TreeOkClicked();
        }

        private void TreeOkClicked()
        {
            FavoriteNode nd = m_FavoritesTree.SelectedNode as FavoriteNode;
            if (nd != null)
                SelectedFilePath = nd.FullPath;
            DoExit();
        }

        private void TreeItemExpanded(object sender, TreeViewEventArgs e)
        {
            FavoriteNode nd = e.Node as FavoriteNode;

            if (nd != null)
            {
                // Layout is held while FillNode replaces the children.
                this.SuspendLayout();
                FillNode(nd);
                this.ResumeLayout();
            }
        }
        #endregion  // Event handlers

        #endregion  // Tree tab stuff...

        #region List Tab stuff...

        private void ActivateFillListThrd()
        {
            // The list's layout stays suspended until AddObjectToListFunc receives a null item
            // from FillList.
            m_AppsList.Items.Clear();
            m_AppsList.SuspendLayout();

            // Start a thread to fill the list...
            m_FillListThread = new System.Threading.Thread(new System.Threading.ThreadStart(FillListTab));
            m_FillListThread.Start();
        }

        private void ListOKClicked()
        {
            SelectedFilePath = string.Empty;
            if (m_AppsList.SelectedIndices != null)
                SelectedFilePath = m_AppsList.Items[m_AppsList.SelectedIndices[0]].Tag as string;
            DoExit();
        }


        public void FillListTab()
        {
            DirectoryInfo programsDir
                = new DirectoryInfo(Environment2.GetFolderPath(Environment2.SpecialFolder.Programs));
            // Scanning the parent rather than Programs itself also walks every folder beside
            // Programs.
            FillList(programsDir.Parent);
        }

        private void AddFileToList(FileInfo fileInf)
        {
            // Each extension text is removed wherever it occurs in the name; "Notes.lnk" shows as
            // "Notes".
            ListViewItem newItm =
                new ListViewItem(
                fileInf.Name.Replace(".lnk", string.Empty).Replace(".htm", string.Empty).Replace(".exe", string.Empty));
            newItm.Tag = fileInf.FullName;
            // The icon lookup runs on the worker thread, under GetImageIndex's lock.
            newItm.ImageIndex = this.GetImageIndex(fileInf.FullName);
            // Invoke blocks the worker until the UI thread has added the item.
            this.Invoke(m_AddObjectToListFunc, new object[] { m_AppsList, newItm });
        }

        // Recursively search for all files under the given directory, and add
        // them to the list...
        private void FillList(DirectoryInfo dirInf)
        {
            // The walk is depth-first, with files before subfolders; an exception stops the rest
            // of that folder, and the caller goes on with the next sibling.
            try
            {
                FileInfo[] fileInfArr = dirInf.GetFiles();
                if (fileInfArr != null)
                    foreach (FileInfo fInf in fileInfArr)
                    {
                        AddFileToList(fInf);
                    }

                DirectoryInfo[] DirInfArr = dirInf.GetDirectories();
                if (DirInfArr != null)
                    foreach (DirectoryInfo dInf in DirInfArr)
                    {
                        FillList(dInf);
                    }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Every FillList call, including each recursive one, sends a null item, so
                // ResumeLayout runs once per folder visited, even after an error. It is posted,
                // not waited for, as the UI thread may be the one stopping this thread; and not
                // sent to a disposed dialog.
                if (!IsDisposed)
                    this.BeginInvoke(m_AddObjectToListFunc,
                                new object[2] { m_AppsList, null });
            }
        }

        /// <summary>
        /// Runs on the UI thread; a null item is the marker for resuming layout.
        /// </summary>
        private void AddObjectToListFunc(ListView lst, ListViewItem newItm)
        {
            if (newItm != null)
                lst.Items.Add(newItm);
            else
                lst.ResumeLayout();
        }

        #endregion  // List Tab stuff...

        #region Url stuff...
        private void OnUrlNameFocus(object sender, EventArgs e)
        {
            KeyboardPanel.Enabled = true;
            // A box is read-only while it shows its placeholder; focus makes it editable and
            // clears the placeholder.
            TextBoxUrlName.ReadOnly = false;
            if (TextBoxUrlName.Text == DefUrlName)
                TextBoxUrlName.Text = string.Empty;
        }

        private void OnUrlNameLostFocus(object sender, EventArgs e)
        {
            KeyboardPanel.Enabled = false;
            if (TextBoxUrlName.Text == string.Empty)
            {
                TextBoxUrlName.ReadOnly = true;
                TextBoxUrlName.Text = DefUrlName;
            }
        }

        private void OnUrlFocus(object sender, EventArgs e)
        {
            KeyboardPanel.Enabled = true;
            TextBoxUrl.ReadOnly = false;
            if (TextBoxUrl.Text == DefUrl)
                TextBoxUrl.Text = string.Empty;
        }

        private void OnAddUrl(object sender, EventArgs e)
        {
            // Nothing happens unless the address box holds real text; otherwise the button state
            // is just refreshed.
            if (TextBoxUrl.Text != string.Empty &&
                TextBoxUrl.Text != DefUrl)
            {
                m_UrlAdded = true;
                m_UrlAddr = TextBoxUrl.Text;
                // Only a bare name, with no domain or scheme, is made into a web address.
                if (m_UrlAddr.IndexOf('.') == -1 && m_UrlAddr.IndexOf("://") == -1)
                {
                    m_UrlName = m_UrlAddr;
                    m_UrlAddr = "http://www." + m_UrlAddr + ".com";
                }
                else
                {
                    // Validity is checked on the stripped text, but the unstripped title is
                    // stored; a title that is empty or all invalid becomes "Link".
                    string name = Globals.RemoveInvalidFileChars(TextBoxUrlName.Text);
                    if (name != string.Empty)
                        m_UrlName = TextBoxUrlName.Text;
                    else
                        m_UrlName = "Link";
                }
                DoExit();

            }
            else
                EnableAddButton();
        }

        private void OnKeyDown(object sender, KeyPressEventArgs e)
        {
            EnableAddButton();
        }
        private void OnUrlLostFocus(object sender, EventArgs e)
        {
            KeyboardPanel.Enabled = false;
            if (TextBoxUrl.Text == string.Empty)
            {
                TextBoxUrl.ReadOnly = true;
                TextBoxUrl.Text = DefUrl;
            }
            EnableAddButton();
        }

        private void EnableAddButton()
        {
            // Add stays disabled while the address box shows its placeholder.
            ButtonAdd.Enabled = TextBoxUrl.Text != DefUrl;
        }

        #endregion  // Url stuff...

        private void DoExit()
        {
            // Handlers read the result properties when this event fires.
            if (ExitEvnt != null)
                ExitEvnt();
        }

        public void StopAllThreads()
        {
            m_FillListThread.Abort();
        }

        public string SelectedFilePath
        {
            get { return m_SelectedFilePath; }
            set { m_SelectedFilePath = value; }
        }
        public bool UrlAdded { get { return m_UrlAdded; } }
        public string UrlAddr { get { return m_UrlAddr; } }
        public string UrlName { get { return m_UrlName; } }

        public event ExitDlgt ExitEvnt;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The image list's first entry is the resource icon, which gives index 0 the default
        /// meaning used by GetImageIndex and the tree.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager(typeof(OpenSaveDlg));
            m_pnlMdl = new Panel();
            m_tabCtrlMain = new TabControl();
            m_tabPageList = new TabPage();
            m_AppsList = new ListView();
            m_TreeImgList = new ImageList();
            m_tabPageTree = new TabPage();
            LabelNoFavs = new Label();
            ButtonAdd = new Button();
            TextBoxUrl = new TextBox();
            TextBoxUrlName = new TextBox();
            m_FavoritesTree = new TreeView();
            TabHelp = new TabPage();
            WebBrowse = new WebBrowser();
            KeyboardPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            m_pnlMdl.SuspendLayout();
            m_tabCtrlMain.SuspendLayout();
            m_tabPageList.SuspendLayout();
            m_tabPageTree.SuspendLayout();
            TabHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlMdl
            // 
            m_pnlMdl.Controls.Add(m_tabCtrlMain);
            m_pnlMdl.Dock = DockStyle.Fill;
            m_pnlMdl.Location = new Point(0, 0);
            m_pnlMdl.Name = "m_pnlMdl";
            m_pnlMdl.Size = new Size(234, 282);
            // 
            // m_tabCtrlMain
            // 
            m_tabCtrlMain.Controls.Add(m_tabPageList);
            m_tabCtrlMain.Controls.Add(m_tabPageTree);
            m_tabCtrlMain.Controls.Add(TabHelp);
            m_tabCtrlMain.Dock = DockStyle.None;
            m_tabCtrlMain.Location = new Point(0, 0);
            m_tabCtrlMain.Name = "m_tabCtrlMain";
            m_tabCtrlMain.SelectedIndex = 0;
            m_tabCtrlMain.Size = new Size(234, 282);
            m_tabCtrlMain.TabIndex = 1;
            // 
            // m_tabPageList
            // 
            m_tabPageList.Controls.Add(m_AppsList);
            m_tabPageList.Location = new Point(0, 0);
            m_tabPageList.Name = "m_tabPageList";
            m_tabPageList.Size = new Size(234, 259);
            m_tabPageList.Text = "Applications";
            // 
            // m_AppsList
            // 
            m_AppsList.Activation = ItemActivation.OneClick;
            m_AppsList.Dock = DockStyle.Fill;
            m_AppsList.FullRowSelect = true;
            m_AppsList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            m_AppsList.LargeImageList = m_TreeImgList;
            m_AppsList.Location = new Point(0, 0);
            m_AppsList.Name = "m_AppsList";
            m_AppsList.Size = new Size(234, 259);
            m_AppsList.SmallImageList = m_TreeImgList;
            m_AppsList.TabIndex = 0;
            m_AppsList.View = View.Details;
            m_AppsList.ItemActivate += new EventHandler(OnAppSelect);
            // 
            // m_TreeImgList
            // 
            m_TreeImgList.ImageSize = new Size(32, 32);
            m_TreeImgList.Images.Clear();
            m_TreeImgList.Images.Add((Icon)resources.GetObject("resource"));
            // 
            // m_tabPageTree
            // 
            m_tabPageTree.Controls.Add(LabelNoFavs);
            m_tabPageTree.Controls.Add(ButtonAdd);
            m_tabPageTree.Controls.Add(TextBoxUrl);
            m_tabPageTree.Controls.Add(TextBoxUrlName);
            m_tabPageTree.Controls.Add(m_FavoritesTree);
            m_tabPageTree.Location = new Point(0, 0);
            m_tabPageTree.Name = "m_tabPageTree";
            m_tabPageTree.Size = new Size(234, 259);
            m_tabPageTree.Text = "Links";
            // 
            // LabelNoFavs
            // 
            LabelNoFavs.Font = new Font("Tahoma", 11F, FontStyle.Regular);
            LabelNoFavs.Location = new Point(7, 73);
            LabelNoFavs.Name = "LabelNoFavs";
            LabelNoFavs.Size = new Size(220, 37);
            LabelNoFavs.Text = "You have no Internet Favorites";
            // 
            // ButtonAdd
            // 
            ButtonAdd.Enabled = false;
            ButtonAdd.Location = new Point(208, 27);
            ButtonAdd.Name = "ButtonAdd";
            ButtonAdd.Size = new Size(25, 21);
            ButtonAdd.TabIndex = 3;
            ButtonAdd.Text = " +";
            ButtonAdd.Click += new EventHandler(OnAddUrl);
            // 
            // TextBoxUrl
            // 
            TextBoxUrl.Location = new Point(0, 27);
            TextBoxUrl.Name = "TextBoxUrl";
            TextBoxUrl.ReadOnly = true;
            TextBoxUrl.Size = new Size(206, 21);
            TextBoxUrl.TabIndex = 2;
            TextBoxUrl.GotFocus += new EventHandler(OnUrlFocus);
            TextBoxUrl.KeyPress += new KeyPressEventHandler(OnKeyDown);
            TextBoxUrl.LostFocus += new EventHandler(OnUrlLostFocus);
            // 
            // TextBoxUrlName
            // 
            TextBoxUrlName.Location = new Point(0, 0);
            TextBoxUrlName.Name = "TextBoxUrlName";
            TextBoxUrlName.ReadOnly = true;
            TextBoxUrlName.Size = new Size(233, 21);
            TextBoxUrlName.TabIndex = 1;
            TextBoxUrlName.GotFocus += new EventHandler(OnUrlNameFocus);
            TextBoxUrlName.KeyPress += new KeyPressEventHandler(OnKeyDown);
            TextBoxUrlName.LostFocus += new EventHandler(OnUrlNameLostFocus);
            // 
            // m_FavoritesTree
            // 
            m_FavoritesTree.Dock = DockStyle.Bottom;
            m_FavoritesTree.ImageIndex = 0;
            m_FavoritesTree.ImageList = m_TreeImgList;
            m_FavoritesTree.Indent = 35;
            m_FavoritesTree.Location = new Point(0, 54);
            m_FavoritesTree.Name = "m_FavoritesTree";
            m_FavoritesTree.SelectedImageIndex = 0;
            m_FavoritesTree.Size = new Size(234, 205);
            m_FavoritesTree.TabIndex = 0;
            // 
            // TabHelp
            // 
            TabHelp.Controls.Add(WebBrowse);
            TabHelp.Location = new Point(0, 0);
            TabHelp.Name = "TabHelp";
            TabHelp.Size = new Size(226, 256);
            TabHelp.Text = "Help";
            // 
            // WebBrowse
            // 
            WebBrowse.Dock = DockStyle.Fill;
            WebBrowse.Location = new Point(0, 0);
            WebBrowse.Name = "WebBrowse";
            WebBrowse.Size = new Size(226, 256);
            // 
            // OpenSaveDlg
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(m_pnlMdl);
            this.Name = "OpenSaveDlg";
            this.Size = new Size(234, 282);
            m_pnlMdl.ResumeLayout(false);
            m_tabCtrlMain.ResumeLayout(false);
            m_tabPageList.ResumeLayout(false);
            m_tabPageTree.ResumeLayout(false);
            TabHelp.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
