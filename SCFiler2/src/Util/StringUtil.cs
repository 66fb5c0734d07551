/*
 * Small helpers: joining a list with one separator character, splitting such a string back without
 * empty parts, and testing for a letter key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SCFiler2.Util
{
	public class StringUtil
	{
		/// <summary>
		/// リストの要素を区切り文字でつなげる
		/// </summary>
		public static string GetConnectedStringFromList(List<string> list, char separator)
		{
			// A join followed by a split drops empty entries, so ["a", "", "b"] with ',' becomes
			// "a,,b" and comes back as ["a", "b"].
			return String.Join(separator.ToString(), list.ToArray());
		}

		/// <summary>
		/// 区切り文字で分けてリストにする。空の要素は含めないので、"" は空のリストになる。
		/// </summary>
		public static List<string> GetListFromConnectedString(string connected, params char[] separators)
		{
			return new List<string>(connected.Split(separators, StringSplitOptions.RemoveEmptyEntries));
		}

		/// <summary>
		/// A～Zのキーか
		/// </summary>
		public static bool IsAlphabet(Keys key)
		{
			// Keys.A to Keys.Z are the consecutive values 65 to 90, so a key with a modifier flag,
			// such as Keys.Shift | Keys.A, falls outside and gives false.
			return key >= Keys.A && key <= Keys.Z;
		}
	}
}
