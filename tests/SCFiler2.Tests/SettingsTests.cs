/*
 * Round-trip tests for settings that live in config.ini through the program's singletons: options,
 * the string-list helpers, key bindings for actions and plug-ins, and the custom toolbar. Each
 * test writes values, saves, loads them back and compares. Finally blocks release the key bindings
 * and clear the toolbar, so the shared file does not keep test entries.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SCFiler2.Plugin;
using SCFiler2.Util;
using Xunit;
using ActionID = SCFiler2.Operation.ActionManager.ActionID;

namespace SCFiler2.Tests
{
	[Collection("UI")]
	public class SettingsTests
	{
		/// <summary>
		/// Counts Execute calls, so the test can prove that a key press ran the plug-in exactly
		/// once.
		/// </summary>
		class CountingPlugin : PluginInterface.Client
		{
			public int Runs;
			public override string Name { get { return "SettingsTestsPlugin"; } }
			public override void Execute() { Runs++; }
		}

		[Fact]
		public void OptionsSurviveSaveAndLoad()
		{
			SCFiler2System.OptionClass option = SCFiler2System.Instance.Option;
			// A fresh OptionClass is used so the loaded values can only come from the file.
			// IsHideHiddenFile is inverted from the live setting so it differs from what the live
			// options hold.
			SCFiler2System.OptionClass saved = new SCFiler2System.OptionClass();
			saved.FileView.IsHideHiddenFile = !option.FileView.IsHideHiddenFile;
			saved.FileView.excludeExtensions = new List<string> { ".mp3", ".txt" };
			saved.FileView.IconDisplay = SCFiler2System.OptionClass.FileViewOption.FileIconDisp.ExeOnly;
			saved.FileView.ThumbnailWidth = 200;
			saved.Color.ActiveViewTitleBack = Color.Red;
			saved.HistoryView.ItemMaxNum = 42;
			saved.Save();

			SCFiler2System.OptionClass loaded = new SCFiler2System.OptionClass();
			loaded.Load();
			Assert.Equal(saved.FileView.IsHideHiddenFile, loaded.FileView.IsHideHiddenFile);
			Assert.Equal(new[] { ".mp3", ".txt" }, loaded.FileView.excludeExtensions);
			Assert.Equal(SCFiler2System.OptionClass.FileViewOption.FileIconDisp.ExeOnly, loaded.FileView.IconDisplay);
			Assert.Equal(200, loaded.FileView.ThumbnailWidth);
			// Compared by ARGB because Color.Equals also compares the known-color name. Red read
			// back from the file can have the same value but not be the named Color.Red.
			Assert.Equal(Color.Red.ToArgb(), loaded.Color.ActiveViewTitleBack.ToArgb());
			Assert.Equal(42, loaded.HistoryView.ItemMaxNum);
			// Saves the live options again, overwriting the test values in the file.
			option.Save();
		}

		[Fact]
		public void StringListsSplitAndJoin()
		{
			Assert.Empty(StringUtil.GetListFromConnectedString("", ';'));
			// Empty segments are dropped: ".mp3;;.txt;" splits into just ".mp3" and ".txt". The
			// split accepts a single char or a char array.
			Assert.Equal(new[] { ".mp3", ".txt" }, StringUtil.GetListFromConnectedString(".mp3;;.txt;", new char[] { ';' }));
			Assert.Equal(".mp3;.txt", StringUtil.GetConnectedStringFromList(new List<string> { ".mp3", ".txt" }, ';'));
			Assert.True(StringUtil.IsAlphabet(Keys.A) && StringUtil.IsAlphabet(Keys.Z));
			Assert.False(StringUtil.IsAlphabet(Keys.D1));
		}

		[Fact]
		public void KeyCommandsBindOneKeyPerCommand()
		{
			KeyCommandManager keys = KeyCommandManager.Instance;
			// A modifier key pressed on its own, here ControlKey, is not a valid command.
			Assert.False(keys.IsValidCommand(true, false, false, Keys.ControlKey));
			string ctrlF12 = keys.GetCommandString(true, false, false, Keys.F12);
			string ctrlF11 = keys.GetCommandString(true, false, false, Keys.F11);
			// The same key with a different third flag gives a different command string, so the
			// flags are part of the binding.
			Assert.NotEqual(ctrlF12, keys.GetCommandString(true, false, true, Keys.F12));

			keys.RegistAction(ActionID.SelectAll, ctrlF12);
			Assert.Equal(ctrlF12, keys.GetAssignedKeyCommand(ActionID.SelectAll));
			Assert.Equal("全て選択", keys.GetAssignedAction(ctrlF12).DisplayString);
			// Each action holds one key: moving SelectAll to Ctrl+F11 frees Ctrl+F12.
			keys.RegistAction(ActionID.SelectAll, ctrlF11);
			Assert.Null(keys.GetAssignedAction(ctrlF12));
			// Each key holds one action: giving Ctrl+F11 to ClearClipboard takes it from
			// SelectAll, which then reports "" as its key.
			keys.RegistAction(ActionID.ClearClipboard, ctrlF11);
			Assert.Equal("", keys.GetAssignedKeyCommand(ActionID.SelectAll));
			keys.ReleaseAssignedKey(ActionID.ClearClipboard);
			Assert.Null(keys.GetAssignedAction(ctrlF11));
		}

		[Fact]
		public void PluginKeysRunWhenNoActionHasTheKeyAndSurviveARestart()
		{
			KeyCommandManager keys = KeyCommandManager.Instance;
			CountingPlugin plugin = new CountingPlugin();
			PluginManager.Instance.Plugins.Add(plugin);
			string ctrlF10 = keys.GetCommandString(true, false, false, Keys.F10);
			try
			{
				keys.RegistPlugin(plugin, ctrlF10);
				// An action and a plug-in may share a key; both lookups below return a binding.
				keys.RegistAction(ActionID.SelectAll, ctrlF10);
				Assert.Same(plugin, keys.GetAssignedPlugin(ctrlF10));
				Assert.NotNull(keys.GetAssignedAction(ctrlF10));
				keys.ReleaseAssignedKey(ActionID.SelectAll);
				// Saving and then loading stands in for a restart; the plug-in's key must come
				// back.
				keys.Save();
				keys.Load();
				Assert.Equal(ctrlF10, keys.GetAssignedKeyCommand(plugin));
				// With SelectAll released, no action owns Ctrl+F10, so ExecuteAction returns false
				// and ExecutePlugin runs the plug-in once.
				Assert.False(keys.ExecuteAction(true, false, false, Keys.F10));
				Assert.True(keys.ExecutePlugin(true, false, false, Keys.F10));
				Assert.Equal(1, plugin.Runs);
				keys.ReleaseAssignedKey(plugin);
				Assert.False(keys.ExecutePlugin(true, false, false, Keys.F10));
			}
			finally
			{
				// Runs even if an assertion failed. The key is released and saved so config.ini
				// does not keep the binding, and the plug-in is removed from the shared list.
				keys.ReleaseAssignedKey(plugin);
				keys.Save();
				PluginManager.Instance.Plugins.Remove(plugin);
			}
		}

		[Fact]
		public void ToolbarSurvivesSaveAndLoadSkippingBrokenItems()
		{
			string icons = Application.StartupPath + "\\icons";
			// Records whether the icons folder existed, so cleanup deletes it only if this test
			// created it.
			bool made = !Directory.Exists(icons);
			Directory.CreateDirectory(icons);
			using (FileStream stream = File.Create(icons + "\\settings-test.ico"))
			{
				// Writes a real icon file so that one toolbar item has a loadable image.
				SystemIcons.Application.Save(stream);
			}
			CustomToolbarManager toolbar = CustomToolbarManager.Instance;
			try
			{
				toolbar.Clear();
				toolbar.Add(new CustomToolbarItem("全て選択", "settings-test.ico"));
				// gone.ico never exists, so Load skips this item and one item is left.
				toolbar.Add(new CustomToolbarItem("全て選択", "gone.ico"));
				toolbar.Save();
				toolbar.Load();
				Assert.Equal(1, toolbar.Count);
				// The item serialises as its text, a flag that is False here, and the icon file
				// name, separated by commas.
				Assert.Equal("全て選択,False,settings-test.ico", toolbar.GetItem(0).ToString());
			}
			finally
			{
				toolbar.Clear();
				toolbar.Save();
				File.Delete(icons + "\\settings-test.ico");
				if (made) Directory.Delete(icons);
			}
		}
	}
}
