/*
 * Checks that every command ID builds a working action, then drives the shown main form command by
 * command over a fresh temporary folder tree. CommandTests needs no window. CommandUITests builds
 * the L and R folders, shows the form and focuses the left pane in its constructor, and undoes all
 * of it in Dispose. Each test runs an action exactly as a menu would, then waits for any copy or
 * move job by pumping messages. Modal dialogs are answered by a WinForms timer that polls
 * Application.OpenForms. The clipboard, the JumpFolderManager singleton and the config file are
 * shared state, so tests clean up what they add to them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using File = System.IO.File;
using System.Linq;
using System.Windows.Forms;
using SCFiler2.CommonDialog;
using SCFiler2.FileSystem;
using SCFiler2.ItemInterface;
using SCFiler2.Operation;
using SCFiler2.ViewInterface;
using Xunit;
using ActionID = SCFiler2.Operation.ActionManager.ActionID;

namespace SCFiler2.Tests
{
    public class CommandTests
    {
        // Option dialog and toolbar create every ID; the toolbar finds an action again by its
        // DisplayString, so each must be non-null, match GetDisplayString and be unique.
        [Fact]
        public void EveryActionIDCreatesAnActionFoundAgainByDisplayString()
        {
            // HashSet.Add returns false for a text it already holds, so a duplicate DisplayString
            // fails the assertion below, with that text as the message.
            HashSet<string> seen = new HashSet<string>();
            foreach (ActionID id in ActionManager.AllActionID)
            {
                Operation.Action action = ActionManager.CreateAction(id);
                Assert.NotNull(action);
                Assert.Equal(action.DisplayString, ActionManager.GetDisplayString(id));
                Assert.NotEqual("", action.TypeString);
                Assert.True(seen.Add(action.DisplayString), action.DisplayString);
            }
            // Each distinct display string is counted once, so if AllActionID left out an ID,
            // seen.Count would be one less than the enum's length.
            Assert.Equal(Enum.GetValues(typeof(ActionID)).Length, seen.Count);
        }

        // The five IDs, in order, run the external tools 1 to 5.
        [Fact]
        public void ExternalToolIDsAreConsecutiveAndRunToolsOneToFive()
        {
            for (int n = 1; n <= 5; n++)
            {
                // Adding to an enum works on its underlying number, so n = 3 asks for
                // ExecuteExternalTool1 + 2. The cast throws if that ID creates any other action
                // type.
                ExecuteExternalTool tool = (ExecuteExternalTool)ActionManager.CreateAction(ActionID.ExecuteExternalTool1 + (n - 1));
                Assert.Equal(n, tool.Index);
            }
        }
    }

    /// <summary>
    /// Each family of commands run as the menus, keys and toolbar run them, through
    /// ActionManager.CreateAction(id).Execute(), on a shown main form over files in a temporary
    /// folder: L (a.txt, b.txt, sub/c.txt) in the left pane, the empty R in the right one.
    /// </summary>
    [Collection("UI")]
    public class CommandUITests : IDisposable
    {
        /// <summary>
        /// Format "N" gives 32 hex digits with no hyphens, so each run gets its own folder name.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "scf2cmd" + Guid.NewGuid().ToString("N"));
        private readonly string left, right;
        private readonly MainForm form;

        public CommandUITests()
        {
            // One call creates both L and L/sub; Parent then gives L's full path.
            left = Directory.CreateDirectory(dir + "/L/sub").Parent.FullName;
            right = Directory.CreateDirectory(dir + "/R").FullName;
            File.WriteAllText(left + "/a.txt", "A");
            File.WriteAllText(left + "/b.txt", "B");
            File.WriteAllText(left + "/sub/c.txt", "C");
            form = HistorySupport.ShowMainForm();
            // The right pane is pointed at R first, so the Focus call below leaves the left pane
            // focused on L.
            form.RightFileView.ChangePath(right);
            Focus(form.LeftFileView, left);
        }

        public void Dispose()
        {
            // The exit test has already disposed the form, so Close runs only while the form is
            // still alive.
            if (!form.IsDisposed) form.Close();
            // Clears files copied or cut here so that a later test cannot paste them.
            Clipboard.Clear();
            Directory.Delete(dir, true);
        }

        private void Focus(FileView view, string path)
        {
            // Commands act on the pane the form was told has focus; this marks the pane and then
            // lists the folder in it.
            form.NotifyFileViewFocused(view);
            view.ChangePath(path);
        }

        private static void Select(FileView view, string name)
        {
            // Clearing first leaves only the named item selected. Single throws when the pane has
            // not listed that name, for example a file a job added before UpdateView ran.
            view.ClearSelection();
            view.SetSelection(view.Items.Single(i => i.Name == name), true);
        }

        /// <summary>Runs the command and waits until the copy or move job it started is over.</summary>
        private static void Run(ActionID id)
        {
            ActionManager.CreateAction(id).Execute();
            // DoEvents lets the job and its progress dialog run on this thread. A command that
            // starts no job leaves the loop at the first check.
            while (JobManager.Instance.HasActiveJob || Application.OpenForms.OfType<OperationProcessDialog>().Any())
            {
                Application.DoEvents();
            }
        }

        /// <summary>Runs the command while a timer calls answer on the dialog of type T it opens.</summary>
        private static void Run<T>(ActionID id, Action<T> answer) where T : Form
        {
            // This is the Windows Forms timer, so Tick runs on the UI thread inside the dialog's
            // modal loop. Tick fires every 50 ms until the command returns, so answer may be
            // called more than once and has to cope with that.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // Only a visible form counts, which skips any form of that type that is still
                    // listed but already hidden.
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (dialog != null) answer(dialog);
                };
                timer.Start();
                Run(id);
            }
        }

        private static C Child<C>(Control parent, string name) where C : Control
        {
            // The search covers nested controls by Name. Indexing [0] throws when nothing matches.
            return (C)parent.Controls.Find(name, true)[0];
        }

        private static string[] Listed(FileView view)
        {
            // Sorting makes the assertions independent of the pane's own sort order.
            return view.Items.Select(i => i.Name).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void CopyAndMoveToTheOtherViewRunAsJobsAndShowInThePanes()
        {
            Select(form.LeftFileView, "a.txt");
            Run(ActionID.CopyToAnotherFileView);
            Select(form.LeftFileView, "b.txt");
            Run(ActionID.MoveToAnothierFileView);
            // A pane may be redrawn before the job ends: both are listed afresh.
            form.LeftFileView.UpdateView();
            form.RightFileView.UpdateView();
            // a.txt was copied and stays; b.txt was moved, so only a.txt and sub remain on the
            // left.
            Assert.Equal(new[] { "a.txt", "sub" }, Listed(form.LeftFileView));
            Assert.Equal(new[] { "a.txt", "b.txt" }, Listed(form.RightFileView));

            // The dialog versions take the same path for the "other view" target. A file declined
            // at the overwrite question stays, and so does its folder, until it is moved too.
            File.WriteAllText(left + "/sub/d.txt", "D");
            // d.txt is new to R/sub, but c.txt already exists there with "R", which raises the
            // overwrite question.
            File.WriteAllText(Directory.CreateDirectory(right + "/sub").FullName + "/c.txt", "R");
            // Pass one declines: d.txt moves, while c.txt stays on both sides, so L/sub stays too.
            // Pass two accepts: c.txt replaces "R" with "C", and L/sub is gone once it is empty.
            foreach (string answer in new[] { "NoButton", "YesButton" })
            {
                using (new FileSystemTests.DialogAnswerer<IsOverwriteDialog>(answer))
                {
                    Select(form.LeftFileView, "sub");
                    // Accepting the target dialog unchanged uses its default target, the other
                    // view.
                    Run<OperationTargetDialog>(ActionID.MoveDialog, d => d.AcceptButton.PerformClick());
                }
                Assert.Equal("D", File.ReadAllText(right + "/sub/d.txt"));
                Assert.Equal(answer == "NoButton" ? "R" : "C", File.ReadAllText(right + "/sub/c.txt"));
                Assert.Equal(answer == "NoButton", File.Exists(left + "/sub/c.txt"));
            }
            Assert.False(Directory.Exists(left + "/sub"));
        }

        [Fact]
        public void ClipboardCommandsCopyCutPasteAndClearThroughTheClipboardPane()
        {
            Control pane = Child<Control>(form, "clipboardView");
            Select(form.LeftFileView, "a.txt");
            Run(ActionID.CopyToClipboard);
            Assert.True(pane.Visible);
            Assert.Equal("a.txt", Child<ListView>(pane, "itemList").Items[0].Text);

            Focus(form.RightFileView, right);
            Run(ActionID.PasteClipboard);
            Assert.Equal("A", File.ReadAllText(right + "/a.txt"));
            Assert.True(File.Exists(left + "/a.txt"));

            form.RightFileView.UpdateView();
            Select(form.RightFileView, "a.txt");
            Run(ActionID.CutToClipboard);
            Focus(form.LeftFileView, left + "/sub");
            Run(ActionID.PasteClipboard);
            Assert.True(File.Exists(left + "/sub/a.txt"));
            Assert.False(File.Exists(right + "/a.txt"));

            Select(form.LeftFileView, "c.txt");
            Run(ActionID.CopyToClipboard);
            Run(ActionID.ClearClipboard);
            Assert.False(ClipboardManager.IsContainFiles());
            Assert.False(pane.Visible);
            Assert.True(Child<Control>(form, "fileHistory2").Visible);
        }

        [Fact]
        public void DialogCommandsRenameCreateJumpAndSearch()
        {
            Select(form.LeftFileView, "a.txt");
            // The input form has exactly one TextBox among its direct children; Single throws
            // otherwise.
            Run<InputTextForm>(ActionID.Rename, d => { d.Controls.OfType<TextBox>().Single().Text = "x.txt"; d.AcceptButton.PerformClick(); });
            Run<InputTextForm>(ActionID.CreateFolder, d => { d.Controls.OfType<TextBox>().Single().Text = "new"; d.AcceptButton.PerformClick(); });
            // a.txt is now x.txt, and the folder "new" was made in L.
            Assert.Equal(new[] { "b.txt", "new", "sub", "x.txt" }, Listed(form.LeftFileView));

            // The drive list has no folder to create one in: nothing is made at the root.
            string stray = "/scf2cmd" + Guid.NewGuid().ToString("N");
            // The empty path is the drive list, as MoveToDriveCatalogue shows later. The finally
            // block removes the root folder if one was created.
            form.LeftFileView.ChangePath("");
            try
            {
                Run<InputTextForm>(ActionID.CreateFolder, d => { d.Controls.OfType<TextBox>().Single().Text = stray.Substring(1); d.AcceptButton.PerformClick(); });
                Assert.False(Directory.Exists(stray));
            }
            finally
            {
                if (Directory.Exists(stray)) Directory.Delete(stray);
            }

            // The last of three jump folders moved up twice stays selected and ends first of them.
            JumpFolderManager.Instance.AddFolder(new JumpFolder("cmdtest", right));
            JumpFolderManager.Instance.AddFolder(new JumpFolder("cmdtest2", left));
            JumpFolderManager.Instance.AddFolder(new JumpFolder("cmdtest3", left + "/sub"));
            string chosen = null;
            try
            {
                Run<JumpFolderDialog>(ActionID.GoToJumpFolder, d =>
                {
                    ListView rows = Child<ListView>(d, "listView");
                    // The last row is cmdtest3. Two Up clicks move it past cmdtest2 and then
                    // cmdtest, giving cmdtest3, cmdtest, cmdtest2 in that order.
                    rows.Items[rows.Items.Count - 1].Selected = true;
                    Child<Button>(d, "itemUpButton").PerformClick();
                    Child<Button>(d, "itemUpButton").PerformClick();
                    chosen = ((IJumpFolder)rows.SelectedItems[0].Tag).Title;
                    // Choosing cmdtest, whose folder is R, and accepting sends the focused left
                    // pane to R.
                    rows.Items.Cast<ListViewItem>().Single(i => ((IJumpFolder)i.Tag).Title == "cmdtest").Selected = true;
                    d.AcceptButton.PerformClick();
                });
                Assert.Equal(right, form.LeftFileView.CurrentPath);
                Assert.Equal("cmdtest3", chosen);
                Assert.Equal(new[] { "cmdtest3", "cmdtest", "cmdtest2" }, JumpFolderManager.Instance.JumpFolders.Select(j => j.Title).Where(t => t.StartsWith("cmdtest")));
            }
            finally
            {
                // ToList takes a copy, so RemoveFolder does not change the sequence being walked.
                // The finally block also runs when an assertion fails.
                foreach (IJumpFolder jump in JumpFolderManager.Instance.JumpFolders.Where(j => j.Title.StartsWith("cmdtest")).ToList())
                {
                    JumpFolderManager.Instance.RemoveFolder(jump);
                }
            }

            // The three files found are narrowed down to one, which opens its own folder selected.
            // A search ended by narrowing down, or by searching again, lists nothing more, and its
            // thread ends without an exception.
            Focus(form.LeftFileView, left);
            // The timer callback sets these, and the assertions read them after Run returns.
            int narrowed = 0, found = 0, ticks = 0;
            List<object> thrown = new List<object>();
            // Catches any exception escaping the search thread; the list is checked empty once the
            // dialog closes.
            UnhandledExceptionEventHandler record = (s, e) => thrown.Add(e.ExceptionObject);
            AppDomain.CurrentDomain.UnhandledException += record;
            Run<FileSearchForm>(ActionID.FileSearch, d =>
            {
                ListView list = Child<ListView>(d, "foundItemList");
                TextBox text = Child<TextBox>(d, "searchStringTextbox");
                Button search = Child<Button>(d, "searchButton");
                // Only the first tick finds the text unset. It starts a search, narrows it down
                // while it runs, and searches twice more, so running searches are cut short both
                // ways. Later ticks skip this block.
                if (text.Text != "txt")
                {
                    text.Text = "txt";
                    search.PerformClick();
                    Child<Button>(d, "narrowDownButton").PerformClick();
                    search.PerformClick();
                    search.PerformClick();
                    return;
                }
                // A few ticks past the end, for any search still running to show its hits.
                if (Child<StatusStrip>(d, "statusbar").Items["fullnameLabel"].Text != "検索終了" || ticks++ < 4) return;
                // The hits under L are a.txt, b.txt and sub/c.txt.
                found = list.Items.Count;
                // Only c.txt contains "c.", so one hit is left.
                Child<TextBox>(d, "narrowDownTextBox").Text = "c.";
                Child<Button>(d, "narrowDownButton").PerformClick();
                narrowed = list.Items.Count;
                list.Items[0].Selected = true;
                Child<Button>(d, "okButton").PerformClick();
            });
            // The handler is removed so it does not outlive this test.
            AppDomain.CurrentDomain.UnhandledException -= record;
            Assert.Empty(thrown);
            Assert.Equal(3, found);
            Assert.Equal(1, narrowed);
            Assert.Equal(left + "/sub", form.LeftFileView.CurrentPath);
            Assert.Equal("c.txt", form.LeftFileView.SelectedFilerItems.Single().Name);
        }

        [Fact]
        public void MoveCommandsWalkFoldersAndHistory()
        {
            // The path goes L/sub, then L, back to L/sub, forward to L, then R from the other
            // pane, then the root "/", then the drive list "".
            Focus(form.LeftFileView, left + "/sub");
            Run(ActionID.MoveToParentFolder);
            Assert.Equal(left, form.LeftFileView.CurrentPath);
            Run(ActionID.MoveBackword);
            Assert.Equal(left + "/sub", form.LeftFileView.CurrentPath);
            Run(ActionID.MoveForword);
            Assert.Equal(left, form.LeftFileView.CurrentPath);
            Run(ActionID.GoToSameFolderAsAnotherView);
            Assert.Equal(right, form.LeftFileView.CurrentPath);
            Run(ActionID.MoveToDriveRoot);
            Assert.Equal("/", form.LeftFileView.CurrentPath);
            Run(ActionID.MoveToDriveCatalogue);
            Assert.Equal("", form.LeftFileView.CurrentPath);

            // Back steps in the focused pane only.
            Focus(form.RightFileView, left);
            // The right pane went from R to L, so Back returns it to R. The left pane keeps the
            // drive list.
            Run(ActionID.MoveBackword);
            Assert.Equal(right, form.RightFileView.CurrentPath);
            Assert.Equal("", form.LeftFileView.CurrentPath);

            // A network share path (\\tmp\...) is listed, with no drive info.
            string share = @"\\" + left.Substring(1).Replace('/', '\\');
            form.LeftFileView.ChangePath(share);
            Assert.Equal(share, form.LeftFileView.CurrentPath);
            Assert.Equal(new[] { "a.txt", "b.txt", "sub" }, Listed(form.LeftFileView));
            Assert.Equal("", Child<Control>(form.LeftFileView, "driveInfoLabel").Text);
        }

        [Fact]
        public void ViewCommandsSwitchModesSelectionAndSnapshots()
        {
            // An empty pane has no focused item: the preview beside it is blank.
            Focus(form.RightFileView, right);
            // With the right pane focused, the left pane becomes its preview. R has no items, so
            // there is no picture.
            Run(ActionID.PreviewMode);
            Assert.Equal(ViewMode.PreviewInPreviewMode, form.LeftFileView.ViewMode);
            Assert.Null(Child<PictureBox>(form.LeftFileView, "previewPictureBox").Image);
            Run(ActionID.PreviewMode);
            Focus(form.LeftFileView, left);

            // The preview follows the focus as the keys move it, back onto the same picture too,
            // and shows a metafile (m.wmf, a 100x100 empty one).
            using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(8, 8)) picture.Save(left + "/c.png");
            const string wmf = "d7cdc69a00000000000064006400a00500000000b1520100090000030c0000000000030000000000030000000000";
            // Each pair of hex characters becomes one byte of m.wmf.
            File.WriteAllBytes(left + "/m.wmf", Enumerable.Range(0, wmf.Length / 2).Select(i => Convert.ToByte(wmf.Substring(i * 2, 2), 16)).ToArray());
            // The pane is listed again so that c.png and m.wmf appear in it.
            form.LeftFileView.UpdateView();
            Run(ActionID.PreviewMode);
            Assert.Equal(ViewMode.PreviewInPreviewMode, form.RightFileView.ViewMode);
            ListView list = Child<ListView>(form.LeftFileView, "listView");
            PictureBox preview = Child<PictureBox>(form.RightFileView, "previewPictureBox");
            Select(form.LeftFileView, "b.txt");
            form.LeftFileView.SetFocus(form.LeftFileView.SelectedFilerItems[0]);
            Action<Keys> key = k =>
            {
                // 0x100 is the Windows key-down message, and wParam carries the key code. The
                // message goes through the list's key handling as if typed, and DoEvents lets the
                // preview update.
                Message keyDown = Message.Create(list.Handle, 0x100, (IntPtr)k, IntPtr.Zero);
                list.PreProcessControlMessage(ref keyDown);
                Application.DoEvents();
            };
            // The order is sub, a.txt, b.txt, c.png, m.wmf, so Down from b.txt lands on c.png. Up
            // returns to the text file, which has no picture.
            key(Keys.Down);
            Assert.Equal("c.png", form.LeftFileView.FocusedFilerItem.Name);
            Assert.NotNull(preview.Image);
            key(Keys.Up);
            Assert.Null(preview.Image);
            key(Keys.Down);
            System.Drawing.Image png = preview.Image;
            Assert.NotNull(png);
            key(Keys.End);
            Assert.Equal("m.wmf", form.LeftFileView.FocusedFilerItem.Name);
            Assert.NotNull(preview.Image);
            // The metafile gets its own Image, not the PNG's one.
            Assert.NotSame(png, preview.Image);
            key(Keys.Home);
            Assert.Equal("sub", form.LeftFileView.FocusedFilerItem.Name);
            Assert.Null(preview.Image);
            key(Keys.End);
            Assert.NotNull(preview.Image);
            Run(ActionID.PreviewMode);
            // Removing c.png here, and m.wmf after the thumbnails, leaves a.txt, b.txt and sub for
            // the selection count.
            File.Delete(left + "/c.png");
            form.LeftFileView.UpdateView();

            // Thumbnails, a metafile's among them, are laid out at their own size, not over each other.
            Run(ActionID.ThumbnailMode);
            Assert.Equal(ViewMode.Thumbnail, form.LeftFileView.ViewMode);
            System.Drawing.Rectangle first = list.GetItemRect(0), second = list.GetItemRect(1);
            // The first two items must be at least 120 pixels apart across or down, so they do not
            // overlap.
            Assert.True(Math.Max(second.Left - first.Left, second.Top - first.Top) >= 120);
            // A second run ends thumbnail mode in both panes.
            Run(ActionID.ThumbnailMode);
            Assert.Equal(ViewMode.Normal, form.RightFileView.ViewMode);
            Assert.Equal(ViewMode.Normal, form.LeftFileView.ViewMode);
            File.Delete(left + "/m.wmf");
            form.LeftFileView.UpdateView();

            Run(ActionID.SelectAll);
            Assert.Equal(3, form.LeftFileView.SelectedFilerItems.Count);
            Run(ActionID.EasySelect);
            Assert.Equal(SelectMode.Easy, form.LeftFileView.CurrentListViewController.Type);
            Run(ActionID.SwitchNarrowDownMode);
            Assert.True(Child<TextBox>(form.LeftFileView, "NarrowDownTextBox").Visible);
            Run(ActionID.SwitchNarrowDownMode);
            Assert.False(Child<TextBox>(form.LeftFileView, "NarrowDownTextBox").Visible);

            // The snapshot records L. The pane is then moved to R, and restoring brings it back to
            // L.
            Run(ActionID.RecordFileViewSnapshots);
            form.LeftFileView.ChangePath(right);
            Run(ActionID.RestoreFileViewSnapshots);
            Assert.Equal(left, form.LeftFileView.CurrentPath);

            File.WriteAllText(left + "/z.a", "Z");
            Run(ActionID.RefleshAll);
            Assert.Contains("z.a", Listed(form.LeftFileView));
            Run<SortDialog>(ActionID.Sort, d => { Child<RadioButton>(d, "extensionRadioButton").Checked = true; d.AcceptButton.PerformClick(); });
            // z.a's extension "a" sorts ahead of "txt", putting it right after the item at index
            // 0.
            Assert.Equal("z.a", form.LeftFileView.Items[1].Name);
        }

        [Fact]
        public void ApplicationCommandsMinimizeToTheTrayAndExit()
        {
            // Minimizing hides the window and shows the tray icon in its place.
            Run(ActionID.MinimizeApplication);
            Assert.False(form.Visible);
            Assert.True(form.notifyIcon.Visible);
            // A click on the tray icon brings the window back.
            typeof(MainForm).GetMethod("notifyIcon_MouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { null, null });
            Assert.True(form.Visible);
            Assert.False(form.notifyIcon.Visible);
            Assert.Equal(FormWindowState.Normal, form.WindowState);

            // Exiting disposes the form, so Dispose skips Close.
            Run(ActionID.ExitApplication);
            Assert.True(form.IsDisposed);
            // Closing keeps the layout and each pane's folder in config.ini.
            string config = File.ReadAllText(TestConfig.ConfigFile);
            Assert.Contains("[Location]", config);
            // The left pane was last in L, so its saved LastPath is that folder.
            Assert.Contains("LastPath=" + left, config);
        }
    }
}
