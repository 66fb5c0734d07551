using System;
using System.Text;
using System.Windows.Forms;

namespace SCFiler2.Util
{
	public class SettingFile
	{
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern uint GetPrivateProfileString(
			string lpApplicationName,
			string lpEntryName,
			string lpDefault,
			System.Text.StringBuilder lpReturnedString,
			uint nSize,
			string lpFileName);

		// iniファイルに文字列を書き込む
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern uint WritePrivateProfileString(
			string lpApplicationName,
			string lpEntryName,
			string lpEntryString,
			string lpFileName);


		// シングルトン
		private static SettingFile instance = new SettingFile();
		public static SettingFile Instance
		{
			get
			{
				// シングルトン
				return instance;
			}
		}

		/// <summary>
		/// config.ini is resolved next to the executable, not in the current directory.
		/// </summary>
		private string file = Application.StartupPath + "\\config.ini";

		private SettingFile()
		{
		}

		public void Save(string section, string entry, string value)
		{
			WritePrivateProfileString(section, entry, value, file);
		}

		public string Load(string section, string entry)
		{
			StringBuilder stb = new StringBuilder(256);

			// "Nothing" marks a missing entry. A stored value that is literally "Nothing" also
			// reads as "". A value cut short to fill the buffer (the size less one comes back) is
			// read again into a buffer twice as large.
			while (GetPrivateProfileString(section, entry, "Nothing", stb, (uint)stb.Capacity, file) == stb.Capacity - 1)
			{
				stb = new StringBuilder(stb.Capacity * 2);
			}
			if (stb.ToString() == "Nothing")
			{
				return "";
			}

			return stb.ToString();

		}

		/// <summary>
		/// Any parse failure returns defaultValue, and so does an empty or missing entry.
		/// </summary>
		public int LoadInt(string section, string entry, int defaultValue)
		{
			string value = Load(section, entry);
			int retValue = defaultValue;

			try
			{
				retValue = int.Parse(value);
			}
			catch (Exception)
			{
				//何もせず渡されたデフォルト値を返す
			}

			return retValue;
		}



	}
}
