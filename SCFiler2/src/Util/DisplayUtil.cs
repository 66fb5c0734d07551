/*
 * Formats a byte count in whole GB, MB or KB, cutting off any remainder.
 */
namespace SCFiler2.Util
{
	public class DisplayUtil
	{
		private const int KB = 1024;
		private const int MB = KB * 1024;
		private const int GB = MB * 1024;
		public static string SizeToString(long size)
		{
			// The comparisons are strict, so 1024 prints "1024" with no unit and 1536 prints
			// "1KB".
			if (size > GB)
			{
				long gb = size / GB;
				return gb.ToString() + "GB";
			}
			else if (size > MB)
			{
				long mb = size / MB;
				return mb.ToString() + "MB";
			}
			else if (size > KB)
			{
				return (size / KB).ToString() + "KB";
			}
			else
			{
				return size.ToString();
			}
		}		
	}
}
