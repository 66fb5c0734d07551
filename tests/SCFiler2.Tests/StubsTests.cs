/*
 * Tests the helpers that talk to the platform. They cover SettingFile's ini storage, asynchronous
 * copy, move and undoable delete in FileOperation, romaji-to-Japanese search through Migemo, and
 * reading a PNG through ImageUtil. The file-operation and Migemo tests use Unix paths: the
 * freedesktop Trash under the home folder and a cmigemo dictionary folder. Each test removes the
 * files and ini keys it creates in a finally block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SCFiler2.Util;
using SCFiler2.UtilityInterface;
using ShellContextMenu;
using Xunit;

namespace SCFiler2.Tests
{
	[Collection("UI")]
	public class StubsTests
	{
		[Fact]
		public void SettingFileKeepsEntriesInConfigIni()
		{
			SettingFile ini = SettingFile.Instance;
			try
			{
				ini.Save("StubsTests", "木", "柿の木");
				ini.Save("StubsTests2", "other", "kept");
				// Saving an existing key replaces its value and leaves the other section
				// untouched.
				ini.Save("StubsTests", "木", "栗の木");
				Assert.Equal("栗の木", ini.Load("StubsTests", "木"));
				Assert.Equal("kept", ini.Load("StubsTests2", "other"));
				// A key that is not there loads as "", not null.
				Assert.Equal("", ini.Load("StubsTests", "missing"));
				Assert.Contains("栗の木", File.ReadAllText(TestConfig.ConfigFile));
				// Values longer than Load's first 256-byte buffer come back whole, also when that
				// buffer ends inside a character.
				ini.Save("StubsTests", "long", new string('x', 300));
				Assert.Equal(new string('x', 300), ini.Load("StubsTests", "long"));
				ini.Save("StubsTests", "long", "x" + new string('柿', 200));
				Assert.Equal("x" + new string('柿', 200), ini.Load("StubsTests", "long"));
			}
			finally
			{
				// Runs even after a failed assertion and resets each key the test wrote, leaving
				// config.ini as it was for other tests.
				ini.Save("StubsTests", "木", null);
				ini.Save("StubsTests", "long", null);
				ini.Save("StubsTests2", "other", null);
			}
		}

		/// <summary>
		/// Starts an operation whose callback records ErrorCode and signals the event, possibly
		/// from another thread. It then waits up to 30 seconds; a timeout fails the assertion. The
		/// recorded code is returned, and the tests expect 0.
		/// </summary>
		private static int Run(Action<FileOperationCallback> operation)
		{
			using (ManualResetEvent done = new ManualResetEvent(false))
			{
				int error = -1;
				operation(r => { error = r.ErrorCode; done.Set(); });
				Assert.True(done.WaitOne(30000));
				return error;
			}
		}

		[Fact]
		public void FileOperationCopiesMovesAndRecyclesToTheTrash()
		{
			string dir = Path.Combine(Path.GetTempPath(), "StubsTests" + Guid.NewGuid().ToString("N"));
			// A unique name keeps the entry from clashing with anything already in the trash, and
			// lets cleanup find it.
			string name = "recycled" + Guid.NewGuid().ToString("N") + ".txt";
			string trash = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".local/share/Trash");
			Directory.CreateDirectory(dir + "/sub");
			Directory.CreateDirectory(dir + "/to");
			File.WriteAllText(dir + "/sub/a.txt", "a");
			try
			{
				// Copying the folder sub into to gives to/sub/a.txt. Moving a.txt then leaves it
				// only at to/a.txt.
				Assert.Equal(0, Run(c => FileOperation.Copy(new[] { dir + "/sub" }, dir + "/to", 0, IntPtr.Zero, null, c)));
				Assert.Equal(0, Run(c => FileOperation.Move(new[] { dir + "/sub/a.txt" }, dir + "/to", 0, IntPtr.Zero, null, c)));
				Assert.True(File.Exists(dir + "/to/sub/a.txt") && File.Exists(dir + "/to/a.txt") && !File.Exists(dir + "/sub/a.txt"));

				File.WriteAllText(dir + "/" + name, "x");
				// AllowUndo sends the file to the trash's files folder instead of removing it for
				// good.
				Assert.Equal(0, Run(c => FileOperation.Delete(new[] { dir + "/" + name }, FileOperationOptions.AllowUndo, IntPtr.Zero, null, c)));
				Assert.False(File.Exists(dir + "/" + name));
				Assert.True(File.Exists(trash + "/files/" + name));
			}
			finally
			{
				Directory.Delete(dir, true);
				File.Delete(trash + "/files/" + name);
				// The freedesktop trash keeps a .trashinfo record beside each trashed file, so
				// both are removed.
				File.Delete(trash + "/info/" + name + ".trashinfo");
			}
		}

		[Fact]
		public void MigemoFindsRomajiAsJapanese()
		{
			string cwd = Directory.GetCurrentDirectory();
			// DllLoad runs with the cmigemo UTF-8 dictionary folder as the current directory. The
			// previous directory is restored right after, even if loading throws.
			Directory.SetCurrentDirectory("/usr/share/cmigemo/utf-8");
			try
			{
				MigemoImpl.DllLoad();
			}
			finally
			{
				Directory.SetCurrentDirectory(cwd);
			}
			Assert.True(MigemoImpl.Instance.Enabled);
			var regex = MigemoImpl.Instance.GetRegex("kaki");
			// One romaji query matches kanji, hiragana and the literal romaji text.
			Assert.Matches(regex, "柿の木");
			Assert.Matches(regex, "かきくけこ");
			Assert.Matches(regex, "kaki");
			// Regex symbols in the query stand for themselves.
			Assert.Matches(MigemoImpl.Instance.GetRegex("a_b.(["), "a_b.([");
			// Metacharacters in the query are escaped: "." matches only a dot, so "a_bx([" does
			// not match.
			Assert.DoesNotMatch(MigemoImpl.Instance.GetRegex("a_b.(["), "a_bx([");
		}

		[Fact]
		public void ImageUtilReadsPngThroughGdiPlus()
		{
			string png = Path.Combine(Path.GetTempPath(), "StubsTests" + Guid.NewGuid().ToString("N") + ".png");
			using (Bitmap bitmap = new Bitmap(3, 2))
				bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
			try
			{
				// ImageUtil is reached through reflection from the program assembly. getImage is
				// called as a public static method with a FileSystem.File, and the returned image
				// must keep the 3×2 size.
				var getImage = typeof(SettingFile).Assembly.GetType("SCFiler2.Util.ImageUtil").GetMethod("getImage");
				using (Image image = (Image)getImage.Invoke(null, new object[] { new SCFiler2.FileSystem.File(png) }))
					Assert.Equal(new Size(3, 2), image.Size);
			}
			finally
			{
				File.Delete(png);
			}
		}
	}
}
