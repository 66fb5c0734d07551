/*
 * Tests the folder and file histories: what executing items adds, how entries open, report a
 * missing item or are sent to a program, and the limit, order, extension filter and save/load
 * rules. Each test gets a fresh temp folder and its own HistoryView. The history limit is a shared
 * option, so savedMax holds it from construction and Dispose puts it back. The Folder and File
 * helpers create the item on disk before wrapping it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SCFiler2.FileSystem;
using SCFiler2.ItemInterface;
using Xunit;

namespace SCFiler2.Tests
{
    [Collection("UI")]
    public class HistoryTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "scf2hist" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read when the test instance is built, before any test changes the shared option.
        /// </summary>
        private readonly int savedMax = SCFiler2System.Instance.Option.HistoryView.ItemMaxNum;
        private readonly HistoryView view = new HistoryView();

        public HistoryTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            SCFiler2System.Instance.Option.HistoryView.ItemMaxNum = savedMax;
            view.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The FullName returned by CreateDirectory gives the absolute path the Folder item is
        /// built on.
        /// </summary>
        private IFilerItem Folder(string name) { return new Folder(Directory.CreateDirectory(Path.Combine(dir, name)).FullName); }

        private IFilerItem File(string name)
        {
            string path = Path.Combine(dir, name);
            System.IO.File.WriteAllText(path, "");
            return new FileSystem.File(path);
        }

        private static string[] Names(List<IFilerItem> items) { return items.Select(i => i.Name).ToArray(); }

        [Fact]
        public void OpenedFolderIsListedInFolderHistoryAndItsEntryOpensItAgain()
        {
            IFilerItem a = Folder("a");
            Folder("b");
            MainForm form = HistorySupport.ShowMainForm();
            try
            {
                form.NotifyFileViewFocused(form.LeftFileView);
                form.LeftFileView.ChangePath(dir);  // selects "a", the first item
                Operation.ActionManager.CreateAction(Operation.ActionManager.ActionID.ExecuteFocusedItem).Execute();
                // Index 0 is the folder history; opening folder a put it first there.
                HistoryView folders = form.AllHistoryView[0];
                Assert.Equal(a.FullName, folders.Items[0].FullName);

                // Going back to dir first lets the pane's path show that opening the entry took
                // effect.
                form.LeftFileView.ChangePath(dir);
                form.NotifyHistoryViewFocused(folders);
                // With the history view focused, ExecuteFocusedItem acts on the history's
                // selection, not the pane's.
                folders.SetSelection(folders.Items[0], true);
                Operation.ActionManager.CreateAction(Operation.ActionManager.ActionID.ExecuteFocusedItem).Execute();
                Assert.Equal(a.FullName, form.LeftFileView.CurrentPath);

                // Once the folder is deleted, its entry is reported missing instead of opened.
                form.LeftFileView.ChangePath(dir);
                Directory.Delete(a.FullName);
                form.NotifyHistoryViewFocused(folders);
                folders.SetSelection(folders.Items[0], true);
                string reported = "";
                // The message box is modal, so a timer ticking inside its loop collects the text
                // of its controls and closes it; the action call returns only after that.
                using (Timer answer = new Timer { Interval = 50 })
                {
                    answer.Tick += delegate
                    {
                        foreach (CommonDialog.Messagebox box in Application.OpenForms.OfType<CommonDialog.Messagebox>().ToList())
                        {
                            reported += string.Join("", box.Controls.Cast<Control>().Select(c => c.Text));
                            box.Close();
                        }
                    };
                    answer.Start();
                    Operation.ActionManager.CreateAction(Operation.ActionManager.ActionID.ExecuteFocusedItem).Execute();
                }
                Assert.StartsWith("選択されたアイテムが見つかりません", reported);
                // The pane stays at dir instead of moving to the missing folder.
                Assert.Equal(dir, form.LeftFileView.CurrentPath);

                // A drag leaving a pane adds its first selected item to the histories, and nothing
                // when nothing is selected there (the option on).
                form.NotifyFileViewFocused(form.LeftFileView);
                SCFiler2System.Instance.Option.Application.IsAddItemToHistoryWhenDrag = true;
                // The handler is private, so it is reached by reflection and called with a null
                // sender.
                System.Reflection.MethodInfo dragLeave = typeof(FileView).GetMethod("listView_DragLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                form.LeftFileView.ClearSelection();
                dragLeave.Invoke(form.LeftFileView, new object[] { null, EventArgs.Empty });
                IFilerItem b = form.LeftFileView.Items.Single(i => i.Name == "b");
                form.LeftFileView.SetSelection(b, true);
                dragLeave.Invoke(form.LeftFileView, new object[] { null, EventArgs.Empty });
                Assert.Equal("b", folders.Items[0].Name);

                // SendTo from the history sends the history's own selection (a drive root here,
                // not the pane's "b"), run in that item's folder.
                string script = Path.Combine(dir, "sendto.sh");
                // The script writes its working folder, then its arguments, to <script>.out, so
                // the two lines show where it ran and on what.
                System.IO.File.WriteAllText(script, "#!/bin/sh\npwd > \"$0.out\"; echo \"$@\" >> \"$0.out\"\n");
                // Made executable so the SendTo handler can start it directly.
                System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
                // Executing / through the history manager makes the drive root the newest folder
                // entry.
                form.AllHistoryManager[0].NotifyItemExecuted(new Folder("/"));
                form.NotifyHistoryViewFocused(folders);
                folders.SetSelection(folders.Items[0], true);
                // The handler is private; the MenuItem's Tag carries the program to send to.
                typeof(ViewContextMenu).GetMethod("SendToEventHandler", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(ViewContextMenu.Instance, new object[] { new MenuItem { Tag = script }, EventArgs.Empty });
                // The script runs as a separate process, so this polls up to 100 times at 100 ms,
                // about 10 seconds, until both lines are written.
                for (int i = 0; i < 100 && !(System.IO.File.Exists(script + ".out") && System.IO.File.ReadAllLines(script + ".out").Length == 2); i++)
                {
                    System.Threading.Thread.Sleep(100);
                }
                // Both the working folder and the argument are the selected root /.
                Assert.Equal(new[] { "/", "/" }, System.IO.File.ReadAllLines(script + ".out"));
            }
            finally
            {
                // The option is shared, so it is turned off again even when an assertion fails.
                SCFiler2System.Instance.Option.Application.IsAddItemToHistoryWhenDrag = false;
                form.Close();
            }
        }

        [Fact]
        public void FolderHistoryKeepsFoldersNewestFirstOnceEachUpToTheLimit()
        {
            // With a limit of 3, executing a and b gives b,a; x.txt is not a folder and is
            // ignored; c gives c,b,a; a again moves to the front instead of being added twice,
            // giving a,c,b; d then pushes out the oldest, b, leaving d,a,c.
            SCFiler2System.Instance.Option.HistoryView.ItemMaxNum = 3;
            FolderHistoryManager manager = new FolderHistoryManager(view, "HistoryTests");
            view.Initialise(manager, "HistoryTests");
            IFilerItem a = Folder("a");
            foreach (IFilerItem item in new[] { a, Folder("b"), File("x.txt"), Folder("c"), a, Folder("d") })
            {
                manager.NotifyItemExecuted(item);
            }
            Assert.Equal(new[] { "d", "a", "c" }, Names(view.Items));
        }

        [Fact]
        public void FileHistoryKeepsOnlyFilesWithAListedExtension()
        {
            SCFiler2System.Instance.Option.HistoryView.ItemMaxNum = 10;
            FileHistoryManager manager = new FileHistoryManager(view, "HistoryTests");
            view.Initialise(manager, "HistoryTests");
            // The extensions are a ';'-separated list. x.txt and z.mp3 match; y.doc has another
            // extension, f.txt is a folder and noext has no extension, so those three are dropped,
            // and newest first gives z.mp3, x.txt.
            manager.SetValidExtension(".mp3;.txt");
            foreach (IFilerItem item in new[] { File("x.txt"), File("y.doc"), Folder("f.txt"), File("noext"), File("z.mp3") })
            {
                manager.NotifyItemExecuted(item);
            }
            Assert.Equal(new[] { "z.mp3", "x.txt" }, Names(view.Items));
        }

        [Fact]
        public void HistoryAndExtensionsSurviveSaveAndLoadWithoutVanishedFiles()
        {
            SCFiler2System.Instance.Option.HistoryView.ItemMaxNum = 10;
            FileHistoryManager saved = new FileHistoryManager(view, "HistoryTests");
            view.Initialise(saved, "HistoryTests");
            saved.SetValidExtension(".txt");
            foreach (string name in new[] { "1.txt", "2.txt", "3.txt", "4.txt" })
            {
                saved.NotifyItemExecuted(File(name));
            }
            // The saved list, newest first, is 4, 3, 2, 1.
            saved.Save();
            // 3.txt vanishes from disk after the save.
            System.IO.File.Delete(Path.Combine(dir, "3.txt"));

            SCFiler2System.Instance.Option.HistoryView.ItemMaxNum = 2;
            // Built with the same name as the saved manager, so Load reads that manager's entries.
            FileHistoryManager loaded = new FileHistoryManager(view, "HistoryTests");
            view.Initialise(loaded, "HistoryTests");
            // Loading under a limit of 2 drops the vanished 3.txt and keeps the two newest that
            // remain, 4.txt and 2.txt.
            loaded.Load();
            // UpdateView refreshes the view from the loaded manager before Items is read.
            view.UpdateView();
            Assert.Equal(".txt", loaded.GetValidExtension());
            Assert.Equal(new[] { "4.txt", "2.txt" }, Names(view.Items));
        }
    }
}
