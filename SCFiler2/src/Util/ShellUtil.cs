using System;

namespace SCFiler2.Util
{
	/// <summary>
	/// Opens shell32's OpenAs_RunDLL entry through rundll32 for fullName, with currentPath as the
	/// working directory.
	/// </summary>
	public class ShellUtil
	{
		private const int SW_NORMAL = 1;

		[System.Runtime.InteropServices.DllImport("shell32.dll")]
		private static extern IntPtr ShellExecute(
			IntPtr hWnd, string lpVerb, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

		/// <summary>
		/// ShellExecute returns a value above 32 on success and an error code up to 32 otherwise.
		/// </summary>
		public static bool ShellExecute(string fullName, string currentPath)
		{
			return ShellExecute(MainForm.Instance.Handle, null,
				"rundll32.exe", "shell32.dll,OpenAs_RunDLL " + fullName, currentPath, SW_NORMAL).ToInt64() > 32;
		}
	}
}
