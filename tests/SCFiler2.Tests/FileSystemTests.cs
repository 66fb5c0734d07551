/*
 * Tests the folder back/forward trace, the file item built over a path, the overwrite and
 * read-only delete prompts with their answer-for-all buttons, jump folder persistence, and delete
 * jobs run over the main form. The prompt tests answer the real dialogs with DialogAnswerer, a
 * Windows Forms timer that fires inside the modal loop the dialog runs on the test thread and
 * clicks a named button. Its Answered count shows how many times the code under test asked. Disk
 * tests use a fresh temp folder that Dispose deletes; the jump folder and trash tests also clean
 * up after themselves.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using SCFiler2.ItemInterface;
using System.Windows.Forms;
using SCFiler2.FileSystem;
using Xunit;
namespace SCFiler2.Tests
{
    public class FolderTraceTests
    {
        [Fact]
        public void BackAndForwardWalkVisitedFolders()
        {
            FolderTrace trace = new FolderTrace();
            Assert.False(trace.IsHavePreviousFolder);
            // After these three records the trace stands on /c, with /b and /a behind it.
            foreach (string path in new[] { "/a", "/b", "/c" }) trace.Record(path);
            Assert.Equal("/b", trace.PreviousFolder());
            trace.Record("/b");                     // ChangePath records the folder it went back to
            Assert.Equal("/a", trace.PreviousFolder());
            trace.Record("/a");
            // Two steps back reach /a, the oldest entry, so nothing is left before it.
            Assert.False(trace.IsHavePreviousFolder);
            // Forward entries survive recording the folder just returned to: forward gives /b,
            // then /c, and then nothing is left ahead.
            Assert.Equal("/b", trace.NextFolder());
            trace.Record("/b");
            Assert.Equal("/c", trace.NextFolder());
            Assert.False(trace.IsHaveNextFolder);
        }

        [Fact]
        public void RecordingNewFolderAfterBackDropsForwardEntries()
        {
            FolderTrace trace = new FolderTrace();
            foreach (string path in new[] { "/a", "/b", "/c" }) trace.Record(path);
            trace.PreviousFolder();
            // Recording /d while standing on /b drops /c from the forward list; /d follows /b, so
            // stepping back from it gives /b.
            trace.Record("/d");
            Assert.False(trace.IsHaveNextFolder);
            Assert.Equal("/b", trace.PreviousFolder());
        }
    }

    [Collection("UI")]
    public class FileSystemTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "scf2fs" + Guid.NewGuid().ToString("N"));

        public FileSystemTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// Answers every dialog of type T that the code under test opens, with the named button,
        /// from a timer on the test thread, which ticks inside the dialog's modal loop.
        /// </summary>
        internal sealed class DialogAnswerer<T> : IDisposable where T : Form
        {
            public int Answered;
            private readonly Timer timer = new Timer { Interval = 50 };

            public DialogAnswerer(string buttonName)
            {
                timer.Tick += delegate
                {
                    // The return ends the scan after one click, since the click may change the
                    // OpenForms collection being enumerated.
                    foreach (Form form in Application.OpenForms)
                    {
                        // Visible keeps a dialog that is built but not yet shown, or already
                        // hidden, from being clicked.
                        if (form is T && form.Visible)
                        {
                            Answered++;
                            ((Button)form.Controls[buttonName]).PerformClick();
                            return;
                        }
                    }
                };
                timer.Start();
            }

            public void Dispose() { timer.Dispose(); }
        }

        [Fact]
        public void FileOnMissingPathReportsAndRefreshes()
        {
            string fullName = Path.Combine(dir, "a.txt");
            // Nothing exists at this path yet, so Extension and Path can only come from the name.
            SCFiler2.FileSystem.File file = new SCFiler2.FileSystem.File(fullName);
            Assert.False(file.Exists);
            Assert.Equal(".txt", file.Extension);
            Assert.Equal(dir, file.Path);
            System.IO.File.WriteAllText(fullName, "12345");
            // Refresh rereads the disk, so Exists and Size now reflect the 5 bytes just written.
            file.Refresh();
            Assert.True(file.Exists);
            Assert.Equal(5L, file.Size);
        }

        [Theory]
        [InlineData("AllYesButton", true)]
        [InlineData("AllNoButton", false)]
        public void OverwriteAllAnswerStopsAsking(string button, bool expected)
        {
            string fullName = Path.Combine(dir, "a.txt");
            System.IO.File.WriteAllText(fullName, "a");
            SCFiler2.FileSystem.File file = new SCFiler2.FileSystem.File(fullName);
            using (var answerer = new DialogAnswerer<CommonDialog.IsOverwriteDialog>(button))
            {
                RepeatOverwriteState state = new RepeatOverwriteState();
                // Three asks but only one answer: after an all-yes or all-no click, the state
                // returns that choice without showing the dialog again.
                for (int i = 0; i < 3; i++) Assert.Equal(expected, state.IsOverwrite(file, file));
                Assert.Equal(1, answerer.Answered);
            }
        }

        [Fact]
        public void OverwriteYesAsksAgain()
        {
            string fullName = Path.Combine(dir, "a.txt");
            System.IO.File.WriteAllText(fullName, "a");
            SCFiler2.FileSystem.File file = new SCFiler2.FileSystem.File(fullName);
            using (var answerer = new DialogAnswerer<CommonDialog.IsOverwriteDialog>("YesButton"))
            {
                RepeatOverwriteState state = new RepeatOverwriteState();
                // A plain Yes covers one file only, so the second call shows the dialog again, and
                // Answered reaches 2.
                Assert.True(state.IsOverwrite(file, file));
                Assert.True(state.IsOverwrite(file, file));
                Assert.Equal(2, answerer.Answered);
            }
        }

        [Theory]
        [InlineData("AllYesButton", true)]
        [InlineData("AllNoButton", false)]
        public void DeleteReadonlyAllAnswerStopsAsking(string button, bool expected)
        {
            Folder folder = new Folder(dir);
            using (var answerer = new DialogAnswerer<CommonDialog.IsDeleteDialog>(button))
            {
                RepeatDeleteReadonlyState state = new RepeatDeleteReadonlyState();
                // The read-only delete prompt follows the same rule: one all-answer click serves
                // all three calls.
                for (int i = 0; i < 3; i++) Assert.Equal(expected, state.IsDelete(folder));
                Assert.Equal(1, answerer.Answered);
            }
        }

        /// <summary>
        /// A restart is a second manager built by the constructor the program runs on first use.
        /// </summary>
        private static string[] LastJumpFoldersAfterRestart(int count)
        {
            JumpFolderManager restarted = (JumpFolderManager)Activator.CreateInstance(typeof(JumpFolderManager), true);
            // This test's folders are appended after any that the settings already held, so Skip
            // takes only the last count entries; each is written as Title=FullName for comparison.
            return restarted.JumpFolders.Skip(restarted.JumpFolders.Count - count).Select(f => f.Title + "=" + f.Folder.FullName).ToArray();
        }

        [Fact]
        public void JumpFoldersPersistInConfigIni()
        {
            JumpFolderManager manager = JumpFolderManager.Instance;
            JumpFolder a = new JumpFolder("a", dir), b = new JumpFolder("b", dir + "/b");
            try
            {
                Assert.True(manager.AddFolder(a));
                Assert.True(manager.AddFolder(b));
                // AddFolder returns false for a path that is already listed, even under a new
                // title.
                Assert.False(manager.AddFolder(new JumpFolder("again", dir)));
                // Moving b up puts it ahead of a; the check reads from a fresh manager, so the
                // order change must already be saved.
                manager.ItemOrderUp(b);
                Assert.Equal(new[] { "b=" + dir + "/b", "a=" + dir }, LastJumpFoldersAfterRestart(2));
                manager.RemoveFolder(a);
                Assert.Equal(new[] { "b=" + dir + "/b" }, LastJumpFoldersAfterRestart(1));
            }
            finally
            {
                // In the normal path a was already removed, so this relies on RemoveFolder
                // tolerating a folder that is absent; it clears the settings whichever assertion
                // failed.
                manager.RemoveFolder(a);
                manager.RemoveFolder(b);
            }
        }

        /// <summary>
        /// Runs the job as the delete commands do by default: a progress dialog over the shown main
        /// form, the worker's messages passed through this thread's loop until the dialog closes.
        /// </summary>
        private static void RunOverMainForm(Job job)
        {
            MainForm form = HistorySupport.ShowMainForm();
            try
            {
                bool finished = false;
                // Finish is hooked before Execute, so a job that finishes quickly cannot be
                // missed.
                job.Finish += delegate { finished = true; };
                job.Execute();
                // Keeps pumping messages until the job has finished and its progress dialog has
                // closed; DoEvents lets the worker's messages to this thread be handled.
                while (!finished || Application.OpenForms.OfType<OperationProcessDialog>().Any())
                {
                    Application.DoEvents();
                }
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void DeleteJobDeletesForGoodOrMovesToTheTrash()
        {
            // The unique name keeps this file from colliding with anything already in the trash.
            string name = "recycled" + Guid.NewGuid().ToString("N") + ".txt";
            // The per-user trash under the home folder; the finally block removes the file from
            // files/ and its NAME.trashinfo record from info/.
            string trash = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".local/share/Trash");
            Directory.CreateDirectory(dir + "/sub");
            foreach (string file in new[] { "/a.txt", "/sub/b.txt", "/" + name }) System.IO.File.WriteAllText(dir + file, "x");
            try
            {
                // false deletes permanently, including the non-empty sub folder and its file.
                RunOverMainForm(new DeleteJob(new List<IFilerItem> { new SCFiler2.FileSystem.File(dir + "/a.txt"), new Folder(dir + "/sub") }, false));
                Assert.False(System.IO.File.Exists(dir + "/a.txt") || Directory.Exists(dir + "/sub"));

                // true moves the file into the trash instead of deleting it.
                RunOverMainForm(new DeleteJob(new List<IFilerItem> { new SCFiler2.FileSystem.File(dir + "/" + name) }, true));
                Assert.False(System.IO.File.Exists(dir + "/" + name));
                Assert.True(System.IO.File.Exists(trash + "/files/" + name));
            }
            finally
            {
                System.IO.File.Delete(trash + "/files/" + name);
                System.IO.File.Delete(trash + "/info/" + name + ".trashinfo");
            }
        }
    }
}
