/*
 * Keeps one shared, ordered list of jump folders. The list is read once from the JumpFolder
 * section when the instance is built, and the whole list is rewritten after every add, remove or
 * move. The section holds Count plus a TitleN and PathN pair for each index N from 0, in list
 * order. Changes made straight through the JumpFolders list are written only when the next
 * AddFolder, RemoveFolder or move saves.
 */
using System.Collections.Generic;
using SCFiler2.ItemInterface;
using SCFiler2.Util;

namespace SCFiler2.FileSystem
{
    /// <summary>
    /// ジャンプフォルダの一覧を管理する。一覧は config.ini の JumpFolder セクションに保存する。
    /// </summary>
    public class JumpFolderManager
    {
        private const string Section = "JumpFolder";

        // シングルトン。最初に使われたときに config.ini から読み込む。
        private static JumpFolderManager instance = new JumpFolderManager();
        public static JumpFolderManager Instance
        {
            get { return instance; }
        }

        private List<IJumpFolder> jumpFolders = new List<IJumpFolder>();

        private JumpFolderManager()
        {
            SettingFile file = SettingFile.Instance;
            // LoadInt is given 0 as its default, and with a Count of 0 the loop adds nothing and
            // the list starts empty.
            int count = file.LoadInt(Section, "Count", 0);
            for (int i = 0; i < count; i++)
            {
                jumpFolders.Add(new JumpFolder(file.Load(Section, "Title" + i), file.Load(Section, "Path" + i)));
            }
        }

        /// <summary>
        /// The list itself, not a copy: plug-ins change it through IUserSettings.
        /// </summary>
        public List<IJumpFolder> JumpFolders
        {
            get { return jumpFolders; }
        }

        /// <summary>
        /// 追加する。同じフォルダがすでにあれば追加せず false を返す。
        /// </summary>
        public bool AddFolder(JumpFolder folder)
        {
            foreach (IJumpFolder jumpFolder in jumpFolders)
            {
                // Duplicates are found by exact, case-sensitive comparison of the full path
                // strings, so two paths that differ only in letter case are both added.
                if (jumpFolder.Folder.FullName == folder.Folder.FullName)
                {
                    return false;
                }
            }
            jumpFolders.Add(folder);
            Save();
            return true;
        }

        public void RemoveFolder(IJumpFolder folder)
        {
            jumpFolders.Remove(folder);
            Save();
        }

        /// <summary>
        /// ひとつ上へ移動する。先頭なら何もしない。
        /// </summary>
        public void ItemOrderUp(IJumpFolder folder)
        {
            // IndexOf gives -1 for a folder that is not in the list; that fails i > 0, so nothing
            // moves and nothing is saved.
            int i = jumpFolders.IndexOf(folder);
            if (i > 0)
            {
                Swap(i - 1, i);
            }
        }

        /// <summary>
        /// ひとつ下へ移動する。末尾なら何もしない。
        /// </summary>
        public void ItemOrderDown(IJumpFolder folder)
        {
            int i = jumpFolders.IndexOf(folder);
            // Example: with 3 entries, index 2 fails i < 2 and stays last; the -1 that an unknown
            // folder gives is shut out by i >= 0.
            if (i >= 0 && i < jumpFolders.Count - 1)
            {
                Swap(i, i + 1);
            }
        }

        private void Swap(int i, int j)
        {
            IJumpFolder temp = jumpFolders[i];
            jumpFolders[i] = jumpFolders[j];
            jumpFolders[j] = temp;
            Save();
        }

        /// <summary>
        /// Entries past Count, left by a removal, are ignored when loading.
        /// </summary>
        private void Save()
        {
            SettingFile file = SettingFile.Instance;
            // Every index below Count is rewritten, so after a move both swapped slots hold their
            // new titles and paths.
            file.Save(Section, "Count", jumpFolders.Count.ToString());
            for (int i = 0; i < jumpFolders.Count; i++)
            {
                file.Save(Section, "Title" + i, jumpFolders[i].Title);
                file.Save(Section, "Path" + i, jumpFolders[i].Folder.FullName);
            }
        }
    }
}
