using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using SCFiler2.UtilityInterface;
using SusiePlugin;
using SusiePlugin.Util;

namespace SCFiler2.Util
{
	class ImageUtil
	{
		private static List<string> supportExtensions;

		private static Susie susie = new Susie();

		static ImageUtil()
		{
			supportExtensions = new List<string>();

			ImageCodecInfo[] decoders = ImageCodecInfo.GetImageDecoders();

			foreach (ImageCodecInfo info in decoders)
			{
				// GDI+ lists extensions as patterns such as "*.BMP". Contains is an exact,
				// case-sensitive match, so lookups must use that same form.
				string[] filenameExtensions = info.FilenameExtension.Split(';');

				supportExtensions.AddRange(filenameExtensions);
			}
		}

		private static bool isSupportedByOS(string extension)
		{
			return supportExtensions.Contains(extension);
		}

		public static Image getImage(SCFiler2.ItemInterface.IFilerItem item)
		{

			// The Susie plugin is tried first. GDI+ loads the file only when no plugin returns an
			// image; that may be a metafile, which is no Bitmap.
			Image image = susie.GetPicture(item.FullName);
			if (image == null)
			{
				image = Image.FromFile(item.FullName);
			}

			return image;
		}






	}
}
