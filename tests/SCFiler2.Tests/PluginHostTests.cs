/*
 * Checks that the example plug-in is loaded when MainForm is shown, that it runs through the host,
 * and that it hears the form close. The constructor copies the built example DLL into a Plugins
 * folder under a temporary directory, then points PluginManager's private pluginFolder at that
 * folder. Because the form's Load loads plug-ins, this must happen before ShowMainForm. Dispose
 * restores the folder and clears the loaded plug-ins and the FileViewPathChanged handler, so later
 * tests in the collection meet the singletons as they were.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SCFiler2.Plugin;
using SCFiler2.PluginInterface;
using Xunit;

namespace SCFiler2.Tests
{
    /// <summary>
    /// Shares the serial "UI" collection, because the test swaps PluginManager's folder and edits
    /// host settings that other tests also use.
    /// </summary>
    [Collection("UI")]
    public class PluginHostTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, named with
        /// a 32-hex-digit GUID.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "scf2host" + Guid.NewGuid().ToString("N"));
        private readonly FieldInfo pluginFolder = typeof(PluginManager).GetField("pluginFolder", BindingFlags.NonPublic | BindingFlags.Instance);
        private readonly string savedPluginFolder;

        public PluginHostTests()
        {
            // The example as the build copied it into the exe's Plugins folder, loaded from a
            // Plugins folder of our own.
            string built = Path.Combine(Path.GetDirectoryName(typeof(PluginHostTests).Assembly.Location),
                "..", "..", "..", "..", "..", "SCFiler2", "bin", "Debug", "net48", "Plugins", "SCFiler2.ExamplePlugin.dll");
            // File.Copy throws if the example has not been built to that path relative to the test
            // assembly, so the test needs that build output first.
            Directory.CreateDirectory(Path.Combine(dir, "Plugins"));
            System.IO.File.Copy(built, Path.Combine(dir, "Plugins", "SCFiler2.ExamplePlugin.dll"));
            // The current folder is read before it is overwritten so that Dispose can put it back.
            savedPluginFolder = (string)pluginFolder.GetValue(PluginManager.Instance);
            pluginFolder.SetValue(PluginManager.Instance, Path.Combine(dir, "Plugins"));
        }

        public void Dispose()
        {
            pluginFolder.SetValue(PluginManager.Instance, savedPluginFolder);
            PluginManager.Instance.Plugins.Clear();
            // The plug-in subscribes to this handler. Without the reset, later path changes in
            // other tests would still call into it.
            Host.Instance.EventInterfaces.FileViewPathChanged = null;
            Directory.Delete(dir, true);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches every nested control. If no control has the name, indexing the empty result
            // throws, which fails the test.
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ExamplePluginLoadsAtStartWorksThroughTheHostAndHearsTheClose()
        {
            MainForm form = HistorySupport.ShowMainForm();

            // Loaded at start, listed under プラグイン, and subscribed to FileViewPathChanged.
            Client plugin = PluginManager.Instance.Plugins.Single();
            ToolStripMenuItem menu = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "プラグイン(&P)");
            ToolStripItem entry = menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == plugin.Name);

            // Marks the left view as the last focused one, which Execute reads later. It also
            // makes the path change below raise FileViewPathChanged for that view.
            form.NotifyFileViewFocused(form.LeftFileView);
            form.LeftFileView.ChangePath(dir);
            // The plug-in's handler writes this line to the message history when the path changes.
            Assert.Contains("フォルダ移動: " + dir, Find<TextBox>(form, "messageHistoryTextbox").Text);

            // Execute reads the last focused view and adds its folder to the jump folders once.
            entry.PerformClick();
            // The second click checks the "once" rule: the jump list must still hold a single
            // entry for the folder.
            entry.PerformClick();
            Assert.Equal(dir + " : 1個選択中", Find<StatusStrip>(form, "statusStrip").Items["statusbarArea1"].Text);
            var jumps = Host.Instance.UserSettings.JumpFolders;
            Assert.Single(jumps, j => j.Folder.FullName == dir);
            // JumpFolders is shared user settings, so the test entry is removed to keep it out of
            // later tests.
            jumps.RemoveAll(j => j.Folder.FullName == dir);

            // Closing tells the plug-in, which shows a dialog.
            string shown = null;
            // A Forms timer ticks on the UI thread, so it can only run while Close is still
            // pumping messages, for example inside the dialog's loop. Every 50 ms it looks for a
            // visible Messagebox, records its label and clicks YesButton so that Close can return.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is CommonDialog.Messagebox && open.Visible)
                    {
                        shown = open.Controls["MessageLabel"].Text;
                        ((Button)open.Controls["YesButton"]).PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
            form.Close();
            // Close has returned by this point, so the timer is stopped before the recorded text
            // is checked.
            timer.Dispose();
            Assert.Equal(plugin.Name + ": 終了します", shown);
        }
    }
}
