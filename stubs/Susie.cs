// Stand-in for the Susie plug-in host SusiePlugin.Util.Susie (Util/ImageUtil.cs, FileView.cs).
// Susie plug-ins (.spi) are Windows DLLs and none can load here, so no plug-in takes any file:
// GetPicture returns null and the callers read the image with GDI+.
using System.Drawing;

namespace SusiePlugin.Util
{
	public class Susie
	{
		/// <summary>
		/// The picture a plug-in decodes from the file, or null when no plug-in takes it.
		/// </summary>
		public Bitmap GetPicture(string file)
		{
			return null;
		}
	}
}
