// Replacement for KaoriYa's Migemo wrapper KaoriYa.Migemo.Migemo (UtilityInterface/MigemoImpl.cs):
// hands on to Debian's C/Migemo (libmigemo.so, package libmigemo-dev) and its dictionary
// (cmigemo-common, /usr/share/cmigemo/utf-8/migemo-dict). Text goes in and out as UTF-8.
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace KaoriYa.Migemo
{
	public class Migemo
	{
		[DllImport("migemo")]
		private static extern IntPtr migemo_open(byte[] dict);
		[DllImport("migemo")]
		private static extern int migemo_set_operator(IntPtr migemo, int index, byte[] op);
		[DllImport("migemo")]
		private static extern void migemo_setproc_int2char(IntPtr migemo, CharWriter proc);
		[DllImport("migemo")]
		private static extern IntPtr migemo_query(IntPtr migemo, byte[] query);
		[DllImport("migemo")]
		private static extern void migemo_release(IntPtr migemo, IntPtr result);

		// C/Migemo's operators by index (OR, NEST_IN, NEST_OUT, SELECT_IN, SELECT_OUT, NEWLINE),
		// written as .NET's Regex reads them.
		private static readonly string[] operators = { "|", "(?:", ")", "[", "]", "" };

		private delegate int CharWriter(uint code, IntPtr output);

		// Kept in a field: C/Migemo calls it back for as long as the object lives.
		private static readonly CharWriter writeChar = WriteChar;

		private IntPtr migemo;

		/// <summary>
		/// Reads the dictionary; C/Migemo reads its other tables from the dictionary's folder.
		/// </summary>
		public Migemo(string dict)
		{
			migemo = migemo_open(ToUTF8(dict));
			for (int i = 0; i < operators.Length; i++)
			{
				migemo_set_operator(migemo, i, ToUTF8(operators[i]));
			}
			migemo_setproc_int2char(migemo, writeChar);
		}

		public Regex GetRegex(string query)
		{
			return GetRegex(query, RegexOptions.None);
		}

		/// <summary>
		/// A regex that finds the romaji query as it is and as the Japanese words it spells.
		/// </summary>
		public Regex GetRegex(string query, RegexOptions options)
		{
			IntPtr result = migemo_query(migemo, ToUTF8(query));
			try
			{
				int length = 0;
				while (Marshal.ReadByte(result, length) != 0)
				{
					length++;
				}
				byte[] pattern = new byte[length];
				Marshal.Copy(result, pattern, 0, length);
				return new Regex(Encoding.UTF8.GetString(pattern), options);
			}
			finally
			{
				migemo_release(migemo, result);
			}
		}

		/// <summary>
		/// Writes a character of the pattern as UTF-8; an ASCII symbol with a backslash before it, so
		/// that .NET's Regex reads it as itself, in a character class too. Returns the bytes written.
		/// </summary>
		private static int WriteChar(uint code, IntPtr output)
		{
			string text = char.ConvertFromUtf32((int)code);
			if (code < 0x80 && !char.IsLetterOrDigit(text[0]) && text[0] != '_')
			{
				text = "\\" + text;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			Marshal.Copy(bytes, 0, output, bytes.Length);
			return bytes.Length;
		}

		private static byte[] ToUTF8(string text)
		{
			return Encoding.UTF8.GetBytes(text + "\0");
		}
	}
}
