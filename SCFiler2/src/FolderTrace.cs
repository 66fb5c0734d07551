/*
 * Holds back and forward navigation as a list of paths with a cursor on the current one. Record
 * cuts off the entries ahead of the cursor, and the two move methods shift the cursor.
 */
using System.Collections.Generic;

namespace SCFiler2
{
    /// <summary>
    /// ファイルビューで訪れたフォルダの履歴（戻る・進む）
    /// </summary>
    public class FolderTrace
    {
        /// <summary>訪れたフォルダ</summary>
        private List<string> folders = new List<string>();
        /// <summary>現在のフォルダの位置（未記録なら -1）</summary>
        private int index = -1;

        /// <summary>
        /// 表示したフォルダを記録する。現在のフォルダと同じなら何もしない（戻る・進むの後の再記録）。
        /// 新しいフォルダを記録すると、それより先の履歴は消える。
        /// </summary>
        public void Record(string path)
        {
            if (index >= 0 && folders[index] == path)
            {
                return;
            }
            // Example: folders [A, B, C] at index 0 after two backs; Record(D) removes 2 entries
            // from index 1, leaving [A, D] at index 1. At index -1 the count to remove is 0.
            folders.RemoveRange(index + 1, folders.Count - index - 1);
            folders.Add(path);
            index = folders.Count - 1;
        }

        public bool IsHavePreviousFolder
        {
            get { return index > 0; }
        }

        public string PreviousFolder()
        {
            // Callers check IsHavePreviousFolder first, because the cursor moves here without a
            // range check; NextFolder likewise relies on IsHaveNextFolder.
            --index;
            return folders[index];
        }

        public bool IsHaveNextFolder
        {
            get { return index < folders.Count - 1; }
        }

        public string NextFolder()
        {
            ++index;
            return folders[index];
        }
    }
}
