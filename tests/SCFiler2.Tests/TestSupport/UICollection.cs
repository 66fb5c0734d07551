using System;
using System.IO;
using System.Reflection;
using SCFiler2.Util;
using Xunit;

namespace SCFiler2.Tests
{
	/// <summary>
	/// Tests that build forms or touch config.ini and the program's singletons run one at a time, in
	/// this collection.
	/// </summary>
	[CollectionDefinition("UI")]
	public class UICollection : ICollectionFixture<TestConfig>
	{
	}

	/// <summary>
	/// Under the test host, Application.StartupPath is the SDK's test host folder: SettingFile's
	/// config.ini is pointed at a fresh temporary folder for the run instead.
	/// </summary>
	public class TestConfig : IDisposable
	{
		public static readonly string Folder = Path.Combine(Path.GetTempPath(), "SCFiler2Tests" + Guid.NewGuid().ToString("N"));

		public static string ConfigFile { get { return Folder + "/config.ini"; } }

		public TestConfig()
		{
			Directory.CreateDirectory(Folder);
			typeof(SettingFile).GetField("file", BindingFlags.NonPublic | BindingFlags.Instance)
				.SetValue(SettingFile.Instance, Folder + "\\config.ini");
		}

		public void Dispose()
		{
			Directory.Delete(Folder, true);
		}
	}
}
