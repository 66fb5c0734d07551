/*
 * Keeps the list of file-name rules that send a file to an external tool. The single instance is
 * created with the class and reads the ExtensionRelationCustomize section at that moment. Add,
 * Remove and Update change only memory until Save writes the list back. Execute walks the rules in
 * list order and falls back to the file's associated application.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using SCFiler2.ItemInterface;
using SCFiler2.Util;

namespace SCFiler2
{
    /// <summary>
    /// ファイル名が正規表現に当てはまるファイルを外部ツールで開く設定（config.iniの[ExtensionRelationCustomize]に保存）
    /// </summary>
    public class ExtensionRelationCustomize
    {
        private static ExtensionRelationCustomize instance = new ExtensionRelationCustomize();
        public static ExtensionRelationCustomize Instance
        {
            get { return instance; }
        }

        private const string section = "ExtensionRelationCustomize";

        public class Item
        {
            /// <summary>
            /// ファイル名に対する正規表現
            /// </summary>
            public string expression;
            /// <summary>
            /// 外部ツール番号-1
            /// </summary>
            public int num;
        }

        private List<Item> items = new List<Item>();
        /// <summary>
        /// Returns the live list, so changes made through it are also written by Save.
        /// </summary>
        public List<Item> Items
        {
            get { return items; }
        }

        private ExtensionRelationCustomize()
        {
            // 設定は最初に使われた時に読み込む
            SettingFile file = SettingFile.Instance;
            int count = file.LoadInt(section, "Count", 0);
            // Keys are one-based: Count=2 is read as Expression1/Num1 and Expression2/Num2.
            for (int i = 1; i <= count; i++)
            {
                Item item = new Item();
                item.expression = file.Load(section, "Expression" + i);
                // A missing Num reads as 0, which is external tool 1.
                item.num = file.LoadInt(section, "Num" + i, 0);
                items.Add(item);
            }
        }

        public void Add(Item item)
        {
            items.Add(item);
        }

        public void Remove(int index)
        {
            items.RemoveAt(index);
        }

        public void Update(int index, Item item)
        {
            items[index] = item;
        }

        public void Save()
        {
            SettingFile file = SettingFile.Instance;
            file.Save(section, "Count", items.Count.ToString());
            for (int i = 1; i <= items.Count; i++)
            {
                file.Save(section, "Expression" + i, items[i - 1].expression);
                file.Save(section, "Num" + i, items[i - 1].num.ToString());
            }
        }

        /// <summary>
        /// 最初に当てはまった設定の外部ツールで開く。どれにも当てはまらなければ関連付けに従って開く
        /// </summary>
        public void Execute(IFilerItem item)
        {
            foreach (Item rule in items)
            {
                // Adding 1 turns the stored index into a tool number, so 0 becomes 1. An
                // unregistered tool gives null, and that rule is passed over.
                ExternalTool tool = ExternalToolManager.Instance.GetItem(rule.num + 1);
                // IsMatch finds the pattern anywhere in the name: "txt" matches "mytxt.doc", while
                // "\.txt$" matches only names ending in ".txt".
                if (tool != null && Regex.IsMatch(item.Name, rule.expression))
                {
                    tool.Execute(item);
                    return;
                }
            }
            ((IFile)item).Execute();
        }
    }
}
