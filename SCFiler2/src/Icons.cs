/*
 * Holds the standard icons as static fields loaded from the project's resources. The private
 * constructor means the class is used only through these shared fields.
 */
using System.Drawing;
using SCFiler2.Properties;

namespace SCFiler2
{
	/// <summary>
	/// アイコン画像を提供するクラス
	/// </summary>
	public class Icons
	{
		/// <summary>
		/// このクラスのインスタンスは生成できないのでコンストラクタはprivateで宣言
		/// </summary>
		private Icons()
		{}
		//標準アイコンの定義
		public static Icon Folder = Resources.folderIcon;
        public static Icon Default = Resources.defaultIcon;
        public static Icon Hdd = Resources.HddIcon;
        public static Icon CDROM = Resources.CdromIcon;
        public static Icon RemovableDrive = Resources.RemovableDiskIcon;
        public static Icon NetworkDrive = Resources.NetworkDiskIcon;
	}
}
