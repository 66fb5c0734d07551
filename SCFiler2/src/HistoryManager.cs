/*
 * Base for histories of executed items. A subclass decides which items count, and
 * NotifyItemExecuted moves an item to the front, trims the list to the configured maximum and
 * refreshes the view. Load and Save keep the list in the settings section named by name, as Count
 * and ItemN entries. Load does not refresh the view itself.
 */
using System;
using System.Collections.Generic;
using SCFiler2.FileSystem;
using SCFiler2.ItemInterface;
using SCFiler2.Util;

namespace SCFiler2
{
    /// <summary>
    /// 実行されたアイテムの履歴を管理し、履歴ビューに表示させるクラスの基底
    /// </summary>
    public abstract class HistoryManager
    {
        private HistoryView view;
        // 設定ファイルのセクション名
        protected string name;
        // 新しいものが先頭
        private List<IFilerItem> items = new List<IFilerItem>();

        public HistoryManager(HistoryView view, string name)
        {
            this.view = view;
            this.name = name;
        }

        public List<IFilerItem> Items
        {
            get { return items; }
        }

        /// <summary>
        /// この履歴に残すアイテムかどうか
        /// </summary>
        protected abstract bool IsValidItem(IFilerItem item);

        /// <summary>
        /// アイテムが実行されたことを通知する。残すアイテムなら重複を除いて先頭に置き、上限を超えた古いものを捨てる
        /// </summary>
        public void NotifyItemExecuted(IFilerItem item)
        {
            if (!IsValidItem(item))
            {
                return;
            }

            // Removing every entry with the same FullName before inserting keeps one entry per
            // path, so running an item again moves it to the front.
            items.RemoveAll(delegate(IFilerItem i) { return i.FullName == item.FullName; });
            items.Insert(0, item);

            int max = SCFiler2System.Instance.Option.HistoryView.ItemMaxNum;
            // Example with max 3: [B, C, D] and C runs gives [C, B, D]; a new E then gives [E, B,
            // C, D], and RemoveRange(3, 1) drops D.
            if (items.Count > max)
            {
                items.RemoveRange(max, items.Count - max);
            }
            view.UpdateView();
        }

        /// <summary>
        /// 設定ファイルから読み込む。もう存在しないアイテムは読み飛ばす
        /// </summary>
        public virtual void Load()
        {
            SettingFile settingFile = SettingFile.Instance;
            int max = SCFiler2System.Instance.Option.HistoryView.ItemMaxNum;
            int count = settingFile.LoadInt(name, "Count", 0);

            items.Clear();
            // Reading stops once max items are kept, so a lowered maximum shortens the list. Null
            // or rejected entries are skipped and do not count toward max.
            for (int i = 0; i < count && items.Count < max; i++)
            {
                IFilerItem item = FilerItem.CreateItem(settingFile.Load(name, "Item" + i));
                if (item != null && IsValidItem(item))
                {
                    items.Add(item);
                }
            }
        }

        /// <summary>
        /// 設定ファイルに保存する。1件ごとに1エントリ
        /// </summary>
        public virtual void Save()
        {
            SettingFile settingFile = SettingFile.Instance;
            // Entries past Count left by a longer earlier save stay in the file, but Load reads
            // only up to Count.
            settingFile.Save(name, "Count", items.Count.ToString());
            for (int i = 0; i < items.Count; i++)
            {
                settingFile.Save(name, "Item" + i, items[i].FullName);
            }
        }
    }
}
