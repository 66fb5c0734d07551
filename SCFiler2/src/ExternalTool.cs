/*
 * Describes one registered external application by slot number, title, executable path and
 * argument template. Execute fills the two placeholders in the template and starts the process.
 * The working directory is the folder of the last focused file view.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using SCFiler2.ItemInterface;
using SCFiler2.ViewInterface;

namespace SCFiler2
{
    /// <summary>
    /// 外部ツール（番号1～5に登録するアプリケーション）
    /// </summary>
    public class ExternalTool
    {
        public ExternalTool(int index, string title, string path, string argument)
        {
            this.index = index;
            this.Title = title;
            this.Path = path;
            this.Argument = argument;
        }

        private int index;
        /// <summary>
        /// 外部ツール番号（1～5）
        /// </summary>
        public int Index
        {
            get { return this.index; }
        }

        public string Title { get; set; }
        public string Path { get; set; }
        public string Argument { get; set; }

        /// <summary>
        /// フォーカスされたビューの選択アイテムを対象に実行する
        /// </summary>
        public void Execute()
        {
            // With no selection, null is passed, and %%%SELECTED_FILE%%% becomes an empty string.
            List<IFilerItem> items = ViewInterfaces.CurrentItemView.SelectedFilerItems;
            // 複数選択には非対応なので、先頭のアイテムだけを渡す
            Execute(items.Count > 0 ? items[0] : null);
        }

        /// <summary>
        /// 指定したアイテムを %%%SELECTED_FILE%%% に、最後にフォーカスされたファイルビューのフォルダを
        /// %%%CURRENT_PATH%%% にして実行する
        /// </summary>
        internal void Execute(IFilerItem target)
        {
            string currentPath = ViewInterfaces.LastFocusedFileView.CurrentPath;
            // The full name is inserted with no quotes added. The template
            // "\"%%%SELECTED_FILE%%%\"" with C:\a b\c.txt gives "\"C:\a b\c.txt\"", while an
            // unquoted template would split the argument at the space.
            string argument = this.Argument
                .Replace("%%%SELECTED_FILE%%%", target == null ? "" : target.FullName)
                .Replace("%%%CURRENT_PATH%%%", currentPath);

            ProcessStartInfo startinfo = new ProcessStartInfo(this.Path, argument);
            startinfo.WorkingDirectory = currentPath;
            Process.Start(startinfo);
        }
    }
}
