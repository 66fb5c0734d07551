using System;
using System.IO;
using SCFiler2.ItemInterface;

namespace SCFiler2.FileSystem
{
    /// <summary>
    /// ドライブ（Linux ではマウントポイント）を表すクラス
    /// </summary>
    public class Drive : FilerItem
    {
        public Drive(DriveInfo info)
        {
            // Nothing is read here, so a drive that is not ready does not throw.
            this.info = info;
        }

        public override ItemType Type
        {
            get { return ItemType.Drive; }
        }

        /// <summary>
        /// A drive has no parent folder, so this is its root like FullName.
        /// </summary>
        public override String Path
        {
            get { return FullName; }
        }

        /// <summary>
        /// ドライブツールバーの表示名（"ラベル(C:\)"）。準備のできていないドライブでは例外になる。
        /// </summary>
        public override string NameWithoutExtension
        {
            get { return info.VolumeLabel + "(" + info.Name + ")"; }
        }

        public override String Name
        {
            get { return info.Name; }
        }

        public override String FullName
        {
            get { return info.RootDirectory.FullName; }
        }

        public override String Extension
        {
            get { return ""; }
        }

        public override String SizeDisplayString
        {
            get { return ""; }
        }

        public override String UpdateDateString
        {
            get { return ""; }
        }

        public override bool Exists
        {
            get { return info.IsReady; }
        }

        /// <summary>
        /// DriveInfo reads the drive on each call, so there is nothing to refresh.
        /// </summary>
        public override void Refresh()
        {
        }

        public override System.Drawing.Icon Icon
        {
            get
            {
                switch (info.DriveType)
                {
                    case DriveType.Fixed:
                        return Icons.Hdd;
                    case DriveType.CDRom:
                        return Icons.CDROM;
                    case DriveType.Removable:
                        return Icons.RemovableDrive;
                    case DriveType.Network:
                        return Icons.NetworkDrive;
                    default:
                        return Icons.Default;
                }
            }
        }

        private DriveInfo info;
    }
}
