/*
 * Represents a folder as an IFolder by wrapping one DirectoryInfo. Most properties read from that
 * object, which caches disk state until Refresh reloads it. GetFolders and GetFiles wrap only the
 * immediate children in new Folder and File objects. A folder shows an empty size string and the
 * shared folder icon.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SCFiler2.ItemInterface;

namespace SCFiler2.FileSystem
{
    /// <summary>
    /// フォルダを表すクラス
    /// </summary>
    /// <seealso cref="SCFiler2.FileSystem.FilerItem"/>
    public class Folder: FilerItem, IFolder
    {
        public Folder(string fullName)
        {
            // DirectoryInfo does not require the folder to exist; Exists then reports false.
            info = new DirectoryInfo(fullName);
        }

        public Folder(DirectoryInfo info)
        {
            // The given DirectoryInfo is kept as it is, not re-created from its path.
            this.info = info;
        }

        #region IItem メンバ
        public override ItemType Type 
        {
            get
            {
                return ItemType.Folder;
            }
        }

        public override String Path 
        {
            get
            {
                // A drive root has no parent folder, so there it is the root itself, as for a Drive.
                DirectoryInfo parent = Directory.GetParent(info.FullName);
                return parent == null ? info.FullName : parent.FullName;
            }
        }

        public override string NameWithoutExtension
        {
            get
            {
                // Returns the full Name, so a folder named a.b keeps .b here while Extension
                // returns .b.
                return info.Name;
            }
        }

        public override String SizeDisplayString
        {
            get
            {
                // Folders have no size to display, so the string is empty.
                return "";
            }
        }

        #endregion

        #region IFilerItem メンバ

        public override String FullName
        {
            get 
            {
                return info.FullName;
            }
        }

        public override String Name
        {
            get
            {
                return info.Name;
            }
        }

        public override String Extension
        {
            get 
            {
                return info.Extension;
            }
        }

        public override String UpdateDateString
        {
            get 
            {
                // In a custom format "/" is the culture's date separator and ":" its time separator.
                return info.LastWriteTime.ToString("yy/MM/dd HH:mm");
            }
        }

        public DateTime UpdateDate
        {
            get
            {
                // The same time as UpdateDateString but unformatted, in local time.
                return info.LastWriteTime;
            }
        }

        public override bool Exists
        {
            get
            {
                // Reflects the state cached at the last refresh, not necessarily the disk now.
                return info.Exists;
            }
        }


        public override void Refresh()
        {
            info.Refresh();
        }


        #endregion

        #region IFolder メンバ

        public FileAttributes Attributes
        {
            get
            {
                return info.Attributes;
            }

            set
            {
                // Setting this writes the attributes to the folder on disk. Refreshed first: Mono
                // will not set them while it caches the folder as missing (a folder just created).
                info.Refresh();
                info.Attributes = value;
            }
        }

        #endregion

        #region IFilerItem メンバ

        public override System.Drawing.Icon Icon
        {
            get
            {
                return Icons.Folder;
            }
        }
        #endregion

        /// <summary>
        /// このフォルダの下にあるフォルダを取得する
        /// </summary>
        /// <returns></returns>
        public List<IFolder> GetFolders()
        {
            List<IFolder> folderList = new List<IFolder>();
            // Only immediate subfolders are returned. GetDirectories throws if the folder does not
            // exist.
            foreach (DirectoryInfo directory in this.info.GetDirectories())
            {
                folderList.Add(new Folder(directory));
            }

            return folderList;
        }

        /// <summary>
        /// このフォルダの下にあるファイルを取得する
        /// </summary>
        /// <returns></returns>
        public List<IFile> GetFiles()
        {
            List<IFile> fileList = new List<IFile>();
            // Only files directly in this folder are returned; subfolders' files are not included.
            foreach (FileInfo file in this.info.GetFiles())
            {
                fileList.Add(new File(file));
            }

            return fileList;
        }

        private DirectoryInfo info;
    }
}
