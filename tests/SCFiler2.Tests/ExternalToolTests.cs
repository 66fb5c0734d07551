/*
 * Tests that user-registered external tools run from the tools menu, from extension rules and
 * after a reload of the settings, and that the rule form rejects a bad expression. Each test gets
 * its own temp folder holding a.txt with the text A. Tool 2 copies the selected file to b.txt
 * beside it, so a test waits for b.txt to appear to know the tool ran. The tool and rule
 * registries are shared singletons, so Dispose removes tool 2 and clears the rules for whichever
 * test comes next.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SCFiler2.ItemInterface;
using SCFiler2.Operation;
using Xunit;

namespace SCFiler2.Tests
{
    /// <summary>
    /// xUnit does not run tests in the same collection in parallel, so these never overlap other
    /// tests that show the main form or touch the same singletons.
    /// </summary>
    [Collection("UI")]
    public class ExternalToolTests : IDisposable
    {
        /// <summary>
        /// The GUID keeps this instance's folder apart from any other test's.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "scf2tool" + Guid.NewGuid().ToString("N"));

        public ExternalToolTests()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + "/a.txt", "A");
        }

        public void Dispose()
        {
            // Runs for every test, including those that never registered tool 2, so each test
            // starts with that slot empty.
            ExternalToolManager.Instance.Remove(2);
            ExtensionRelationCustomize.Instance.Items.Clear();
            Directory.Delete(dir, true);
        }

        /// <summary>Tool 2 copies the selected file to b.txt in the open folder.</summary>
        private static void RegistCopyTool()
        {
            // With a.txt selected and dir open, the placeholders make the argument line
            // "<dir>/a.txt <dir>/b.txt", so cp writes a copy of a.txt as b.txt.
            ExternalToolManager.Instance.Regist(new ExternalTool(2, "copy", "/bin/cp", "%%%SELECTED_FILE%%% %%%CURRENT_PATH%%%/b.txt"));
        }

        private string WaitForCopy()
        {
            // The copy runs as a separate process, so this polls up to 100 times at 50 ms, about 5
            // seconds; if b.txt never appears, the read throws and the test fails.
            for (int i = 0; i < 100 && !File.Exists(dir + "/b.txt"); i++) Thread.Sleep(50);
            return File.ReadAllText(dir + "/b.txt");
        }

        /// <summary>
        /// Shows the main form, focuses the left pane and opens dir in it, so the job starts with
        /// a.txt selected; the form is closed even when the job throws.
        /// </summary>
        private static void Run(Action<MainForm> job, string dir)
        {
            MainForm form = HistorySupport.ShowMainForm();
            try
            {
                form.NotifyFileViewFocused(form.LeftFileView);
                form.LeftFileView.ChangePath(dir);  // selects a.txt, the first item
                job(form);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ToolFromTheMenuRunsOnTheSelectedFileAndAnEmptySlotOnlyTellsTheUser()
        {
            Run(form =>
            {
                // Slot 2 is still empty here, so running the action only writes a message to the
                // status bar.
                ActionManager.CreateAction(ActionManager.ActionID.ExecuteExternalTool2).Execute();
                Assert.Equal("外部ツール2は登録されていません", form.Controls.Find("statusStrip", true).OfType<StatusStrip>().Single().Items["statusbarArea1"].Text);

                RegistCopyTool();
                // The external tool submenu lists registered tools by title; clicking "copy" runs
                // tool 2 on the selected a.txt.
                ExternalToolContextMenu.Instance.GetMenuItem().DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "copy").PerformClick();
                Assert.Equal("A", WaitForCopy());
            }, dir);
        }

        /// <summary>
        /// A minimal IFile whose .dat extension matches no rule; Executed records whether the rule
        /// set fell back to the item's own Execute.
        /// </summary>
        private class OtherFile : IFile
        {
            public bool Executed;
            public void Execute() { Executed = true; }
            public string Name { get { return "c.dat"; } }
            public FileAttributes Attributes { get { return FileAttributes.Normal; } }
            public ItemType Type { get { return ItemType.File; } }
            public string Path { get { return ""; } }
            public string NameWithoutExtension { get { return "c"; } }
            public string FullName { get { return "/c.dat"; } }
            public string Extension { get { return ".dat"; } }
            public string SizeDisplayString { get { return ""; } }
            public string UpdateDateString { get { return ""; } }
            public bool Exists { get { return true; } }
            public void Refresh() { }
        }

        [Fact]
        public void MatchingFileOpensWithTheRuleToolAndAnyOtherWithItsOwnProgram()
        {
            RegistCopyTool();
            ExtensionRelationCustomize.Instance.Add(new ExtensionRelationCustomize.Item { expression = @"\.txt$", num = 0 });  // tool 1 is empty: skipped
            // num is zero-based, so 1 names tool 2, the copy tool; since the first rule's tool is
            // empty, this second rule is the one that runs.
            ExtensionRelationCustomize.Instance.Add(new ExtensionRelationCustomize.Item { expression = @"\.txt$", num = 1 });
            Run(form =>
            {
                // Executing the focused a.txt goes through the extension rules, so finding b.txt
                // shows that tool 2 ran instead of the file's own program.
                ActionManager.CreateAction(ActionManager.ActionID.ExecuteFocusedItem).Execute();
                Assert.Equal("A", WaitForCopy());
            }, dir);

            OtherFile other = new OtherFile();
            // c.dat matches no rule, so the item's own Execute is called.
            ExtensionRelationCustomize.Instance.Execute(other);
            Assert.True(other.Executed);
        }

        [Fact]
        public void ToolsAndRulesSurviveARestartThroughConfigIni()
        {
            RegistCopyTool();
            // Slot 3 is cleared before saving, so the reload can show that an empty slot loads as
            // null.
            ExternalToolManager.Instance.Remove(3);
            ExternalToolManager.Instance.Save();
            // The ';' inside the expression checks that the rule text comes back whole, not split.
            ExtensionRelationCustomize.Instance.Add(new ExtensionRelationCustomize.Item { expression = @"\.txt$;x", num = 1 });
            ExtensionRelationCustomize.Instance.Save();

            // The non-public constructor builds a second manager that reads the saved settings
            // afresh, as a restart would.
            ExternalToolManager tools = (ExternalToolManager)Activator.CreateInstance(typeof(ExternalToolManager), true);
            ExternalTool tool = tools.GetItem(2);
            Assert.Equal(new[] { "copy", "/bin/cp", "%%%SELECTED_FILE%%% %%%CURRENT_PATH%%%/b.txt" }, new[] { tool.Title, tool.Path, tool.Argument });
            Assert.Null(tools.GetItem(3));
            ExtensionRelationCustomize.Item rule = ((ExtensionRelationCustomize)Activator.CreateInstance(typeof(ExtensionRelationCustomize), true)).Items.Single();
            Assert.Equal(@"\.txt$;x", rule.expression);
            Assert.Equal(1, rule.num);

            // Saves the emptied state so the settings file no longer holds this test's tool or
            // rule.
            ExternalToolManager.Instance.Remove(2);
            ExternalToolManager.Instance.Save();
            ExtensionRelationCustomize.Instance.Items.Clear();
            ExtensionRelationCustomize.Instance.Save();
        }

        private static ExtensionRelationCustomize.Item RuleFormInput(string expression, int num)
        {
            using (ExtensionRelationCustomForm form = new ExtensionRelationCustomForm())
            {
                // The modal form is closed as soon as it shows, so ShowDialog returns at once and
                // InputItem holds what the form made of its arguments.
                form.Shown += delegate { form.Close(); };
                form.ShowDialog(expression, num);
                return form.InputItem;
            }
        }

        [Fact]
        public void RuleFormGivesNoItemForBadRegexOrNoTool()
        {
            Assert.Null(new ExtensionRelationCustomForm().InputItem);
            // "(" does not parse as a regular expression, so the form gives no item.
            Assert.Null(RuleFormInput("(", 2));
            ExtensionRelationCustomize.Item item = RuleFormInput(@"\.txt$", 2);
            Assert.Equal(@"\.txt$", item.expression);
            Assert.Equal(2, item.num);
        }
    }
}
