/*
 * Keeps in the history only items whose Type is Folder; recording, loading and saving otherwise
 * follow HistoryManager.
 */
using SCFiler2.ItemInterface;

namespace SCFiler2
{
    /// <summary>
    /// 開いたフォルダの履歴
    /// </summary>
    public class FolderHistoryManager : HistoryManager
    {
        public FolderHistoryManager(HistoryView view, string name)
            : base(view, name)
        {
        }

        protected override bool IsValidItem(IFilerItem item)
        {
            return item.Type == ItemType.Folder;
        }
    }
}
