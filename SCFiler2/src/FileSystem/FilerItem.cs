/*
 * An abstract base for file-system items behind IFilerItem, with static helpers that turn paths
 * into items and back. CreateItem checks the disk to decide whether a path becomes a Folder, a
 * File or null. The two list helpers map items to their FullName strings and paths back to items,
 * keeping the order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SCFiler2.ItemInterface;

namespace SCFiler2.FileSystem
{
    public abstract class FilerItem : IFilerItem
    {
        #region IFilerItem メンバ

        public abstract ItemType Type
        {
            get;
        }

        public abstract String Path
        {
            get;
        }

        public abstract string NameWithoutExtension
        {
            get;
        }

        public abstract String Name
        {
            get;
        }

        public abstract String FullName
        {
            get;
        }

        public abstract String Extension
        {
            get;
        }

        public abstract String SizeDisplayString
        {
            get;
        }

        public abstract String UpdateDateString
        {
            get;
        }

        public abstract bool Exists
        {
            get;
        }

        public abstract void Refresh();

        #endregion

        #region IFilerItem メンバ
        public abstract System.Drawing.Icon Icon
        {
            get;
        }
        #endregion

        public static IFilerItem CreateItem(string fullName)
        {
            // Directories are checked first. A path that is neither a directory nor a file gives
            // null.
            if(Directory.Exists(fullName))
            {
                return new Folder(fullName);
            }
            else if (System.IO.File.Exists(fullName))
            {
                return new File(fullName);
            }
            else
            {
                return null;
            }
        }

        public static String[] GetStringArrayFromFileList(List<IFilerItem> itemList)
        {
            String[] fileStrList = new String[itemList.Count];
            for (int i=0; i<itemList.Count; ++i)
            {
                // The order is kept: entry i is the FullName of itemList[i].
                fileStrList[i] = itemList[i].FullName;
            }
            return fileStrList;
        }

        public static List<IFilerItem> GetFileListFromStringArray(String[] files)
        {
            List<IFilerItem> itemList = new List<IFilerItem>();
            for (int i = 0; i < files.Length; ++i)
            {
                // A path that no longer exists adds a null entry, so the result has as many
                // entries as the input and may contain nulls.
                itemList.Add(CreateItem(files[i]));
            }
            return itemList;
        }
    }
}
