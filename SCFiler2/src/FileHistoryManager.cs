/*
 * Narrows the base history to files whose extension appears in a semicolon-separated list. That
 * list is loaded and saved in the history's own section, next to the base data.
 */
using System;
using SCFiler2.ItemInterface;
using SCFiler2.Util;

namespace SCFiler2
{
    /// <summary>
    /// 登録する拡張子に当たるファイルの履歴
    /// </summary>
    public class FileHistoryManager : HistoryManager
    {
        // ".mp3;.txt" のようにセミコロン区切り。未設定なら何も登録しない
        private string validExtension = "";

        public FileHistoryManager(HistoryView view, string name)
            : base(view, name)
        {
        }

        public string GetValidExtension()
        {
            return validExtension;
        }

        public void SetValidExtension(string extensions)
        {
            validExtension = extensions;
        }

        protected override bool IsValidItem(IFilerItem item)
        {
            // Matching is exact and case-sensitive: ".mp3;.txt" accepts ".txt" but not ".TXT". The
            // empty-extension check matters because an empty list splits into one empty entry,
            // which would otherwise accept files with no extension.
            return item.Type == ItemType.File && item.Extension != ""
                && Array.IndexOf(validExtension.Split(';'), item.Extension) >= 0;
        }

        public override void Load()
        {
            // 拡張子を先に読み、履歴をそれで絞る
            validExtension = SettingFile.Instance.Load(name, "ValidExtension");
            base.Load();
        }

        public override void Save()
        {
            SettingFile.Instance.Save(name, "ValidExtension", validExtension);
            base.Save();
        }
    }
}
