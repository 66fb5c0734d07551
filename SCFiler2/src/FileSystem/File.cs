/*
 * Wraps a FileInfo to present one file as a filer item. Names, folder, size, date strings,
 * attributes and existence all come from that object. Its values are cached, so after a change on
 * disk Refresh must be called before they are read again. Execute hands the file to the shell to
 * open.
 */
using System;
using System.IO;
using SCFiler2.ItemInterface;
using SCFiler2.Util;

namespace SCFiler2.FileSystem
{
    /// <summary>
    /// ファイルを表すクラス
    /// </summary>
    /// <seealso cref="SCFiler2.FileSystem.FilerItem"/>
    public class File : FilerItem, IFile
    {
        public File(string fullName)
        {
            // FileInfo does not require the file to exist. Exists reports whether it does.
            info = new FileInfo(fullName);
        }

        public File(FileInfo info)
        {
            this.info = info;
        }

        public override ItemType Type
        {
            get { return ItemType.File; }
        }

        /// <summary>
        /// ファイルのあるフォルダ
        /// </summary>
        public override String Path
        {
            get { return info.DirectoryName; }
        }

        public override string NameWithoutExtension
        {
            // Only the last extension is removed: "a.tar.gz" gives "a.tar".
            get { return System.IO.Path.GetFileNameWithoutExtension(info.Name); }
        }

        public override String Name
        {
            get { return info.Name; }
        }

        public override String FullName
        {
            get { return info.FullName; }
        }

        /// <summary>
        /// ドットを含む拡張子（".txt"）
        /// </summary>
        public override String Extension
        {
            // "a.tar.gz" gives ".gz"; a name without a dot gives "".
            get { return info.Extension; }
        }

        public override String SizeDisplayString
        {
            get { return DisplayUtil.SizeToString(Size); }
        }

        public override String UpdateDateString
        {
            // Two-digit year, 24-hour clock, local time.
            get { return info.LastWriteTime.ToString("yy/MM/dd HH:mm"); }
        }

        /// <summary>
        /// FileInfo caches this value. Call Refresh after changes on disk, before reading it.
        /// </summary>
        public override bool Exists
        {
            get { return info.Exists; }
        }

        /// <summary>
        /// Re-reads the file's state, so a file deleted since the last read then reports Exists as
        /// false.
        /// </summary>
        public override void Refresh()
        {
            info.Refresh();
        }

        public override System.Drawing.Icon Icon
        {
            // Every file gets the same default icon, whatever its type.
            get { return Icons.Default; }
        }

        public FileAttributes Attributes
        {
            get { return info.Attributes; }
        }

        /// <summary>
        /// 関連づけられたアプリケーションでファイルを開く。作業フォルダはファイルのあるフォルダ。
        /// </summary>
        public void Execute()
        {
            ShellContextMenu.FileOperation.Execute(null, info.FullName, null, Path);
        }

        /// <summary>
        /// バイト数。存在しないファイルでは例外になる。
        /// </summary>
        public long Size
        {
            // FileInfo.Length throws FileNotFoundException for a missing file, and
            // SizeDisplayString inherits this.
            get { return info.Length; }
        }

        public DateTime UpdateDate
        {
            get { return info.LastWriteTime; }
        }

        private FileInfo info;
    }
}
