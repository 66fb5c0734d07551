/*
 * Runs a file-name search under one base folder and lets the user pick, open or run a hit. Execute
 * resets the list, the error list and the hit counter, then starts a FileSearchThread on a
 * low-priority background thread. That search object is handed this form, and it feeds results
 * back through the public methods AddFoundItem, RecordError, PrintFullNameLabel and
 * NotifySearchEnd. Each of these methods has a matching delegate type. Every action that picks,
 * runs or filters a row first calls End on the running search. The chosen item is left in
 * selectedItem, which the caller reads through SelectedItem after the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using SCFiler2.FileSystem;
using SCFiler2.CommonDialog;

namespace SCFiler2
{
    public partial class FileSearchForm : Form
    {
        /// <summary>
        /// Only the latest search thread is kept here; the stop button aborts this one directly.
        /// </summary>
        Thread thread;
        string baseFolder; // 検索を開始するフォルダ
        private FilerItem selectedItem; // 選択された項目

        /// <summary>
        /// Counts real hits added by AddFoundItem; while it is 0 the list holds at most the
        /// placeholder row from NotifySearchEnd, whose Tag is null.
        /// </summary>
        private int foundItemNum;

        private FileSearchThread searchThread;

        /// <summary>
        /// Messages gathered through RecordError during a run; NotifySearchEnd shows them all at
        /// once.
        /// </summary>
        private List<string> errors = new List<string>();

        public FileSearchForm()
        {
        }

        #region プロパティ

        /// <summary>
        ///  選択されたアイテムを取り出す
        /// </summary>
        public FilerItem SelectedItem
        {
            get { return selectedItem; }
        }

        #endregion

        /// <summary>
        /// 初期化する
        /// </summary>
        /// <param name="baseFolderForSearch"></param>
        public FileSearchForm(string baseFolderForSearch)
        {
            InitializeComponent();
            // Kept for Execute, which passes it to each new search as its SearchPath.
            baseFolder = baseFolderForSearch;
            searchPathLabel.Text = "検索対象： " + baseFolderForSearch;

            // アイコン表示リストを作成
            foundItemList.SmallImageList = new ImageList();
            // This becomes image index 0, which AddFoundItem gives to folder rows; file rows get
            // no image index.
            foundItemList.SmallImageList.Images.Add(Icons.Folder);
        }

        /// <summary>
        /// 指定したフォルダとその直下のフォルダ以下すべてを検索する
        /// </summary>
        public void Execute()
        {
            // A search still running is ended first, so its hits do not reach the new list.
            if (searchThread != null)
            {
                searchThread.End();
            }
            foundItemList.Items.Clear();
            errors.Clear();
            foundItemNum = 0;
            searchThread = new FileSearchThread(this);
            searchThread.SearchPath = baseFolder;
            // The search string is lower-cased here once, before the search starts.
            searchThread.SearchString = searchStringTextbox.Text.ToLower();

            // Each run starts a new thread and replaces searchThread.
            thread = new Thread(searchThread.Start);
            // バックグラウンドで優先度低く処理を実行する
            thread.IsBackground = true;
            // Background means the thread does not keep the process alive after the form and
            // application exit.
            thread.Priority = ThreadPriority.BelowNormal;
            thread.Start();
        }

        /// <summary>
        /// キャンセルボタンを押した時の処理
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (searchThread != null)
            {
                searchThread.End();
            }

            Close();
        }

        /// <summary>
        /// 検索ボタンを押した時の処理
        /// </summary>
        private void searchButton_Click(object sender, EventArgs e)
        {
            Execute();
        }

        /// <summary>
        /// 検索された項目が選択されたときの処理
        /// </summary>
        private void foundItemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // まだ項目が検索されていなければ何もしない
            if (foundItemList.SelectedItems.Count == 0 || foundItemNum == 0)
            {
                // 項目情報をクリア
                fullnameLabel.Text = "";
                sizeLabel.Text = "";
                updateDateLabel.Text = "";
                return;
            }

            // 選択された項目の状態を表示
            FilerItem item = (FilerItem)foundItemList.SelectedItems[0].Tag;
            // Only files show a size; for folders the size label is blanked.
            if (item.Type == ItemInterface.ItemType.File)
            {
                fullnameLabel.Text = item.FullName;
                sizeLabel.Text = "サイズ：" + item.SizeDisplayString;
                updateDateLabel.Text = item.UpdateDateString;
            }
            else
            {
                fullnameLabel.Text = item.FullName;
                sizeLabel.Text = "";
                updateDateLabel.Text = item.UpdateDateString;
            }
        }

        /// <summary>
        /// リターンキーを押して項目を決定する
        /// </summary>
        private void foundItemList_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only a plain Enter counts here; Shift+Enter does
            // nothing.
            if (e.KeyData == Keys.Return)
            {
                if (searchThread != null)
                {
                    searchThread.End();
                }

                // 選択された項目を決定する
                DecideSelectedItem();

                // ダイアログを終了する
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void FileSearchForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void searchStringText_TextChanged(object sender, EventArgs e)
        {

        }

        private void searchStringText_KeyDown(object sender, KeyEventArgs e)
        {
            // After a search starts, focus moves to the list so a second Enter picks the first hit
            // through foundItemList_KeyDown.
            if (e.KeyData == Keys.Return)
            {
                if (searchThread != null)
                {
                    searchThread.End();
                }
                // 検索を実行する
                this.Execute();

                foundItemList.Focus();
            }
        }

        private void sizeLabel_Click(object sender, EventArgs e)
        {

        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (searchThread != null)
            {
                searchThread.End();
            }

            // 選択された項目を決定する
            DecideSelectedItem();

            // ダイアログを終了する
            DialogResult = DialogResult.OK;
            Close();
        }

        private void foundItemList_DoubleClick(object sender, EventArgs e)
        {
            if (searchThread != null)
            {
                searchThread.End();
            }

            // 選択された項目を決定する
            DecideSelectedItem();

            // ダイアログを終了する
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 選択された項目を決定する
        /// </summary>
        private void DecideSelectedItem()
        {
            // The count check keeps the placeholder row from being returned; with no usable row
            // the result is null, even though the dialog still closes with OK.
            if (foundItemNum > 0
                && foundItemList.SelectedItems.Count > 0)
            {
                selectedItem = (FilerItem)foundItemList.SelectedItems[0].Tag;
            }
            else
            {
                selectedItem = null;
            }
        }

        /// <summary>
        /// 指定項目を実行する。
        /// 
        /// ファイルの場合は関連づけられているアプリケーションで実行する。
        /// フォルダの場合は、直接実行には対応していない。
        /// 
        /// </summary>
        private void executeButton_Click(object sender, EventArgs e)
        {
            if (searchThread != null)
            {
                searchThread.End();
            }

            // 選択された項目を確認する
            DecideSelectedItem();

            // 項目が選択されていなかったらメッセージを出して終了する
            if (this.selectedItem == null)
            {
                MessageBox.Show("アイテムが選択されていません");
                return;
            }

            // 選択された項目がファイルかフォルダかを確認する
            FilerItem file = this.selectedItem;

            // Only files can be run; a folder leaves the dialog open.
            if (file.Type == ItemInterface.ItemType.Folder)
            {
                MessageBox.Show("フォルダの直接実行には対応していません");
                return;
            }
            else
            {
                ((File)file).Execute();
                DialogResult = DialogResult.None;
                Close();
            }
        }

        /// <summary>
        /// 検索された項目を絞り込む
        /// 絞り込んだ結果は検索結果リストに戻す。
        /// </summary>
        /// <param name="narrowDownString"></param>
        private void narrowDownSearchResult(string narrowDownString)
        {
            if (searchThread != null)
            {
                searchThread.End();
            }

            // Matching is a case-insensitive substring test on the item name. For example, "Rep"
            // keeps "Report.txt" and removes "data.csv". An empty string matches every name, so
            // nothing is removed.
            string downstr = narrowDownString.ToLower();

            // 検索が終了しているとは限らないので、検索結果を絞り込んだ時点での
            // アイテムの総数は取れない。絞り込み結果も取れない。

            this.SuspendLayout();

            // 検索ワードを含まないファイルを削除する
            // A copy of the rows is walked, so removing one does not skip the next.
            foreach (ListViewItem item in new System.Collections.ArrayList(foundItemList.Items))
            {
                FilerItem baseItem = (FilerItem)item.Tag;
                // The placeholder row has no Tag and is kept.
                if (baseItem == null)
                {
                    continue;
                }
                string name = baseItem.Name.ToLower();
                // Rows are only removed and never added back, so a second filter narrows the
                // current rows again.
                if (name.IndexOf(downstr) < 0)
                {
                    item.Remove();
                }
            }

            this.ResumeLayout();

            // Focus moves to the list only when rows remain, so after a filter that removes every
            // row the user can keep typing.
            if (foundItemList.Items.Count > 0)
            {
                foundItemList.Focus();
            }
        }

        /// <summary>
        /// 絞込み検索窓でリターンキーが押された
        /// </summary>
        private void narrowDownTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (searchThread != null)
                {
                    searchThread.End();
                }
                this.narrowDownSearchResult(narrowDownTextBox.Text);
            }
        }

        /// <summary>
        /// 絞込みボタンが押された。
        /// </summary>
        private void narrowDownButton_Click(object sender, EventArgs e)
        {
            if (searchThread != null)
            {
                searchThread.End();
            }
            this.narrowDownSearchResult(narrowDownTextBox.Text);
        }

        /// <summary>
        /// 検索ワードテキストボックスにフォーカスをあてる
        /// </summary>
        private void FileSearchForm_Shown(object sender, EventArgs e)
        {
            this.searchStringTextbox.Focus();
        }

        public delegate void PrintFullNameLabelDelegate(string text);
        /// <summary>
        /// 表示ラベルに文字列を表示する。
        /// </summary>
        /// <param name="text"></param>
        public void PrintFullNameLabel(string text)
        {

            // Shows text from the search, such as the folder being scanned.
            fullnameLabel.Text = text;
            // Update repaints the status bar at once instead of waiting for the next paint
            // message.
            statusbar.Update();

        }

        public delegate void AddFoundItemDelegate(FilerItem item);
        /// <summary>
        /// 検索結果リストに見つかったFilerItemを追加する
        /// </summary>
        /// <remarks>異なるスレッドから呼ばれる場合があるため、Invokeし、メインスレッドで処理する。</remarks>
        public void AddFoundItem(FilerItem item)
        {
            // The first column holds the name, and the second holds the full path; the Tag holds
            // the FilerItem that DecideSelectedItem and the filter read back.
            ListViewItem lvitem = new ListViewItem(item.Name);
            lvitem.SubItems.Add(item.FullName);
            lvitem.Tag = item;

            if (item.Type == ItemInterface.ItemType.Folder)
            {
                lvitem.ImageIndex = 0;
            }

            foundItemList.Items.Add(lvitem);

            // 項目が追加されたリストの最初の項目を選択する
            if (foundItemList.Items.Count == 1)
            {
                foundItemList.Items[0].Selected = true;
                foundItemList.Items[0].Focused = true;
            }

            foundItemNum++;
        }

        public delegate void RecordErrorDelegate(string text);
        public void RecordError(string text)
        {
            errors.Add(text);
        }

        public delegate void NotifySearchEndDelegate();
        public void NotifySearchEnd()
        {
            fullnameLabel.Text = "検索終了";

            // With no hits, a text-only row is added; its null Tag is why other methods check
            // foundItemNum or a null Tag.
            if (foundItemNum == 0)
            {
                foundItemList.Items.Add("該当するファイルはありませんでした");
            }

            if (errors.Count > 0)
            {
                ErrorDialog dialog = new ErrorDialog();

                // Each error goes on its own line in one modal dialog, which is disposed once it
                // closes.
                foreach (string str in errors)
                {
                    dialog.Add(str + "\r\n");
                }

                dialog.ShowDialog();
                dialog.Dispose();
            }
        }

        /// <summary>
        /// 中止ボタンが押された。
        /// スレッドを中止する。
        /// </summary>
        private void stopSearchButton_Click(object sender, EventArgs e)
        {
            // This stops the thread itself rather than calling End on the search object, and it
            // does not run NotifySearchEnd, so no collected errors are shown.
            if (thread != null)
            {
                // 結構強引な方法で中止する。
                thread.Abort();
            }
            fullnameLabel.Text = "検索を中止しました";
        }
    }
}
