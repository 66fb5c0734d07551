/*
 * Creates a subfolder, named by the user, in the current folder of the last-focused file view. It
 * then refreshes that view, clears the selection, and puts both focus and selection on the new
 * folder in normal select mode. It stops with a temporary message when focus is not on a file
 * view, when the drive list is shown (an empty current path), or when the name dialog is
 * cancelled.
 */
using System;
using SCFiler2;
using SCFiler2.ItemInterface;
using SCFiler2.ViewInterface;
using SCFiler2.CommonDialog;
using SCFiler2.FileSystem;

namespace SCFiler2.Operation
{
    /// <summary>
    /// 現在のフォルダに新規フォルダを作成するコマンドです。
    /// </summary>
    public class CreateFolder
        : Action
    {
        #region パブリックプロパティ

        public override string DisplayString
        {
            get { return "フォルダの新規作成"; }
        }

        public override ActionType Type
        {
            get
            {
                return ActionType.FileOperation;
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        public override void Execute()
        {
            // FileViewにフォーカスがない場合はコマンドを無視する
            if (ViewInterfaces.CurrentItemView.Type != ViewType.FileView)
            {
                SCFiler2System.ShowTempMessage("FileViewにフォーカスがありません");
                return;
            }

            IFileView view = ViewInterfaces.LastFocusedFileView;

            // ドライブ表示時（＝カレントディレクトリが空の場合）は、作成先がないので無視する。
            if (view.CurrentPath == "")
            {
                SCFiler2System.ShowTempMessage("このコマンドはドライブ一覧を表示しているときは実行できません");
                return;
            }

            InputTextForm f = new InputTextForm("新規作成：フォルダ名を入力してください");
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                SCFiler2System.ShowTempMessage("フォルダの新規作成はキャンセルされました");
                return;
            }

            string inputtedText = f.GetInputtedText();


            // 新規フォルダ追加
            string new_path = view.CurrentPath + "\\" + inputtedText;
            // Any exception from the file system call is not caught here and leaves Execute before
            // the view is touched.
            Microsoft.VisualBasic.FileIO.FileSystem.CreateDirectory(new_path);

            // すべて非選択にしたうえでFileViewを更新し、フォーカスと選択マークを作成したフォルダに当てる
            view.UpdateView();
            view.ClearSelection();
            Folder folder = new Folder(new_path);
            view.SetFocus(folder);
            view.SetSelection(folder, true);
            view.SelectMode = SelectMode.Normal;

            // 完全にファイル操作が完了した旨を伝えるメッセージ
            SCFiler2System.ShowHistoryMessage("フォルダ" + inputtedText + "を作成しました");
        }

        #endregion

    }
}
