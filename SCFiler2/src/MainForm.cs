/*
 * Acts as the main window of a two-pane file manager: it wires menu clicks, key presses and the
 * drive toolbar to numbered actions from ActionManager, and it owns the left and right FileView
 * panes, three history panes and a clipboard pane. Load builds everything in a fixed order: window
 * layout, drive buttons, the three history managers, plugins, key bindings, the custom toolbar,
 * the extra top-level menus, and finally the two file views. The file views and history views
 * report focus back through NotifyFileViewFocused and NotifyHistoryViewFocused, and actions read
 * that state to decide which pane to act on. Background jobs report progress through the Print and
 * progress-bar methods, which marshal to the UI thread. FormClosing refuses to close while a job
 * runs, and otherwise saves the layout and every history manager before telling plugins the app is
 * closing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SCFiler2.CommonDialog;
using SCFiler2.FileSystem;
using SCFiler2.Operation;
using SCFiler2.Plugin;

namespace SCFiler2
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set by the constructor so that code without a form reference can reach the window
        /// through the static Instance property.
        /// </summary>
        private static MainForm instance;
        /// <summary>
        /// Holds whichever file view last called NotifyFileViewFocused; it stays null until one
        /// does, and the drive buttons and special-folder menu items act on this view.
        /// </summary>
        private FileView lastFocusedFileview = null;
        /// <summary>
        /// Holds whichever history view last called NotifyHistoryViewFocused; it stays null until
        /// one does.
        /// </summary>
        private HistoryView lastFocusedHistoryview = null;

        private class ImageIndex
        {
            public const int hdd_drive = 0;
            public const int cd_rom = 1;
            public const int removable_disk = 2;
            public const int network_drive = 3;
            public const int other_drive = 4;
        }
        
        //foreach用の派生クラスとか作って帰ってくるのが面倒なので特別に
        private FolderHistoryManager folderHistoryManager = null;
        /// <summary>
        /// The two file history managers are created in MainForm_Load and exposed through
        /// FileHistoryManager1 and FileHistoryManager2, so both read as null before the form has
        /// loaded.
        /// </summary>
        private FileHistoryManager fileHistoryManager1 = null;
        private FileHistoryManager fileHistoryManager2 = null;

        public FileView GetLastFocusedFileView()
        {
            return this.lastFocusedFileview;
        }

        /// <summary>
        /// Called by a file view when it gains focus; it records the view and also switches
        /// FocusedViewType, so a later history-view focus overrides this until the next file-view
        /// focus.
        /// </summary>
        public void NotifyFileViewFocused(FileView focusedView)
        {
            lastFocusedFileview = focusedView;
            FocusedViewType = EFocusedViewType.FileView;
        }

      

        /// <summary>
        /// Returns the right view only when given the left one; any other argument, including the
        /// right view or null, yields the left view.
        /// </summary>
        public FileView GetAnotherFileView(FileView fileView)
        {
            if( fileView == this.leftFileView )
            {
                return rightFileView;
            }
            else
            {
                return leftFileView;
            }
        }

        public enum EFocusedViewType
        {
        	FileView,
        	HistoryView,
        	Other
        }

        /// <summary>
        /// Starts as Other and changes only through the two Notify methods or the public setter.
        /// </summary>
        private EFocusedViewType focusedViewType = EFocusedViewType.Other;

        public EFocusedViewType FocusedViewType
        {
        	get { return focusedViewType; }
        	set { focusedViewType = value; }
        }

        /// <summary>
        /// Mirror of NotifyFileViewFocused for history panes: it records the pane and marks the
        /// history view as the focused kind.
        /// </summary>
        public void NotifyHistoryViewFocused(HistoryView focused_view)
        {
            lastFocusedHistoryview = focused_view;
            FocusedViewType = EFocusedViewType.HistoryView;
        }

        public HistoryView GetLastFocusedHistoryView()
        {
            return this.lastFocusedHistoryview;
        }

        public FileView LeftFileView
        {
            get
            {
                return this.leftFileView;
            }
        }

        public FileView RightFileView
        {
            get
            {
                return this.rightFileView;
            }
        }

        public FileHistoryManager FileHistoryManager1
        {
            get
            {
                return this.fileHistoryManager1;
            }
        }

        public FileHistoryManager FileHistoryManager2
        {
            get
            {
                return this.fileHistoryManager2;
            }
        }

        private ImageList toolbarImageList = new ImageList();
        /// <summary>
        /// Filled in MainForm_Load in the order folder, file 1, file 2; FormClosing walks this list
        /// to save every manager, so a manager not added here is never saved.
        /// </summary>
        private List<HistoryManager> allHistoryManager = new List<HistoryManager>();//HistoryManagerのリスト

        public List<HistoryManager> AllHistoryManager
        {
            get
            {
                return this.allHistoryManager;
            }
        }

        /// <summary>
        /// Filled in MainForm_Load alongside allHistoryManager, in the same order.
        /// </summary>
        private List<HistoryView> allHistoryView = new List<HistoryView>();

        public List<HistoryView> AllHistoryView
        {
            get
            {
                return this.allHistoryView;
            }
        }

      
        /// <summary>
        /// Creates the five marshalling delegates first, then builds the controls, then applies the
        /// saved options that hide the drive toolbar or collapse the right-hand history column.
        /// </summary>
        public MainForm()
        {
            // Assigned before InitializeComponent, so Instance already points at this form while
            // the child controls are being built.
            instance = this;
            printToStatusbarDelegate = new PrintToStatusbarDelegate(PrintToStatusbar);
            printToMessageHistoryAreaDelegate =
                new PrintToMessageHistoryAreaDelegate(PrintToMessageHistoryArea);
            clearProgressbarDelegate = new ClearProgressbarDelegate(ClearProgressbar);
            incrementProgressbarDelegate = new IncrementProgressbarDelegate(IncrementProgressbar);
            printToJobInfoAreaDelegate = new PrintToJobInfoAreaDelegate(PrintToJobInfoArea);

            InitializeComponent();

            this.driveToolbar.Visible
                = SCFiler2System.Instance.Option.FileView.IsDisplayDriveToolbar;

            // Collapsing Panel2 of the outer splitter hides the folder history, both file
            // histories and the clipboard pane together.
            this.Level1_SplitContainer.Panel2Collapsed
                = !SCFiler2System.Instance.Option.FileView.IsDisplayHistoryView;
        }

        /// <summary>
        /// Returns the most recently constructed MainForm, or null before the first one is built.
        /// </summary>
        public static MainForm Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Key bindings for built-in actions are tried before plugin bindings, so a combination
        /// bound to both runs only the action. A key matched by neither is left unhandled and keeps
        /// its normal behaviour.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyCommandManager.Instance.ExecuteAction(e.Control, e.Alt, e.Shift, e.KeyCode) == true)
            {
                e.Handled = true;
                return;
            }

            if (KeyCommandManager.Instance.ExecutePlugin(e.Control, e.Alt, e.Shift, e.KeyCode) == true)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Closing is cancelled while any job is active. Otherwise the layout is saved, both file
        /// views are terminated, each history manager in AllHistoryManager is saved, and plugins
        /// are notified.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (JobManager.Instance.HasActiveJob == true)
            {
                SCFiler2System.ShowDialogMessage("実行中のジョブがあるので終了できません");
                e.Cancel = true;
                return;
            }

            SaveViewSize();
            leftFileView.Terminate();
            rightFileView.Terminate();

         


            foreach (HistoryManager manager in this.AllHistoryManager)
            {
                manager.Save();
            }

            PluginManager.Instance.NoticeAppClosingToAllPlugin();
        }

        /// <summary>
        /// The order of steps matters here: the history managers must exist before plugins load,
        /// the plugins must be loaded before constructPluginMenu lists them, and
        /// CustomToolbarManager must be loaded before constructMainToolbar reads its items.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // HostImpl sets PluginInterface.Host.Instance, which plugins use, so it is initialized
            // before they are loaded.
            HostImpl.Initialize();
            
            // Restores the saved window bounds and splitter positions before any pane is filled.
            LoadViewSize();

            this.DrawDriveToolbar();

            //ホストクラスの作りが悪いのでここで個別に。。ホスト側を作り替えたらもっと楽できるけどそれも面倒
            folderHistoryManager = new FolderHistoryManager(this.folderHistory, "フォルダ履歴");
            // Each history pane follows the same sequence: create its manager, bind the view to
            // it, register the manager, load its saved entries, redraw the view, then register the
            // view.
            folderHistory.Initialise(folderHistoryManager, "フォルダ履歴");
            this.allHistoryManager.Add(folderHistoryManager);
            folderHistoryManager.Load();
            folderHistory.UpdateView();
            this.allHistoryView.Add(this.folderHistory);

            fileHistoryManager1 = new FileHistoryManager(this.fileHistory1, "ファイル履歴1");
            fileHistory1.Initialise(fileHistoryManager1, "ファイル履歴1");
            this.allHistoryManager.Add(fileHistoryManager1);
            fileHistoryManager1.Load();
            fileHistory1.UpdateView();
            this.allHistoryView.Add(this.fileHistory1);

            fileHistoryManager2 = new FileHistoryManager(this.fileHistory2, "ファイル履歴2");
            fileHistory2.Initialise(fileHistoryManager2, "ファイル履歴2");
            this.allHistoryManager.Add(fileHistoryManager2);
            fileHistoryManager2.Load();
            fileHistory2.UpdateView();
            this.allHistoryView.Add(this.fileHistory2);

            PluginManager.Instance.LoadAllPlugins();

            KeyCommandManager keyCommandManager = KeyCommandManager.Instance;
            keyCommandManager.Load();

            // When the option is set, the window minimizes through the same action a user would
            // trigger, during Load.
            if (SCFiler2System.Instance.Option.Application.IsMinimizeFormWhenAppStart == true)
            {
                ActionManager.CreateAction(ActionManager.ActionID.MinimizeApplication).Execute();
            }

            if( SCFiler2System.Instance.Option.Application.IsLoadMigemoWhenAppStart )
            {
                // Loads the Migemo library up front only when the option asks for it.
                SCFiler2.UtilityInterface.MigemoImpl.DllLoad();
            }

            CustomToolbarManager.Instance.Load();
            constructMainToolbar();

            // Pluginのメニュー項目を作って挿入
            menuStrip.Items.Insert(menuStrip.Items.Count - 1, ExternalToolContextMenu.Instance.GetMenuItem());
            menuStrip.Items.Insert(menuStrip.Items.Count - 1, this.constructPluginMenu());

            // The file views are initialized last, after every toolbar and menu exists; each takes
            // its own name string.
            leftFileView.Initialize("LeftFileView");
            rightFileView.Initialize("RightFileView");

            // Mono's tab-order selection stops at the split containers, so the left pane is made
            // the active control here, as Windows does by tab order.
            this.ActiveControl = leftFileView;
        }

        /// <summary>
        /// Builds a top-level Plugins menu with one entry per loaded plugin. Each entry keeps its
        /// plugin in Tag, and a click runs that plugin's Execute. With no plugins loaded the menu
        /// is still returned, with no entries.
        /// </summary>
        public ToolStripMenuItem constructPluginMenu()
        {
            ToolStripMenuItem parentItem = new ToolStripMenuItem("プラグイン(&P)");
            foreach (PluginInterface.Client client in PluginManager.Instance.Plugins) {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = client.Name;
                item.Tag = client;
                // item is declared inside the loop, so each handler captures its own menu item and
                // therefore its own plugin.
                item.Click += delegate {
                    ((PluginInterface.Client)item.Tag).Execute();};
                parentItem.DropDownItems.Add(item);
            }
            return parentItem;
        }

        /// <summary>
        /// Rebuilds the custom toolbar from CustomToolbarManager. Both the toolbar items and the
        /// image list are cleared first, so image i always belongs to toolbar item i; for example,
        /// the third toolbar item shows Images[2]. This means it can be called again after the
        /// toolbar settings change.
        /// </summary>
        public void constructMainToolbar()
        {
            toolStrip.Items.Clear();
            toolbarImageList.Images.Clear();

            for (int i = 0; i < CustomToolbarManager.Instance.Count; i++)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                CustomToolbarItem item = CustomToolbarManager.Instance.GetItem(i);

                menuItem.ToolTipText = item.DisplayString;
                menuItem.Tag = item;
                // The icon is added to the image list before being read back at index i; this
                // works only because the list was emptied above and is filled in the same order as
                // the loop.
                toolbarImageList.Images.Add(item.Icon);
                menuItem.Image = toolbarImageList.Images[i];

                // As in constructPluginMenu, menuItem is a fresh local on each pass, so each click
                // handler runs the action of its own toolbar entry.
                menuItem.Click += delegate {
                    CustomToolbarItem toolbarItem = (CustomToolbarItem)menuItem.Tag;
                    toolbarItem.ExecuteAction();
                };

                toolStrip.Items.Add(menuItem);
            }
        }

        /// <summary>
        /// Writes the window bounds and the five splitter distances to the Location section, but
        /// only while the window is Normal, so a maximized or minimized window keeps the bounds
        /// saved last time.
        /// </summary>
        private void SaveViewSize()
        {
            Util.SettingFile settingFile = Util.SettingFile.Instance;

            if (this.WindowState == FormWindowState.Normal)
            {
                settingFile.Save("Location", "LocationX", this.Location.X.ToString());
                settingFile.Save("Location", "LocationY", this.Location.Y.ToString());
                settingFile.Save("Location", "Height", this.Height.ToString());
                settingFile.Save("Location", "Width", this.Width.ToString());
                settingFile.Save("Location", "MainAreaWidth", this.Level1_SplitContainer.SplitterDistance.ToString());
                settingFile.Save("Location", "MainAreaHeight", this.Level2_Main_SplitContainer.SplitterDistance.ToString());
                settingFile.Save("Location", "LeftFileViewWidth", this.Level3_Listview_SplitContainer.SplitterDistance.ToString());
                settingFile.Save("Location", "HistoryView1Height", this.Level3_History1_SplitContainer.SplitterDistance.ToString());
                settingFile.Save("Location", "HistoryView2Height", this.Level3_History2_SplitContainer.SplitterDistance.ToString());
            }
        }

        /// <summary>
        /// Each value falls back to a default when it has not been saved yet. On a first run the
        /// window is placed at (10, 10) with a size of 800 by 600, the outer splitter is set to
        /// 650, the list area height to 400, the left pane width to 350, and both history splitters
        /// to 180.
        /// </summary>
        private void LoadViewSize()
        {
            Util.SettingFile settingFile = Util.SettingFile.Instance;

            int locationX = settingFile.LoadInt("Location", "LocationX", 10);
            int locationY = settingFile.LoadInt("Location", "LocationY", 10);
            this.Location = new System.Drawing.Point(locationX, locationY);
            this.Height = settingFile.LoadInt("Location", "Height", 600);
            this.Width = settingFile.LoadInt("Location", "Width", 800);
            this.Level1_SplitContainer.SplitterDistance = settingFile.LoadInt("Location", "MainAreaWidth", 650);
            this.Level2_Main_SplitContainer.SplitterDistance = settingFile.LoadInt("Location", "MainAreaHeight", 400);
            this.Level3_Listview_SplitContainer.SplitterDistance = settingFile.LoadInt("Location", "LeftFileViewWidth", 350);
            this.Level3_History1_SplitContainer.SplitterDistance = settingFile.LoadInt("Location", "HistoryView1Height", 180);
            this.Level3_History2_SplitContainer.SplitterDistance = settingFile.LoadInt("Location", "HistoryView2Height", 180);
        }

        /// <summary>
        /// Rebuilds the drive toolbar with one button per drive returned by DriveInfo.GetDrives.
        /// Each button stores its Drive in Tag and calls ChangeDriveEventHandler when clicked.
        /// </summary>
        private void DrawDriveToolbar()
        {
            this.driveToolbar.Items.Clear();

            //ドライブ取得
            DriveInfo[] driveInfos = DriveInfo.GetDrives();

            foreach (DriveInfo di in driveInfos)
            {
                FileSystem.Drive drive = new FileSystem.Drive(di);

                //ボタンのタイトル取得
                string title = "";
                try
                {
                    // With the floppy check option on, a drive whose name starts with "A:"
                    // (compared without regard to case) is labelled with its bracketed name, and
                    // NameWithoutExtension is not read for it.
                    if (SCFiler2System.Instance.Option.Application.IsIgnoreFloppyCheck == true
                        && drive.Name.StartsWith("A:", true, null))
                    {
                        title = "(" + drive.Name + ")";
                    }
                    else
                    {
                        title = drive.NameWithoutExtension;
                    }

                }
                catch (Exception)
                {
                    //あかんかったら、()つきで、ドライブ番号
                    title = "(" + drive.Name + ")";
                }

                //ボタン設定
                ToolStripButton button = new ToolStripButton(title,
                    null, ChangeDriveEventHandler);

                
                // The icon is read outside the try block, so an exception from drive.Icon is not
                // caught by the fallback above.
                button.Image = drive.Icon.ToBitmap();
                button.Tag = drive;
                driveToolbar.Items.Add(button);
            }
        }

        /// <summary>
        /// Switches the last-focused file view to the root of the clicked drive and moves focus
        /// back to that view.
        /// </summary>
        public void ChangeDriveEventHandler(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            FileView fileView = this.GetLastFocusedFileView();
            Drive drive = (Drive)button.Tag;
            
            string folderPath = drive.FullName;
            fileView.ChangePath(folderPath);
            fileView.Focus();
        }

        /// <summary>
        /// For now this only refreshes the clipboard and history swap below.
        /// </summary>
        public void CheckUpdateAllView()
        {
            CheckAndShowClipboard();
        }

        /// <summary>
        /// clipboardView and fileHistory2 share the same panel, and only one of them is shown at a
        /// time. When the clipboard holds files, the clipboard view fills the panel and the second
        /// file history is hidden; otherwise the reverse. Docking the visible control with Fill
        /// replaces the Left and Right docks set in the designer.
        /// </summary>
        private void CheckAndShowClipboard()
        {
            if (FileSystem.ClipboardManager.IsContainFiles() == true)
            {
                this.clipboardView.Dock = DockStyle.Fill;
                this.clipboardView.UpdateView();
                this.clipboardView.Visible = true;
                this.fileHistory2.Visible = false;
            }
            else {
                this.fileHistory2.Dock = DockStyle.Fill;
                this.fileHistory2.Visible = true;
                this.clipboardView.Visible = false;
            }
        }
              
        #region ジョブ実装
        /// <summary>
        /// The delegates in this region are created in the constructor and passed to Invoke when a
        /// job thread calls in. Each public method then re-enters itself on the UI thread and waits
        /// for it to finish.
        /// </summary>
        private PrintToStatusbarDelegate printToStatusbarDelegate;
        private delegate void PrintToStatusbarDelegate(string text);

        /// <summary>
        /// Replaces the main status text; statusStrip.Update repaints it at once, without waiting
        /// for the message loop.
        /// </summary>
        public void PrintToStatusbar(string text)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(printToStatusbarDelegate, new object[] { text });
                return;
            }

            this.statusbarArea1.Text = text;
            this.statusStrip.Update();
        }

        private PrintToJobInfoAreaDelegate printToJobInfoAreaDelegate;
        private delegate void PrintToJobInfoAreaDelegate(string text);

        /// <summary>
        /// Writes to the small bordered job label; clicking that label offers to cancel the jobs.
        /// </summary>
        public void PrintToJobInfoArea(string text)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(printToJobInfoAreaDelegate, new object[] { text });
                return;
            }

            this.statusbarJobInfo.Text = text;
            this.statusStrip.Update();
        }

        private PrintToMessageHistoryAreaDelegate printToMessageHistoryAreaDelegate;
        private delegate void PrintToMessageHistoryAreaDelegate(string text);

        /// <summary>
        /// Appends rather than replaces, adding a CRLF after each message, so the read-only box
        /// keeps a running log.
        /// </summary>
        public void PrintToMessageHistoryArea(string text)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(printToMessageHistoryAreaDelegate, new object[] { text });
                return;
            }

            this.messageHistoryTextbox.AppendText(text + "\r\n");
            this.messageHistoryTextbox.Update();
        }

        private ClearProgressbarDelegate clearProgressbarDelegate;
        private delegate void ClearProgressbarDelegate(int max);

        /// <summary>
        /// Resets the bar for a new job of max steps. With Step 1 and Value 0, calling
        /// IncrementProgressbar max times fills it; for example, ClearProgressbar(4) followed by
        /// four increments reaches 4 of 4.
        /// </summary>
        public void ClearProgressbar(int max)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(clearProgressbarDelegate, new object[] { max });
                return;
            }

            this.progressbar.Maximum = max;
            this.progressbar.Step = 1;
            this.progressbar.Value = 0;
            this.statusStrip.Update();
        }

        private IncrementProgressbarDelegate incrementProgressbarDelegate;
        private delegate void IncrementProgressbarDelegate();

        /// <summary>
        /// Advances the bar by one; ProgressBar.Increment clamps at Maximum, so extra calls leave
        /// the bar full.
        /// </summary>
        public void IncrementProgressbar()
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(incrementProgressbarDelegate, new object[] { });
                return;
            }

            this.progressbar.Increment(1);
            this.statusStrip.Update();
        }
        #endregion

        private void 設定OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the options dialog modally; this form waits until it closes.
            OptionDialog option = new OptionDialog();
            option.ShowDialog();
            return;
        }

        private void エクスプローラで開くOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.OpenByExplorer).Execute();
        }

        private void ジャンプフォルダに追加AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.AddToJumpFolder).Execute();
        }

        private void toolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
        }

        private void 終了XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.ExitApplication).Execute();
        }


        private void 名前の変更RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.Rename).Execute();
        }

        private void MainForm_Enter(object sender, EventArgs e)
        {
           CheckAndShowClipboard();            
        }

        /// <summary>
        /// Each time the window is activated, the clipboard and history pane is re-checked and both
        /// file views are refreshed, so changes made in other programs show up on return.
        /// </summary>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            CheckAndShowClipboard();
            leftFileView.UpdateView(true,true);
            rightFileView.UpdateView(true, true);
        }

        private void クリップボードへコピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.CopyToClipboard).Execute();
        }

        private void 貼り付けToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.PasteClipboard).Execute();
        }

        private void クリップボードのクリアToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.ClearClipboard).Execute();
        }

        private void openByExplorerButton_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.OpenByExplorer).Execute();
        }

        private void ジャンプフォルダを開くJToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.GoToJumpFolder).Execute();
        }

        private void 反対のビューにコピーCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.CopyToAnotherFileView).Execute();
        }

        private void 反対のビューに移動MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.MoveToAnothierFileView).Execute();
        }

        private void 新規作成NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.CreateFolder).Execute();
        }

        private void 削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.DeleteSelectedItem).Execute();
        }

        private void 反対のビューと同じパスにSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.GoToSameFolderAsAnotherView).Execute();
        }

        private void ゴミ箱に移動RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.MoveToRecycle).Execute();
        }

        private void クリップボードへ切り取りToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.CutToClipboard).Execute();
        }

        private void 終了XToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.ExitApplication).Execute();
        }

        private void 検索SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.FileSearch).Execute();
        }

        private void インクリメンタルサーチIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.IncrementalSearch).Execute();
        }

        private void 全てを選択AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.SelectAll).Execute();
        }

        private void バージョン情報VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }

        private void migemoサーチMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction( ActionManager.ActionID.MigemoSearch ).Execute();
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction( ActionManager.ActionID.MoveBackword ).Execute();
        }

        private void moveForwordButton_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction( ActionManager.ActionID.MoveForword ).Execute();
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pairs with MainForm_ResizeBegin: layout is suspended while the user drags the border,
        /// then resumed, the window repainted and the layout performed once at the end, instead of
        /// on every intermediate size.
        /// </summary>
        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            this.ResumeLayout();
            this.Invalidate();
            this.PerformLayout();
        }

        private void MainForm_ResizeBegin(object sender, EventArgs e)
        {
            this.SuspendLayout();
        }

        private void fileSearchButton_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.FileSearch).Execute();
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Restores the window from the tray. The window is shown again (MinimizeApplication hides
        /// it), both the taskbar entry and the Normal state are set, then the tray icon is hidden.
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            this.Show();
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Normal;
            notifyIcon.Visible = false;
        }

        private void MainForm_StyleChanged(object sender, EventArgs e)
        {
        }

        private void tool_strip_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any size change, including a restore after minimizing, puts the window back in the
        /// taskbar.
        /// </summary>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            this.ShowInTaskbar = true;
        }

        /// <summary>
        /// The six special-folder items each send the last-focused file view to the path that
        /// Environment.GetFolderPath returns for one SpecialFolder value; Personal is the user's
        /// documents folder.
        /// </summary>
        private void myDocumentMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.GetLastFocusedFileView().ChangePath(Environment.GetFolderPath( Environment.SpecialFolder.Personal ));
        }

        private void sendToSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.GetLastFocusedFileView().ChangePath(Environment.GetFolderPath(Environment.SpecialFolder.SendTo));
        }

        private void デスクトップDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.GetLastFocusedFileView().ChangePath(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        private void インターネットキャッシュIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.GetLastFocusedFileView().ChangePath(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache));
        }

        private void スタートアップUToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.GetLastFocusedFileView().ChangePath(Environment.GetFolderPath(Environment.SpecialFolder.Startup));
        }

        private void programFilesPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.GetLastFocusedFileView().ChangePath(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
        }

        

        /// <summary>
        /// The job label acts as a cancel button: only while a job is active, it asks for
        /// confirmation and cancels every job when the answer is Yes.
        /// </summary>
        private void statusbarJobInfo_Click(object sender, EventArgs e)
        {
            if (JobManager.Instance.HasActiveJob == true)
            {
                Messagebox.DialogResult result = Messagebox.Show("確認","ジョブを全てキャンセルしますか？");
                if (result == Messagebox.DialogResult.Yes)
                {
                    JobManager.Instance.CancelAllJob();
                }
            }
        }

        /// <summary>
        /// Saves a snapshot of the file views that the next menu item can restore; both are handled
        /// through ActionManager.
        /// </summary>
        private void 現在の表示状態を一時保存TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.RecordFileViewSnapshots).Execute();
        }

        private void 一時保存した状態を復元RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.RestoreFileViewSnapshots).Execute();
        }

        /// <summary>
        /// Switches the narrow-down mode for file lists, through the same action that its key
        /// binding uses.
        /// </summary>
        private void 絞り込みNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionManager.CreateAction(ActionManager.ActionID.SwitchNarrowDownMode).Execute();
        }
        
    }
}
